/*
 * Declares the enums and event-handler delegate types that the ObroVik.MSO namespace uses to
 * describe host-application events, command bar and form control settings, and list-view state.
 * The file holds no logic and no shared state, so there is no call order to follow. Most types are
 * public and marked ComVisible(false), so they are left out of any type library exported from the
 * assembly while .NET callers can still use them. The list-view enums and interface have no access
 * modifier, so they are internal to the assembly. Most delegates pass host objects as plain
 * object, which leaves each handler to cast them to the concrete type it expects.
 */
namespace ObroVik.MSO
{
    using System;
    using Extensibility;

    /// <summary>
    /// ComVisible(false) hides this delegate from COM clients only. The handler receives the sender
    /// plus a single OBDELIXFrontPageBeforeWebPublishEventArgs, which is the same sender-plus-args
    /// shape the other EventArgs-based delegates here use.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXFrontPageBeforeWebPublish_EventHandler(object sender, OBDELIXFrontPageBeforeWebPublishEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXHostAction_EventHandler(object sender, OBDELIXHostActionEventArgs e);

    /// <summary>
    /// hostObj is typed object, so the compiler does not check what is passed. A handler has to
    /// cast or test it before use, and a wrong cast fails only at run time.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXHostActiveObject_EventHandler(object sender, object hostObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXHostAfterAction_EventHandler(object sender, OBDELIXHostAfterActionEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXHostBeforeAction_EventHandler(object sender, OBDELIXHostBeforeActionEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXHostBeforeSave_EventHandler(object sender, OBDELIXHostBeforeSaveEventArgs e);

    /// <summary>
    /// hostObj and window are both object, so swapping the two arguments at a call site compiles
    /// without error. Keep the order hostObj, then window.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXHostWindow_EventHandler(object sender, object hostObj, object window);

    /// <summary>
    /// Members are listed out of numeric order. Expand is 0, so default(OBDELIXJustificationMode)
    /// and any unset field of this type mean jmJustificationModeExpand, not Compress.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXJustificationMode
    {
        jmJustificationModeCompress = 1,
        jmJustificationModeCompressKana = 2,
        jmJustificationModeExpand = 0,
    }

    /// <summary>
    /// lsFullBlock is 0 and therefore the default value of an unset field of this type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXLetterStyle
    {
        lsFullBlock = 0,
        lsModifiedBlock = 1,
        lsSemiBlock = 2,
    }

    /// <summary>
    /// The value order differs from the listing: hlLetterTop is 0, so an unset field means top, and
    /// Bottom, Left and Right follow as 1, 2 and 3.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXLetterheadLocation
    {
        hlLetterBottom = 1,
        hlLetterLeft = 2,
        hlLetterRight = 3,
        hlLetterTop = 0,
    }
    
    /// <summary>
    /// Values run one after another and carry no Flags attribute, so they name one kind each and
    /// are not bit flags. OR-ing them gives another member by accident, for example UserType |
    /// TextBox is 1 | 2 = 3, which equals ComboBox.
    /// </summary>
    enum OBDELIXListViewActivatedEmbeddedTypes
    {
        None = 0x0,
        UserType = 0x1,
        TextBox = 0x2,
        ComboBox = 0x3,
        DateTimePicker = 0x4,
    }

    /// <summary>
    /// A single sequential code from 0 to 9 rather than flags. Because GeneralInvalidate is 0, a
    /// zero-initialized value of this type reads as a general invalidate.
    /// </summary>
    enum OBDELIXListViewChangedTypes
    {
        GeneralInvalidate = 0x0,
        SubItemChanged = 0x1,
        SubItemCollectionChanged = 0x2,
        ItemChanged = 0x3,
        ItemCollectionChanged = 0x4,
        ColumnChanged = 0x5,
        ColumnCollectionChanged = 0x6,
        FocusedChanged = 0x7,
        SelectionChanged = 0x8,
        ColumnStateChanged = 0x9,
    }

    /// <summary>
    /// This enum is not marked Flags. csPressed | csHot gives 3, which no member has, so a column
    /// that is both pressed and hot has no named value.
    /// </summary>
    enum OBDELIXListViewColumnStates
    {
        csNone = 0x0,
        csPressed = 0x1,
        csHot = 0x2,
    }

    /// <summary>
    /// Normal is 0 and is the value an uninitialized field of this type holds.
    /// </summary>
    enum OBDELIXListViewControlStyles
    {
        Normal = 0x0,
        SuperFlat = 0x1,
        XP = 0x2,
    }

