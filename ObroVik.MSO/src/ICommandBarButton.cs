/*
 * Declares managed views of a host command bar button's automation interface and of its click
 * event source. With them, managed code can read and set the button's caption, face, state and
 * placement, invoke it, and receive its clicks. Each call on _ICommandBarButton goes through
 * IDispatch using the DispId on the member, so the IDs, not the member order, bind it to the host.
 * _ICommandBarButtonEvents is the interface the host calls back on a click, and
 * _ICommandBarButtonEvents_Event exposes that callback as a .NET event through the provider named
 * in its attribute.
 */
namespace ObroVik.MSO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    #region _ICommandBarButton 
    /// <summary>
    /// ComImport with no body means the runtime forwards every call to the COM object.
    /// InterfaceIsIDispatch makes every member late-bound, so adding, dropping or reordering
    /// members does not shift anything. Changing a DispId, however, calls a different host member
    /// or fails at the Invoke call.
    /// </summary>
    [ComImport, 
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch), 
     Guid("000C030E-0000-0000-C000-000000000046")]
    public interface _ICommandBarButton
    {
        /// <summary>
        /// The negative DispIds from -5000 to -5018 are the standard accessibility (IAccessible)
        /// dispatch IDs, so the button can be queried like an accessible object. Object parameters
        /// marked Struct travel as VARIANTs, and varChild selects either the button itself or one
        /// of its children.
        /// </summary>
        [DispId(-5000)]
        object accParent { [DispId(-5000)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(-5001)]
        int accChildCount { [DispId(-5001)] get; }
        [DispId(-5002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_accChild([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// The host has one name property that takes an argument and can be read and written. C#
        /// has no named property with an argument, so the property is split into get_accName and
        /// set_accName, both under -5003; accValue at -5004 is split the same way.
        /// </summary>
        [DispId(-5003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accName([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [DispId(-5003)]
        void set_accName([In, MarshalAs(UnmanagedType.Struct)] object varChild, [MarshalAs(UnmanagedType.BStr)] string value);
        [DispId(-5004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accValue([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [DispId(-5004)]
        void set_accValue([In, MarshalAs(UnmanagedType.Struct)] object varChild, [MarshalAs(UnmanagedType.BStr)] string value);
        [DispId(-5005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accDescription([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// Role and state come back as an untyped VARIANT, so the caller must check or cast the
        /// returned object before using it.
        /// </summary>
        [DispId(-5006)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_accRole([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [DispId(-5007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_accState([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [DispId(-5008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accHelp([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// The help topic number is the return value, and the help file path comes back through
        /// pszHelpFile, which is passed by reference as a BSTR.
        /// </summary>
        [DispId(-5009)]
        int get_accHelpTopic([MarshalAs(UnmanagedType.BStr)] ref string pszHelpFile, [In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [DispId(-5010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accKeyboardShortcut([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [DispId(-5011)]
        object accFocus { [DispId(-5011)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(-5012)]
        object accSelection { [DispId(-5012)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(-5013)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string accDefaultAction([In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// Optional object parameters can be left out from C#. The compiler then passes
        /// Type.Missing, which reaches the host as a missing argument rather than as null.
        /// </summary>
        [DispId(-5014)]
        void accSelect([In] int flagsSelect, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// The rectangle comes back through four out parameters: left, top, width and height, in
        /// that order. There is no return value.
        /// </summary>
        [DispId(-5015)]
        void accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varChild);
        [DispId(-5016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object accNavigate([In] int navDir, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varStart);
        [DispId(-5017)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object accHitTest([In] int xLeft, [In] int yTop);
        [DispId(-5018)]
        void accDoDefaultAction([In, Optional, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// Each writable property below has a single DispId for both get and set. The dispatch call
        /// flags, not separate IDs, tell the host which one is meant.
        /// </summary>
        [DispId(0x60030000)]
        object Application { [DispId(0x60030000)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030001)]
        int Creator { [DispId(0x60030001)] get; }
        [DispId(0x60040000)]
        bool BeginGroup { [DispId(0x60040000)] get; [DispId(0x60040000)] [param: In] set; }
        [DispId(0x60040002)]
        bool BuiltIn { [DispId(0x60040002)] get; }
        [DispId(0x60040003)]
        string Caption { [DispId(0x60040003)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040005)]
        object Control { [DispId(0x60040005)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Copy and Move take an optional target bar and an optional position, both as VARIANTs.
        /// They return the affected control as an untyped interface pointer, so the caller has to
        /// cast it.
        /// </summary>
        [DispId(0x60040006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        object Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
        [DispId(0x60040007)]
        void Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);
        [DispId(0x60040008)]
        string DescriptionText { [DispId(0x60040008)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6004000a)]
        bool Enabled { [DispId(0x6004000a)] get; [DispId(0x6004000a)] [param: In] set; }
        [DispId(0x6004000c)]
        void Execute();
        [DispId(0x6004000d)]
        int Height { [DispId(0x6004000d)] get; [DispId(0x6004000d)] [param: In] set; }
        [DispId(0x6004000f)]
        int HelpContextId { [DispId(0x6004000f)] get; [DispId(0x6004000f)] [param: In] set; }
        [DispId(0x60040011)]
        string HelpFile { [DispId(0x60040011)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040011)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040013)]
        int Id { [DispId(0x60040013)] get; }
        [DispId(0x60040014)]
        int Index { [DispId(0x60040014)] get; }
        [DispId(0x60040015)]
        int InstanceId { [DispId(0x60040015)] get; }
        [DispId(0x60040016)]
        [return: MarshalAs(UnmanagedType.Interface)]
        object Move([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
        [DispId(0x60040017)]
        int Left { [DispId(0x60040017)] get; }
        /// <summary>
        /// Enum-typed members such as OLEUsage and Type cross the boundary as their underlying
        /// integer, so no name mapping takes place.
        /// </summary>
        [DispId(0x60040018)]
        MsoControlOLEUsage OLEUsage { [DispId(0x60040018)] get; [DispId(0x60040018)] [param: In] set; }
        [DispId(0x6004001a)]
        string OnAction { [DispId(0x6004001a)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6004001a)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Parent is marshaled as a COM interface pointer and exposed through the ICommandBar view
        /// rather than as a plain dispatch object.
        /// </summary>
        [DispId(0x6004001c)]
        ICommandBar Parent { [DispId(0x6004001c)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6004001d)]
        string Parameter { [DispId(0x6004001d)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6004001d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6004001f)]
        int Priority { [DispId(0x6004001f)] get; [DispId(0x6004001f)] [param: In] set; }
        [DispId(0x60040021)]
        void Reset();
        [DispId(0x60040022)]
        void SetFocus();
        [DispId(0x60040023)]
        string Tag { [DispId(0x60040023)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040023)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040025)]
        string TooltipText { [DispId(0x60040025)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040025)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040027)]
        int Top { [DispId(0x60040027)] get; }
        [DispId(0x60040028)]
        MsoControlType Type { [DispId(0x60040028)] get; }
        [DispId(0x60040029)]
        bool Visible { [DispId(0x60040029)] get; [DispId(0x60040029)] [param: In] set; }
        [DispId(0x6004002b)]
        int Width { [DispId(0x6004002b)] get; [DispId(0x6004002b)] [param: In] set; }
        [DispId(0x6004002d)]
        bool IsPriorityDropped { [DispId(0x6004002d)] get; }
        [DispId(0x6004002e)]
        void Reserved1();
        [DispId(0x6004002f)]
        void Reserved2();
        [DispId(0x60040030)]
        void Reserved3();
        [DispId(0x60040031)]
        void Reserved4();
        [DispId(0x60040032)]
        void Reserved5();
        [DispId(0x60040033)]
        void Reserved6();
        [DispId(0x60040034)]
        void Reserved7();
        [DispId(0x60050000)]
        bool BuiltInFace { [DispId(0x60050000)] get; [DispId(0x60050000)] [param: In] set; }
        [DispId(0x60050002)]
        void CopyFace();
        [DispId(0x60050003)]
        int FaceId { [DispId(0x60050003)] get; [DispId(0x60050003)] [param: In] set; }
        [DispId(0x60050005)]
        void PasteFace();
        [DispId(0x60050006)]
        string ShortcutText { [DispId(0x60050006)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60050006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// State, Style and HyperlinkType use the OBDELIX enums. Their numeric values must equal
        /// the host's values, because the host receives the raw integer.
        /// </summary>
        [DispId(0x60050008)]
        OBDELIXMsoButtonState State { [DispId(0x60050008)] get; [DispId(0x60050008)] [param: In] set; }
        [DispId(0x6005000a)]
        OBDELIXMsoButtonStyle Style { [DispId(0x6005000a)] get; [DispId(0x6005000a)] [param: In] set; }
        [DispId(0x6005000c)]
        OBDELIXMsoCommandBarButtonHyperlinkType HyperlinkType { [DispId(0x6005000c)] get; [DispId(0x6005000c)] [param: In] set; }
        /// <summary>
        /// ComAliasName records that Picture and Mask are stdole.IPictureDisp in the type library.
        /// Their setters pass the picture to the host as a COM interface pointer.
        /// </summary>
        [ComAliasName("stdole.IPictureDisp"), DispId(0x6005000e)]
        IPictureDisp Picture { [DispId(0x6005000e)] [return: ComAliasName("stdole.IPictureDisp")] get; [DispId(0x6005000e)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        [DispId(0x60050010), ComAliasName("stdole.IPictureDisp")]
        IPictureDisp Mask { [DispId(0x60050010)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [DispId(0x60050010)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
    }
    #endregion

    #region _ICommandBarButtonEvents
    /// <summary>
    /// The host calls this source interface when the button is clicked. Because it is
    /// dispatch-only, the host finds Click by DispId 1.
    /// </summary>
    [ComImport, Guid("000C0351-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICommandBarButtonEvents
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, with no HRESULT translation.
        /// CancelDefault is passed in and out by reference, so a value a handler writes is visible
        /// to the host after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(1)]
        void Click([In, MarshalAs(UnmanagedType.Interface)] ICommandBarButton Ctrl, [In, Out] ref bool CancelDefault);
    }

    /// <summary>
    /// ComEventInterface ties this .NET event view to the source interface and to the provider
    /// type. Adding or removing a Click handler is routed through that provider, which connects a
    /// sink to the button or disconnects it.
    /// </summary>
    [ComEventInterface(typeof(_ICommandBarButtonEvents), typeof(_ICommandBarButtonEvents_EventProvider))]
    public interface _ICommandBarButtonEvents_Event
    {
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }
    #endregion
}
