// The host's shared Office enums under the host's own names and namespace (GlobalUsings.cs imports it everywhere).
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The kind of a command bar control. The numbers are the host's, as ICommandBarControl.Type
    /// and Controls.Add use them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum MsoControlType
    {
        msoControlCustom = 0,
        msoControlButton = 1,
        msoControlEdit = 2,
        msoControlDropdown = 3,
        msoControlComboBox = 4,
        msoControlButtonDropdown = 5,
        msoControlSplitDropdown = 6,
        msoControlOCXDropdown = 7,
        msoControlGenericDropdown = 8,
        msoControlGraphicDropdown = 9,
        msoControlPopup = 10,
        msoControlGraphicPopup = 11,
        msoControlButtonPopup = 12,
        msoControlSplitButtonPopup = 13,
        msoControlSplitButtonMRUPopup = 14,
        msoControlLabel = 15,
        msoControlExpandingGrid = 16,
        msoControlSplitExpandingGrid = 17,
        msoControlGrid = 18,
        msoControlGauge = 19,
        msoControlGraphicCombo = 20,
        msoControlPane = 21,
        msoControlActiveX = 22,
        msoControlSpinner = 23,
        msoControlLabelEx = 24,
        msoControlWorkPane = 25,
        msoControlAutoCompleteCombo = 26,
    }

    /// <summary>
    /// Where a control stays when the host shows an embedded object's menus.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum MsoControlOLEUsage
    {
        msoControlOLEUsageNeither = 0,
        msoControlOLEUsageServer = 1,
        msoControlOLEUsageClient = 2,
        msoControlOLEUsageBoth = 3,
    }

    /// <summary>
    /// The same numbers as OBDELIXMsoBarPosition, which the library stores in the registry.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum MsoBarPosition
    {
        msoBarLeft = 0,
        msoBarTop = 1,
        msoBarRight = 2,
        msoBarBottom = 3,
        msoBarFloating = 4,
        msoBarPopup = 5,
        msoBarMenuBar = 6,
    }

    /// <summary>
    /// The menu group a pop-up joins when the host merges menus with an embedded object's.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum MsoOLEMenuGroup
    {
        msoOLEMenuGroupNone = -1,
        msoOLEMenuGroupFile = 0,
        msoOLEMenuGroupEdit = 1,
        msoOLEMenuGroupContainer = 2,
        msoOLEMenuGroupObject = 3,
        msoOLEMenuGroupWindow = 4,
        msoOLEMenuGroupHelp = 5,
    }

    /// <summary>
    /// The value type of a document property.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum MsoDocProperties
    {
        msoPropertyTypeNumber = 1,
        msoPropertyTypeBoolean = 2,
        msoPropertyTypeDate = 3,
        msoPropertyTypeString = 4,
        msoPropertyTypeFloat = 5,
    }
}
