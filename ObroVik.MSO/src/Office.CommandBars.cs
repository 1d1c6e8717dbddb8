// The host's command-bar object model as the library calls it: command bars, bars, controls, buttons, combo boxes, their events, and the COM add-in object.
namespace ObroVik.MSO
{
    using System;
    using System.Runtime.InteropServices;

    #region _ICommandBars
    /// <summary>
    /// The host's collection of command bars. Add takes the library's bar position, which has the
    /// host's numbers. The indexer takes a 1-based number or a bar name.
    /// </summary>
    [ComImport,
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     Guid("000C0302-0000-0000-C000-000000000046")]
    public interface _ICommandBars
    {
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommandBar Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MenuBar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);
        [DispId(0x60030003)]
        int Count { [DispId(0x60030003)] get; }
        /// <summary>
        /// Searches the controls of all bars. Leaving a criterion out passes a missing value, so it
        /// does not narrow the search.
        /// </summary>
        [DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommandBarControl FindControl([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Tag, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible);
        [DispId(0)]
        ICommandBar this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The command bars object that windows and inspectors hand out. It is the same interface as
    /// _ICommandBars under the name the Outlook code uses.
    /// </summary>
    [ComImport, Guid("000C0302-0000-0000-C000-000000000046")]
    public interface ICommandBars : _ICommandBars
    {
    }
    #endregion

    #region _ICommandBarsEvents
    /// <summary>
    /// The command bars' source events interface. OnUpdate has the same DispId as in
    /// ICommandBarsEvents, which is the same interface.
    /// </summary>
    [ComImport,
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     Guid("000C0352-0000-0000-C000-000000000046")]
    public interface _ICommandBarsEvents
    {
        [DispId(1)]
        void OnUpdate();
    }

    /// <summary>
    /// Adding a handler to OnUpdate goes through _ICommandBarsEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_ICommandBarsEvents), typeof(_ICommandBarsEvents_EventProvider))]
    public interface _ICommandBarsEvents_Event
    {
        event _CommandBarsEvents_OnUpdateEventHandler OnUpdate;
    }

    [ComVisible(false)]
    public delegate void _CommandBarsEvents_OnUpdateEventHandler();
    #endregion

    #region ICommandBar
    /// <summary>
    /// A command bar. Position and Type use the library's enums, whose numbers are the host's.
    /// The 0x6004 ids follow the host's member order; a get and set pair shares one id and uses
    /// up two.
    /// </summary>
    [ComImport,
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     Guid("000C0304-0000-0000-C000-000000000046")]
    public interface ICommandBar
    {
        [DispId(0x60040000)]
        bool BuiltIn { [DispId(0x60040000)] get; }
        /// <summary>
        /// Word keeps a bar in a template or document; Context is that file's full name.
        /// </summary>
        [DispId(0x60040001)]
        string Context { [DispId(0x60040001)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040001)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040003)]
        ICommandBarControls Controls { [DispId(0x60040003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040004)]
        void Delete();
        [DispId(0x60040005)]
        bool Enabled { [DispId(0x60040005)] get; [DispId(0x60040005)] [param: In] set; }
        /// <summary>
        /// Searches this bar's controls, and with Recursive true also the controls of its pop-ups.
        /// </summary>
        [DispId(0x60040007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommandBarControl FindControl([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Tag, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Recursive);
        [DispId(0x6004000c)]
        int Left { [DispId(0x6004000c)] get; [DispId(0x6004000c)] [param: In] set; }
        [DispId(0x6004000e)]
        string Name { [DispId(0x6004000e)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6004000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040010)]
        string NameLocal { [DispId(0x60040010)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040010)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040013)]
        OBDELIXMsoBarPosition Position { [DispId(0x60040013)] get; [DispId(0x60040013)] [param: In] set; }
        [DispId(0x60040015)]
        int RowIndex { [DispId(0x60040015)] get; [DispId(0x60040015)] [param: In] set; }
        [DispId(0x6004001b)]
        int Top { [DispId(0x6004001b)] get; [DispId(0x6004001b)] [param: In] set; }
        [DispId(0x6004001d)]
        OBDELIXMsoBarType Type { [DispId(0x6004001d)] get; }
        [DispId(0x6004001e)]
        bool Visible { [DispId(0x6004001e)] get; [DispId(0x6004001e)] [param: In] set; }
    }
    #endregion

    #region ICommandBarControls
    /// <summary>
    /// The controls of a bar or pop-up. The indexer is 1-based.
    /// </summary>
    [ComImport,
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     Guid("000C0306-0000-0000-C000-000000000046")]
    public interface ICommandBarControls
    {
        /// <summary>
        /// Before is the 1-based index the new control takes; leaving it out adds the control at
        /// the end. A temporary control is gone when the host restarts.
        /// </summary>
        [DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommandBarControl Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Parameter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);
        [DispId(0x60030001)]
        int Count { [DispId(0x60030001)] get; }
        [DispId(0)]
        ICommandBarControl this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    #endregion

    #region ICommandBarControl
    /// <summary>
    /// Any control on a bar. These are the common control members of _ICommandBarButton,
    /// _ICommandBarComboBox and ICommandBarPopup, with the same ids.
    /// </summary>
    [ComImport,
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     Guid("000C0308-0000-0000-C000-000000000046")]
    public interface ICommandBarControl
    {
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
        [DispId(0x60040018)]
        MsoControlOLEUsage OLEUsage { [DispId(0x60040018)] get; [DispId(0x60040018)] [param: In] set; }
        [DispId(0x6004001a)]
        string OnAction { [DispId(0x6004001a)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6004001a)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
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
    }
    #endregion

    #region ICommandBarButton, ICommandBarComboBox
    /// <summary>
    /// A button with its Click event, as Controls.Add hands it out for a button. The Guid is the
    /// button interface's, so a host button casts to it.
    /// </summary>
    [ComImport, Guid("000C030E-0000-0000-C000-000000000046")]
    public interface ICommandBarButton : _ICommandBarButton, _ICommandBarButtonEvents_Event
    {
    }

    /// <summary>
    /// A combo box, edit box or drop-down list with its Change event.
    /// </summary>
    [ComImport, Guid("000C030C-0000-0000-C000-000000000046")]
    public interface ICommandBarComboBox : _ICommandBarComboBox, _ICommandBarComboBoxEvents_Event
    {
    }

    /// <summary>
    /// Setting CancelDefault to true stops the host's own action for a built-in button.
    /// </summary>
    [ComVisible(false)]
    public delegate void _CommandBarButtonEvents_ClickEventHandler(ICommandBarButton Ctrl, ref bool CancelDefault);

    [ComVisible(false)]
    public delegate void _CommandBarComboBoxEvents_ChangeEventHandler(ICommandBarComboBox Ctrl);
    #endregion

    #region ICOMAddIn
    /// <summary>
    /// The host's object for a loaded COM add-in, passed to OnConnection as AddInInst; the module
    /// keeps it for COMAddinObj and calls none of its members.
    /// </summary>
    [ComImport,
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     Guid("000C033A-0000-0000-C000-000000000046")]
    public interface ICOMAddIn
    {
    }
    #endregion
}