    /// <summary>
    /// This internal interface fixes only signatures. Load receives the same item, sub-item and
    /// list control that the three settable properties expose, but nothing here links them. Each
    /// implementation decides whether Load assigns those properties, what its bool result means,
    /// and what ReturnText and Unload do.
    /// </summary>
    interface OBDELIXListViewEmbeddedControl
    {
        OBDELIXListViewItem Item { get; set; }
        OBDELIXListViewSubItem SubItem { get; set; }
        OBDELIXListView ListControl { get; set; }
        string ReturnText();
        bool Load(OBDELIXListViewItem item, OBDELIXListViewSubItem subItem, OBDELIXListView listctrl);
        void Unload();
    }

    /// <summary>
    /// gridNone is 0, so the default line style is none.
    /// </summary>
    enum OBDELIXListViewGridLineStyles
    {
        gridNone = 0x0,
        gridDashed = 0x1,
        gridSolid = 0x2,
    }

    /// <summary>
    /// gridBoth is 0 and is the default, and this enum has no member meaning no lines. The
    /// sequential values are not flags, so gridVertical | gridHorizontal gives 3, which is not a
    /// member, instead of gridBoth.
    /// </summary>
    enum OBDELIXListViewGridLines
    {
        gridBoth = 0x0,
        gridVertical = 0x1,
        gridHorizontal = 0x2,
    }

    /// <summary>
    /// gridNormal is 0 and is the default.
    /// </summary>
    enum OBDELIXListViewGridTypes
    {
        gridNormal = 0x0,
        gridOnExists = 0x1,
    }

    /// <summary>
    /// These are three distinct codes, not combinable flags. header is 0 and is the default.
    /// </summary>
    enum OBDELIXListViewListRegion
    {
        header = 0x0,
        client = 0x1,
        nonclient = 0x2,
    }

    /// <summary>
    /// These are sequential codes, so only one state holds at a time. stateNone, which is 0, is
    /// what a fresh field holds.
    /// </summary>
    enum OBDELIXListViewListStates
    {
        stateNone = 0x0,
        stateSelecting = 0x1,
        stateColumnSelect = 0x2,
        stateColumnResizing = 0x3,
    }

    /// <summary>
    /// SortAscending is 0, so an unset direction sorts ascending.
    /// </summary>
    enum OBDELIXListViewSortDirections
    {
        SortAscending = 0x0,
        SortDescending = 0x1,
    }

    /// <summary>
    /// None is 0 and is the default. The other members name sort algorithms by value only and hold
    /// no code themselves.
    /// </summary>
    enum OBDELIXListViewSortTypes
    {
        None = 0x0,
        InsertionSort = 0x1,
        MergeSort = 0x2,
        QuickSort = 0x3,
    }

