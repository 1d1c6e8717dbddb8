/*
 * Declares COM interop bindings that let managed code reach a host application's command bar
 * popups, raw IDispatch type information and document property collections. Each interface is
 * marked ComImport with a fixed GUID. Casting an existing COM object to one of them makes the
 * runtime query for that interface; nothing here creates objects. Dispatch-based interfaces are
 * invoked by the DispId on each member. The IUnknown-based IDispatch declaration is called by
 * vtable slot instead. Members such as Controls, Parent, Copy and the property indexer hand back
 * further interface wrappers, so callers move from one object to the next through these
 * declarations.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Windows.Forms;

// ReSharper disable InconsistentNaming
namespace ObroVik.MSO
{
    #region ICommandBarsEvents Interface

    /// <summary>
    /// Client interface used for ICommandBars events support.
    /// </summary>
    [ComImport, ComVisible(false),
     Guid("000C0352-0000-0000-C000-000000000046"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommandBarsEvents
    {
		/// <summary>
		/// Occurs when an update takes place.
		/// </summary>
		[DispId(1)]
        void OnUpdate();

	}
    #endregion

    #region ICommandBarPopup interface definition
    /// <summary>
    /// Dispatch interface for a popup control on a command bar. Calls go through IDispatch::Invoke
    /// with each member's DispId, so those ids, not the order of the members, decide what the host
    /// runs.
    /// </summary>
    [ComImport,
    Guid("000C030A-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommandBarPopup
    {
        /// <summary>
        /// The ids -5000 through -5018 are the standard IAccessible dispatch ids, so this first
        /// block exposes the popup's accessibility object. Most of these members take a VARIANT
        /// child id, where 0 (CHILDID_SELF) means the popup itself rather than one of its children.
        /// </summary>
        [DispId(-5000)]
        object accParent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(-5001)]
        int accChildCount { get; }

        [DispId(-5002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_accChild([In, MarshalAs(UnmanagedType.Struct)] object varChild);

        [DispId(-5003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accName([In, MarshalAs(UnmanagedType.Struct)] object varChild);

        /// <summary>
        /// Shares the accName dispatch id -5003 with the getter above; the new name is passed as a
        /// BSTR after the child id.
        /// </summary>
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
        /// Returns the help context id as the result and writes the help file path back through the
        /// ref string.
        /// </summary>
        [DispId(-5009)]
        int get_accHelpTopic([MarshalAs(UnmanagedType.BStr)] ref string pszHelpFile, [In, MarshalAs(UnmanagedType.Struct)] object varChild);

        [DispId(-5010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accKeyboardShortcut([In, MarshalAs(UnmanagedType.Struct)] object varChild);

        [DispId(-5011)]
        object accFocus { [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(-5012)]
        object accSelection { [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(-5013)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string accDefaultAction([In, MarshalAs(UnmanagedType.Struct)] object varChild);

        /// <summary>
        /// flagsSelect takes IAccessible SELFLAG bit values; varChild is optional and may be left
        /// out.
        /// </summary>
        [DispId(-5014)]
        void accSelect([In] int flagsSelect, [Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);

        /// <summary>
        /// Reports the bounding rectangle in screen pixels only through the four out parameters;
        /// the method itself returns nothing.
        /// </summary>
        [DispId(-5015)]
        void accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, [Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);

        /// <summary>
        /// navDir takes an IAccessible NAVDIR value; the VARIANT result may hold a child id or a
        /// dispatch object.
        /// </summary>
        [DispId(-5016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object accNavigate([In] int navDir, [Optional, MarshalAs(UnmanagedType.Struct), In] object varStart);

        /// <summary>
        /// Hit-tests a screen point and returns a VARIANT that is empty, a child id, or a dispatch
        /// object, per IAccessible.
        /// </summary>
        [DispId(-5017)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object accHitTest([In] int xLeft, [In] int yTop);

        [DispId(-5018)]
        void accDoDefaultAction([Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);

        /// <summary>
        /// From here on the members are the command bar control's own properties and methods rather
        /// than accessibility ones.
        /// </summary>
        [DispId(1610809344)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809345)]
        int Creator { get; }

        [DispId(1610874880)]
        bool BeginGroup { get; [param: In] set; }

        [DispId(1610874882)]
        bool BuiltIn { get; }

        [DispId(1610874883)]
        string Caption { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610874885)]
        object Control { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Copy and Move both take optional Bar and Before VARIANTs and return an
        /// ICommandBarControl wrapper.
        /// </summary>
        [DispId(1610874886)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommandBarControl Copy([Optional, MarshalAs(UnmanagedType.Struct), In] object Bar, [Optional, MarshalAs(UnmanagedType.Struct), In] object Before);

        /// <summary>
        /// Temporary is an optional VARIANT and may be omitted.
        /// </summary>
        [DispId(1610874887)]
        void Delete([Optional, MarshalAs(UnmanagedType.Struct), In] object Temporary);

        [DispId(1610874888)]
        string DescriptionText { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610874890)]
        bool Enabled { get; [param: In] set; }

        [DispId(1610874892)]
        void Execute();

        [DispId(1610874893)]
        int Height { get; [param: In] set; }

        [DispId(1610874895)]
        int HelpContextId { get; [param: In] set; }

        [DispId(1610874897)]
        string HelpFile { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610874899)]
        int Id { get; }

        [DispId(1610874900)]
        int Index { get; }

        [DispId(1610874901)]
        int InstanceId { get; }

        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommandBarControl Move([Optional, MarshalAs(UnmanagedType.Struct), In] object Bar, [Optional, MarshalAs(UnmanagedType.Struct), In] object Before);

        [DispId(1610874903)]
        int Left { get; }

        [DispId(1610874904)]
        MsoControlOLEUsage OLEUsage { get; [param: In] set; }

        [DispId(1610874906)]
        string OnAction { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610874908)]
        ICommandBar Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610874909)]
        string Parameter { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610874911)]
        int Priority { get; [param: In] set; }

        [DispId(1610874913)]
        void Reset();

        [DispId(1610874914)]
        void SetFocus();

        [DispId(1610874915)]
        string Tag { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610874917)]
        string TooltipText { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610874919)]
        int Top { get; }

        [DispId(1610874920)]
        MsoControlType Type { get; }

        [DispId(1610874921)]
        bool Visible { get; [param: In] set; }

        [DispId(1610874923)]
        int Width { get; [param: In] set; }

        [DispId(1610874925)]
        bool IsPriorityDropped { get; }

        /// <summary>
        /// Reserved1 through Reserved7 take the seven dispatch ids after IsPriorityDropped; they
        /// have no parameters or return value here.
        /// </summary>
        [DispId(1610874926)]
		void Reserved1();

        [DispId(1610874927)]
		void Reserved2();

        [DispId(1610874928)]
		void Reserved3();

        [DispId(1610874929)]
		void Reserved4();

        [DispId(1610874930)]
		void Reserved5();

        [DispId(1610874931)]
		void Reserved6();

        [DispId(1610874932)]
		void Reserved7();

        /// <summary>
        /// CommandBar and Controls return the popup's command bar and its controls collection as
        /// the interface types declared elsewhere.
        /// </summary>
        [DispId(1610940416)]
        ICommandBar CommandBar { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610940417)]
        ICommandBarControls Controls { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610940418)]
        MsoOLEMenuGroup OLEMenuGroup { get; [param: In] set; }

    }
    #endregion

    /// <summary>
    /// Declared as IUnknown-based so calls go straight through the vtable. Slot order must
    /// therefore match IDispatch exactly: QueryInterface, AddRef and Release come from IUnknown,
    /// then the members below.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00020400-0000-0000-C000-000000000046")]
    internal interface IDispatch
    {
        /// <summary>
        /// Occupies the GetTypeInfoCount slot so that GetTypeInfo lands in the fifth vtable slot.
        /// Removing it would route the call to the wrong method.
        /// </summary>
        void Reserved();

        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of throwing, so callers must check for
        /// 0 (S_OK) before using typeInfo. The custom marshaler turns the returned ITypeInfo into a
        /// managed Type. nInfo is 0 for the object's own type information.
        /// </summary>
        [PreserveSig]
        int GetTypeInfo(uint nInfo, int lcid, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler,CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type typeInfo);
    }

    #region Document Properties

    #region IDocumentProperties Interface
    /// <summary>
    /// Dispatch interface for a collection of document properties. Each property is reached through
    /// the indexer or created with Add.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2DF8D04D-5BFA-101B-BDE5-00AA0044DE52")]
    internal interface IDocumentProperties
    {
        [DispId(1)]
        object Parent { [PreserveSig] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
	
        /// <summary>
        /// Default member with DispId 0. LCIDConversion(1) makes the runtime pass the thread's
        /// locale id as the second unmanaged argument, after Index.
        /// </summary>
        [DispId(0)]
        IDocumentProperty this[object Index] { [LCIDConversion(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(4)]
        int Count { get; }

        /// <summary>
        /// The locale id is appended as the sixth unmanaged argument, after LinkSource. Type, Value
        /// and LinkSource are optional VARIANTs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [LCIDConversion(5)]
        IDocumentProperty Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool LinkToContent, [In, MarshalAs(UnmanagedType.Struct), Optional] object Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Value, [In, MarshalAs(UnmanagedType.Struct), Optional] object LinkSource);
		
        /// <summary>
        /// Lets the collection be walked with foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "")]
        IEnumerator GetEnumerator();

        [DispId(1610743813)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610743814)]
        int Creator { get; }

    }
    #endregion

    #region IDocumentProperty Interface

    /// <summary>
    /// DefaultMember names Value, which also carries DispId 0, so default-member access on the
    /// wrapper reads or writes the property's value.
    /// </summary>
    [ComImport, Guid("2DF8D04E-5BFA-101B-BDE5-00AA0044DE52"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Value")]
    internal interface IDocumentProperty
    {
        [DispId(1)]
        object Parent { [PreserveSig] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
	
        void Delete();

        /// <summary>
        /// LCIDConversion(0) puts the locale id first in the unmanaged call, ahead of any value.
        /// The same holds for Value and Type.
        /// </summary>
        [DispId(3)]
        string Name { [LCIDConversion(0)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; [LCIDConversion(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0)]
        object Value { [LCIDConversion(0)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; [LCIDConversion(0)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// Typed as the MsoDocProperties enumeration, so the kind of value arrives as a managed
        /// enum rather than a raw int.
        /// </summary>
        [DispId(5)]
        MsoDocProperties Type { [LCIDConversion(0)] [param: In] set; [LCIDConversion(0)] get; }

        [DispId(6)]
        bool LinkToContent { [param: In] set; get; }

        [DispId(7)]
        string LinkSource { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Application and Creator appear on each dispatch interface here under that interface's
        /// own ids.
        /// </summary>
        [DispId(1610743820)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610743821)]
        int Creator { get; }

    }
    #endregion

    #endregion
}
// ReSharper restore InconsistentNaming