    /// <summary>
    /// This is a Flags enum, so values combine. For example lbConnected | lbLoadAtStartup is 1 | 2
    /// = 3, and ToString prints "lbConnected, lbLoadAtStartup". lbDisconnected is 0, so
    /// HasFlag(lbDisconnected) returns true for every value. Test for it with == 0 instead.
    /// </summary>
    [System.FlagsAttribute()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXLoadBehavior
    {
        lbDisconnected = 0,
        lbConnected = 1,
        lbLoadAtStartup = 2,
        lbLoadOnDemand = 8,
        lbConnectFirstTime = 16,
    }

    /// <summary>
    /// faAlignmentLeft is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsAlignment
    {
        faAlignmentLeft = 0,
        faAlignmentRight = 1,
    }

    /// <summary>
    /// fbsBackStyleTransparent is 0, so an unset back style is transparent, not opaque.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsBackStyle
    {
        fbsBackStyleTransparent = 0,
        fbsBackStyleOpaque = 1,
    }

    /// <summary>
    /// fbsBorderStyleNone is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsBorderStyle
    {
        fbsBorderStyleNone = 0,
        fbsBorderStyleSingle = 1,
    }

    /// <summary>
    /// The values are 0 and 2, and no member has 1. Casting 1 to this type compiles but gives an
    /// unnamed value, for which Enum.IsDefined returns false. The second member's name is used
    /// exactly as declared.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsButtonEffect
    {
        fbeButtonEffectFlat = 0,
        fbeuttonEffectSunken = 2,
    }

    /// <summary>
    /// Members start at 1, so default(ADXMSFormsDisplayStyle) is 0, which names no member. A field
    /// of this type that is never assigned holds an undefined value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsDisplayStyle
    {
        fdsDisplayStyleText = 1,
        fdsDisplayStyleList = 2,
        fdsDisplayStyleCombo = 3,
        fdsDisplayStyleCheckBox = 4,
        fdsDisplayStyleOptionButton = 5,
        fdsDisplayStyleToggle = 6,
        fdsDisplayStyleDropList = 7,
    }

    /// <summary>
    /// fdbDragBehaviorDisabled is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsDragBehavior
    {
        fdbDragBehaviorDisabled = 0,
        fdbDragBehaviorEnabled = 1,
    }

    /// <summary>
    /// fdbsDropButtonStylePlain is 0, and the members follow as 1, 2 and 3.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsDropButtonStyle
    {
        fdbsDropButtonStylePlain = 0,
        fdbsDropButtonStyleArrow = 1,
        fdbsDropButtonStyleEllipsis = 2,
        fdbsDropButtonStyleReduce = 3,
    }

    /// <summary>
    /// fefbEnterFieldBehaviorSelectAll is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsEnterFieldBehavior
    {
        fefbEnterFieldBehaviorSelectAll = 0,
        fefbEnterFieldBehaviorRecallSelection = 1,
    }

    /// <summary>
    /// The codes run from 0 to 12 with no gaps, and fimIMEModeNoControl is 0 and the default. They
    /// are single choices, not flags.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsIMEMode
    {
        fimIMEModeNoControl = 0,
        fimIMEModeOn = 1,
        fimIMEModeOff = 2,
        fimIMEModeDisable = 3,
        fimIMEModeHiragana = 4,
        fimIMEModeKatakana = 5,
        fimIMEModeKatakanaHalf = 6,
        fimIMEModeAlphaFull = 7,
        fimIMEModeAlpha = 8,
        fimIMEModeHangulFull = 9,
        fimIMEModeHangul = 10,
        fimIMEModeHanziFull = 11,
        fimIMEModeHanzi = 12,
    }

    /// <summary>
    /// flsListStylePlain is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsListStyle
    {
        flsListStylePlain = 0,
        flsListStyleOption = 1,
    }

    /// <summary>
    /// fmeMatchEntryFirstLetter is 0 and is therefore the default, not fmeMatchEntryNone.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsMatchEntry
    {
        fmeMatchEntryFirstLetter = 0,
        fmeMatchEntryComplete = 1,
        fmeMatchEntryNone = 2,
    }

    /// <summary>
    /// The values skip 4 and 5 and jump from 15 to 99 for Custom. A range check such as value &lt;=
    /// 15 therefore rejects Custom and accepts 4 and 5. Use Enum.IsDefined for validation.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsMousePointer
    {
        fmpMousePointerDefault = 0,
        fmpMousePointerArrow = 1,
        fmpMousePointerCross = 2,
        fmpMousePointerIBeam = 3,
        fmpMousePointerSizeNESW = 6,
        fmpMousePointerSizeNS = 7,
        fmpMousePointerSizeNWSE = 8,
        fmpMousePointerSizeWE = 9,
        fmpMousePointerUpArrow = 10,
        fmpMousePointerHourGlass = 11,
        fmpMousePointerNoDrop = 12,
        fmpMousePointerAppStarting = 13,
        fmpMousePointerHelp = 14,
        fmpMousePointerSizeAll = 15,
        fmpMousePointerCustom = 99,
    }

    /// <summary>
    /// fmsMultiSelectSingle is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsMultiSelect
    {
        fmsMultiSelectSingle = 0,
        fmsMultiSelectMulti = 1,
        fmsMultiSelectExtended = 2,
    }

    /// <summary>
    /// foOrientationAuto is -1, so the default 0 is Vertical, not Auto. A field must be set
    /// explicitly to get automatic orientation.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsOrientation
    {
        foOrientationAuto = -1,
        foOrientationVertical = 0,
        foOrientationHorizontal = 1,
    }

    /// <summary>
    /// The values run from 0 to 4 with no gaps, and TopLeft is 0 and the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsPictureAlignment
    {
        fpaPictureAlignmentTopLeft = 0,
        fpaPictureAlignmentTopRight = 1,
        fpaPictureAlignmentCenter = 2,
        fpaPictureAlignmentBottomLeft = 3,
        fpaPictureAlignmentBottomRight = 4,
    }

    /// <summary>
    /// The values run from 0 to 12 in groups of three (Left, Right, Above, Below), with Center last
    /// at 12. LeftTop, at 0, is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsPicturePosition
    {
        fppPicturePositionLeftTop = 0,
        fppPicturePositionLeftCenter = 1,
        fppPicturePositionLeftBottom = 2,
        fppPicturePositionRightTop = 3,
        fppPicturePositionRightCenter = 4,
        fppPicturePositionRightBottom = 5,
        fppPicturePositionAboveLeft = 6,
        fppPicturePositionAboveCenter = 7,
        fppPicturePositionAboveRight = 8,
        fppPicturePositionBelowLeft = 9,
        fppPicturePositionBelowCenter = 10,
        fppPicturePositionBelowRight = 11,
        fppPicturePositionCenter = 12,
    }

    /// <summary>
    /// The values are 0, 1 and 3, and no member has 2, so a cast from 2 gives an unnamed value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsPictureSizeMode
    {
        fpsmPictureSizeModeClip = 0,
        fpsmPictureSizeModeStretch = 1,
        fpsmPictureSizeModeZoom = 3,
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsShowDropButtonWhen
    {
        fsdbShowDropButtonWhenNever = 0,
        fsdbShowDropButtonWhenFocus = 1,
        fsdbShowDropButtonWhenAlways = 2,
    }

    /// <summary>
    /// The values are 0 and 2, and none has 1. fsStyleDropDownCombo, at 0, is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsStyle
    {
        fsStyleDropDownCombo = 0,
        fsStyleDropDownList = 2,
    }

    /// <summary>
    /// The values start at 1, so the default 0 names no alignment. Assign a member explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXMSFormsTextAlign
    {
        fmTextAlignLeft = 1,
        fmTextAlignCenter = 2,
        fmTextAlignRight = 3,
    }

    /// <summary>
    /// cancel and effect are passed by value as object. Reassigning either parameter inside a
    /// handler is not seen by whoever raised the event, so only changes made through the referenced
    /// object can reach it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfBeforeDragOver_EventHandler(object sender, object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

    /// <summary>
    /// This has the same by-value object parameters as the drag-over delegate, plus an
    /// OBDELIXAction and no drag state, and the argument order differs. A method written for one
    /// does not match the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfBeforeDropOrPaste_EventHandler(object sender, object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfDblClick_EventHandler(object sender, object cancel);

    /// <summary>
    /// In C#, number is 16-bit, while sCode and helpContext are long and so 64-bit. Converting a
    /// 32-bit code into sCode widens safely, but the reverse needs an explicit cast.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfError_EventHandler(object sender, short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfKeyDown_EventHandler(object sender, object keyCode, short shift);

    /// <summary>
    /// keyAscii is object and passed by value, so reassigning the parameter has no effect outside
    /// the handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfKeyPress_EventHandler(object sender, object keyAscii);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfKeyUp_EventHandler(object sender, object keyCode, short shift);

    /// <summary>
    /// MouseDown, MouseMove and MouseUp share one signature but are distinct delegate types. One
    /// method can be bound to all three, yet an instance of one type cannot be assigned to a
    /// variable of another without wrapping.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfMouseDown_EventHandler(object sender, short button, short shift, float x, float y);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfMouseMove_EventHandler(object sender, short button, short shift, float x, float y);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXMsfMouseUp_EventHandler(object sender, short button, short shift, float x, float y);

    /// <summary>
    /// The values run from 0 to 6 with no gaps. obdelixMsoBarLeft is 0 and is the default, not Top.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXMsoBarPosition
    {
        obdelixMsoBarLeft = 0,
        obdelixMsoBarTop = 1,
        obdelixMsoBarRight = 2,
        obdelixMsoBarBottom = 3,
        obdelixMsoBarFloating = 4,
        obdelixMsoBarPopup = 5,
        obdelixMsoBarMenuBar = 6,
    }

    /// <summary>
    /// Members are powers of two except obdelixMsoBarNoProtection, which is zero, so protections can be
    /// added together. For example, obdelixMsoBarNoMove | obdelixMsoBarNoResize is 4 + 2 = 6. The enum has
    /// no Flags attribute, so ToString on a combined value prints the number rather than member
    /// names.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXMsoBarProtection
    {
        obdelixMsoBarNoChangeDock = 16,
        obdelixMsoBarNoChangeVisible = 8,
        obdelixMsoBarNoCustomize = 1,
        obdelixMsoBarNoHorizontalDock = 64,
        obdelixMsoBarNoMove = 4,
        obdelixMsoBarNoProtection = 0,
        obdelixMsoBarNoResize = 2,
        obdelixMsoBarNoVerticalDock = 32,
    }

    /// <summary>
    /// obdelixMsoBarTypeNormal is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXMsoBarType
    {
        obdelixMsoBarTypeNormal = 0,
        obdelixMsoBarTypeMenuBar = 1,
        obdelixMsoBarTypePopup = 2,
    }

    /// <summary>
    /// obdelixMsoButtonDown is -1, not 1, so a pressed state cannot be tested as "&gt; 0" or as a
    /// boolean cast. obdelixMsoButtonMixed = 2 is a third state.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXMsoButtonState
    {
        obdelixMsoButtonDown = -1,
        obdelixMsoButtonMixed = 2,
        obdelixMsoButtonUp = 0,
    }

    /// <summary>
    /// Values are not sequential and some are sums of others. For example,
    /// obdelixMsoButtonIconAndCaption = 3 = icon 1 + caption 2, and obdelixMsoButtonIconAndWrapCaptionBelow
    /// = 15. Keep the numbers exactly as written when adding or reordering members.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXMsoButtonStyle
    {
        obdelixMsoButtonAutomatic = 0,
        obdelixMsoButtonCaption = 2,
        obdelixMsoButtonIcon = 1,
        obdelixMsoButtonIconAndCaption = 3,
        obdelixMsoButtonIconAndCaptionBelow = 11,
        obdelixMsoButtonIconAndWrapCaption = 7,
        obdelixMsoButtonIconAndWrapCaptionBelow = 15,
        obdelixMsoButtonWrapCaption = 14,
    }

    /// <summary>
    /// obdelixMsoComboNormal is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXMsoComboStyle
    {
        obdelixMsoComboNormal = 0,
        obdelixMsoComboLabel = 1,
    }

    /// <summary>
    /// obdelixMsoCommandBarButtonHyperlinkNone is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXMsoCommandBarButtonHyperlinkType
    {
        obdelixMsoCommandBarButtonHyperlinkNone = 0,
        obdelixMsoCommandBarButtonHyperlinkOpen = 1,
        obdelixMsoCommandBarButtonHyperlinkInsertPicture = 2,
    }

    /// <summary>
    /// The values start at 1, so default(OBDELIXNativeMSFControl) is 0, which names no control.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXNativeMSFControl
    {
        msfCheckBox = 1,
        msfComboBox = 2,
        msfCommandButton = 3,
        msfImage = 4,
        msfLabel = 5,
        msfListBox = 6,
        msfOptionButton = 7,
        msfScrollBar = 8,
        msfSpinButton = 9,
        msfTextBox = 10,
        msfToggleButton = 11,
    }

    /// <summary>
    /// Although 0, 1 and 2 look like bits, this enum is not marked Flags, and obdelixOlActionShow |
    /// obdelixOlActionEnable gives 3, which no member has.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADXOLItemTypeAction
    {
        obdelixOlActionNone = 0,
        obdelixOlActionShow = 1,
        obdelixOlActionEnable = 2,
    }

    /// <summary>
    /// This is a Flags enum of single bits from 0x1 to 0x200, listed out of numeric order, which
    /// does not change the values. ohaNone is an alias for ohaUnknown, both 0, so ToString on 0 may
    /// return either name. Combining members works as bits, for example ohaExcel | ohaWord is 3.
    /// </summary>
    [System.FlagsAttribute()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXOfficeHostApp
    {
        ohaExcel = 0x1,
        ohaOutlook = 0x4,
        ohaWord = 0x2,
        ohaPowerPoint = 0x8,
        ohaAccess = 0x10,
        ohaProject = 0x20,
        ohaFrontPage = 0x40,
        ohaMapPoint = 0x80,
        ohaVisio = 0x100,
        ohaPublisher = 0x200,
        ohaUnknown = 0,
        ohaNone = ohaUnknown,
    }

    /// <summary>
    /// The handler gets an OBDELIXCancelEventArgs instead of a type specific to reminders.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlBeforeReminderShow_EventHandler(object sender, OBDELIXCancelEventArgs e);

    /// <summary>
    /// The values are not contiguous and start at 3, so default 0 names no folder and gaps such as
    /// 7, 8, 14 and 15 have no member.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXOlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderJournal = 11,
        olFolderNotes = 12,
        olFolderTasks = 13,
        olFolderDrafts = 16,
        olPublicFoldersAllPublicFolders = 18,
        olFolderConflicts = 19,
        olFolderSyncIssues = 20,
        olFolderLocalFailures = 21,
        olFolderServerFailures = 22,
        olFolderJunk = 23,
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlExplorerBeforeFolderSwitch_EventHandler(object sender, OBDELIXOlExplorerBeforeFolderSwitchEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlExplorerBeforeItemPaste_EventHandler(object sender, OBDELIXOlExplorerBeforeItemPasteEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlExplorerBeforeViewSwitch_EventHandler(object sender, OBDELIXOlExplorerBeforeViewSwitchEventArgs e);

    /// <summary>
    /// This is a Flags enum of eight bits from 0x1 to 0x80, with olUnknownItem as 0. For example
    /// olMailItem | olTaskItem is 9. HasFlag(olUnknownItem) is true for every value.
    /// </summary>
    [System.FlagsAttribute()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXOlExplorerItemTypes
    {
        olUnknownItem = 0,
        olMailItem = 0x1,
        olAppointmentItem = 0x2,
        olContactItem = 0x4,
        olTaskItem = 0x8,
        olJournalItem = 0x10,
        olNoteItem = 0x20,
        olPostItem = 0x40,
        olDistributionListItem = 0x80,
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlExplorer_EventHandler(object sender, object explorer);

    /// <summary>
    /// The underlying type is long, although every value up to 65536 fits in an int. Casts to and
    /// from this type must go through long, and its values do not convert implicitly to the
    /// int-based OBDELIXOlExplorerItemTypes.
    /// </summary>
    [System.FlagsAttribute()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXOlInspectorItemTypes : long
    {
        olUnknown = 0L,
        olRecipient = 1L,
        olAppointment = 2L,
        olMeetingRequest = 4L,
        olMeetingCancellation = 8L,
        olMeetingResponseNegative = 16L,
        olMeetingResponsePositive = 32L,
        olMeetingResponseTentative = 64L,
        olContact = 128L,
        olJournal = 256L,
        olMail = 512L,
        olPost = 1024L,
        olTask = 2048L,
        olTaskRequest = 4096L,
        olTaskRequestUpdate = 8192L,
        olTaskRequestAccept = 16384L,
        olTaskRequestDecline = 32768L,
        olDistributionList = 65536L,
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlInspector_EventHandler(object sender, object inspector, string folderName);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlItemSend_EventHandler(object sender, OBDELIXOlItemSendEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlItem_EventHandler(object sender, object item);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlNamespaceOptionPages_EventHandler(object sender, object optionPages, object folder);

    /// <summary>
    /// entryIDCollection is passed as one string. Any splitting into separate IDs is left to the
    /// handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlNewMailEx_EventHandler(object sender, string entryIDCollection);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlOptionPages_EventHandler(object sender, object optionPages);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXOlReminder_EventHandler(object sender, object reminderObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXPowerPointPresentationSync_EventHandler(object sender, object presentation, object syncEventType);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXPowerPointSlideShowNextClick_EventHandler(object sender, object slideShowWindow, object effect);

    /// <summary>
    /// The first parameter's name is used as declared. field is the only strongly typed argument,
    /// and the assignment, new value and info all arrive as object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeAssignmentChange2_EventHandler(object sender, object assigment, OBDELIXAssignmentField field, object newVal, object info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeAssignmentChange_EventHandler(object sender, OBDELIXProjectBeforeAssignmentChangeEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeChange_EventHandler(object sender, OBDELIXProjectBeforeChangeEventArgs e);

    /// <summary>
    /// interimFrom is typed OBDELIXSaveBaselineTo, not OBDELIXSaveBaselineFrom. The two enums
    /// number the same slots differently, for example Baseline1 is 11 in To but 12 in From, so
    /// never cast a value from one enum to the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeClearBaseline_EventHandler(object sender, object project, bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineTo interimFrom, bool allTasks, object info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeClose_EventHandler(object sender, object info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeResourceChange2_EventHandler(object sender, object res, OBDELIXField field, object newVal, object Info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeSave2_EventHandler(object sender, object project, bool saveAsUi, object info);

    /// <summary>
    /// interimCopy uses the From numbering and interimInto uses the To numbering. Five bool
    /// parameters sit in a row, so swapping positional arguments compiles silently. Named arguments
    /// keep calls correct.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeSaveBaseline_EventHandler(object sender, object project, bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineFrom interimCopy, OBDELIXSaveBaselineTo interimInto, bool allTasks, bool rollupToSummaryTasks, bool rollupFromSubtasks, object Info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectBeforeTaskChange2_EventHandler(object sender, object task, OBDELIXField field, object newVal, object info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectInfo_EventHandler(object sender, object project, object info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectLoadWebPage_EventHandler(object sender, OBDELIXProjectLoadWebPageEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectNew_EventHandler(object sender, object project, int id);

    /// <summary>
    /// prevView and newView are both object and come in that order, so reversing them at a call
    /// site is not caught by the compiler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectWindowBeforeViewChange_EventHandler(object sender, object window, object prevView, object newView, bool projectHasViewWindow, object Info);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectWindowGoalAreaChange_EventHandler(object sender, object window, int goalArea);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectWindowSelectionChange_EventHandler(object sender, object window, object selection, object selType);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectWindowSidepaneDisplayChange_EventHandler(object sender, object window, bool close);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectWindowSidepaneTaskChange_EventHandler(object sender, object window, int ID, bool isGoalArea);

    /// <summary>
    /// This takes the same window, prevView and newView order as the before-change delegate, but it
    /// ends with a success flag instead of an info object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectWindowViewChange_EventHandler(object sender, object window, object prevView, object newView, bool success);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXProjectWorkpaneDisplayChange_EventHandler(object sender, bool displayState);

    /// <summary>
    /// ptNoProtection is -1, so default(OBDELIXProtectionType) is 0, which is ptAllowOnlyRevisions.
    /// An unset field means revisions-only protection, not no protection.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXProtectionType
    {
        ptAllowOnlyComments = 1,
        ptAllowOnlyFormFields = 2,
        ptAllowOnlyRevisions = 0,
        ptNoProtection = -1,
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXPublisherBeforeMerge_EventHandler(object sender, OBDELIXPublisherBeforeMergeEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXPublisherWizardStateChange_EventHandler(object sender, object document, int fromState);

    /// <summary>
    /// stSalutationInformal is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXSalutationType
    {
        stSalutationBusiness = 2,
        stSalutationFormal = 1,
        stSalutationInformal = 0,
        stSalutationOther = 3,
    }

    /// <summary>
    /// Current is 0 and Baseline is 1. Start_Finish n is n + 1, giving 2 to 11, and Baseline n is n
    /// + 11, giving 12 to 21. For example blfCopyBaseline10 is 10 + 11 = 21.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXSaveBaselineFrom
    {
        blfCopyBaseline = 1,
        blfCopyBaseline1 = 12,
        blfCopyBaseline10 = 21,
        blfCopyBaseline2 = 13,
        blfCopyBaseline3 = 14,
        blfCopyBaseline4 = 15,
        blfCopyBaseline5 = 16,
        blfCopyBaseline6 = 17,
        blfCopyBaseline7 = 18,
        blfCopyBaseline8 = 19,
        blfCopyBaseline9 = 20,
        blfCopyCurrent = 0,
        blfCopyStart_Finish1 = 2,
        blfCopyStart_Finish10 = 11,
        blfCopyStart_Finish2 = 3,
        blfCopyStart_Finish3 = 4,
        blfCopyStart_Finish4 = 5,
        blfCopyStart_Finish5 = 6,
        blfCopyStart_Finish6 = 7,
        blfCopyStart_Finish7 = 8,
        blfCopyStart_Finish8 = 9,
        blfCopyStart_Finish9 = 10,
    }

    /// <summary>
    /// As in OBDELIXSaveBaselineFrom, names are alphabetical while numbers are grouped. bltIntoBaseline
    /// is 0, Start_Finish1..10 are 1..10, and Baseline1..10 are 11..20. So Baseline n is n + 10 and
    /// Start_Finish n is n.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXSaveBaselineTo
    {
        bltIntoBaseline = 0,
        bltIntoBaseline1 = 11,
        bltIntoBaseline10 = 20,
        bltIntoBaseline2 = 12,
        bltIntoBaseline3 = 13,
        bltIntoBaseline4 = 14,
        bltIntoBaseline5 = 15,
        bltIntoBaseline6 = 16,
        bltIntoBaseline7 = 17,
        bltIntoBaseline8 = 18,
        bltIntoBaseline9 = 19,
        bltIntoStart_Finish1 = 1,
        bltIntoStart_Finish10 = 10,
        bltIntoStart_Finish2 = 2,
        bltIntoStart_Finish3 = 3,
        bltIntoStart_Finish4 = 4,
        bltIntoStart_Finish5 = 5,
        bltIntoStart_Finish6 = 6,
        bltIntoStart_Finish7 = 7,
        bltIntoStart_Finish8 = 8,
        bltIntoStart_Finish9 = 9,
    }

    /// <summary>
    /// The values are a mix of negative and positive numbers with no zero, so the default 0 names
    /// no sheet type. Keep each number exactly as written.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXSheetType
    {
        xlChart = -4109,
        xlDialogSheet = -4116,
        xlExcel4IntlMacroSheet = 4,
        xlExcel4MacroSheet = 3,
        xlWorksheet = -4167,
    }

    /// <summary>
    /// xlSheetVisible is -1, so the default 0 is xlSheetHidden. An unset field of this type means
    /// hidden.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2,
    }

    /// <summary>
    /// This enum is marked Flags although its values are 0, 1 and 2. smFirstStart is 0, so
    /// HasFlag(smFirstStart) is always true. smNormal | smUninstall gives 3, which ToString prints
    /// as "smNormal, smUninstall". Compare with == for these states.
    /// </summary>
    [System.FlagsAttribute()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXStartMode
    {
        smFirstStart = 0,
        smNormal = 1,
        smUninstall = 2,
    }

    /// <summary>
    /// Members are listed out of numeric order. stStatisticWords is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXStatistic
    {
        stStatisticCharacters = 3,
        stStatisticCharactersWithSpaces = 5,
        stStatisticFarEastCharacters = 6,
        stStatisticLines = 1,
        stStatisticPages = 2,
        stStatisticParagraphs = 4,
        stStatisticWords = 0,
    }

    /// <summary>
    /// stSummaryModeHighlight is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXSummaryMode
    {
        smSummaryModeCreateNew = 3,
        smSummaryModeHideAllButSummary = 1,
        smSummaryModeHighlight = 0,
        smSummaryModeInsert = 2,
    }

    /// <summary>
    /// The values run from 0 to 7 with no gaps. The Word sync delegate takes this type, while the
    /// PowerPoint sync delegate passes its event type as object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum OBDELIXSyncEventType
    {
        seDownloadInitiated = 0,
        seDownloadSucceeded = 1,
        seDownloadFailed = 2,
        seUploadInitiated = 3,
        seUploadSucceeded = 4,
        seUploadFailed = 5,
        seDownloadNoChange = 6,
        seOffline = 7,
    }

    /// <summary>
    /// hostApp is the Flags enum OBDELIXOfficeHostApp, so test it with bitwise checks instead of ==
    /// when more than one bit may be set.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXUninstallControls_EventHandler(object sender, OBDELIXOfficeHostApp hostApp, object hostAppObj);

    /// <summary>
    /// nScopeID is a C# long, which is 64-bit.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXVisioEnterScope_EventHandler(object sender, object app, long nScopeID, string bstrDescription);

    /// <summary>
    /// This has the same arguments as the enter-scope delegate plus bErrOrCancelled, so the two are
    /// separate types and not interchangeable.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXVisioExitScope_EventHandler(object sender, object app, long nScopeID, string bstrDescription, bool bErrOrCancelled);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXVisioMarker_EventHandler(object sender, object app, long sequenceNum, string contextString);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXWordDocXMLAfterInsert_EventHandler(object sender, object newXMLNode, bool inUndoRedo);

    /// <summary>
    /// deletedRange comes before oldXMLNode, and both are object, so their order is not checked at
    /// compile time.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXWordDocXMLBeforeDelete_EventHandler(object sender, object deletedRange, object oldXMLNode, bool inUndoRedo);

    /// <summary>
    /// Unlike the PowerPoint sync delegate, syncEventType here is typed OBDELIXSyncEventType, so
    /// handlers can switch on it without a cast.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXWordDocumentSync_EventHandler(object sender, object document, OBDELIXSyncEventType syncEventType);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXWordEPostageInsertEx_EventHandler(object sender, OBDELIXWordEPostageInsertExEventArgs e);

    /// <summary>
    /// document and documentResult are both object and appear in that order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXWordMailAfterMerge_EventHandler(object sender, object document, object documentResult);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXWordMailBeforeMerge_EventHandler(object sender, OBDELIXWordMailBeforeMergeEventArgs e);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OBDELIXWordMailMergeStateChange_EventHandler(object sender, OBDELIXWordMailMergeStateChangeEventArgs e);
}
