#pragma warning disable 1591

namespace ObroVik.MSO
{
	/// <summary>
	/// Microsoft Office Control
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("000C030C-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.ComImport]
	public interface _ICommandBarComboBox
	{
		///<summary>IAccessible Property</summary>
		[System.Runtime.InteropServices.DispId(-5000)]
		// ReSharper disable InconsistentNaming
		object accParent
		// ReSharper restore InconsistentNaming
		{
			// Because the interface is IDispatch-only, every call goes through Invoke by DispId,
			// so this accessor must keep the same DispId as its property (-5000); a mismatch sends
			// the call to another member or fails at run time.
			[System.Runtime.InteropServices.DispId(-5000)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		///<summary>IAccessible Property</summary>
		[System.Runtime.InteropServices.DispId(-5001)]
		int accChildCount
		{
			// The IAccessible members take reserved negative DispIds from -5000 up, so -5001 must
			// stay paired with the child count and not be renumbered with the Office members
			// below.
			[System.Runtime.InteropServices.DispId(-5001)]
			get;
		}
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5002)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		// ReSharper disable InconsistentNaming
		object get_accChild([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5003)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		// ReSharper disable InconsistentNaming
		string get_accName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		/// <summary>
		/// Sets a new accName property value.
		/// </summary>
		/// <param name="varChild">Child to get accessible name for</param>
		/// <param name="value">The new accName property value</param>
		[System.Runtime.InteropServices.DispId(-5003)]
		// ReSharper disable InconsistentNaming
		void set_accName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string value);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5004)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		// ReSharper disable InconsistentNaming
		string get_accValue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		/// <summary>
		/// Sets a new accValue property value.
		/// </summary>
		/// <param name="varChild">Child to get accessible value for</param>
		/// <param name="value">The new accValue property value</param>
		[System.Runtime.InteropServices.DispId(-5004)]
		// ReSharper disable InconsistentNaming
		void set_accValue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string value);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5005)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		// ReSharper disable InconsistentNaming
		string get_accDescription([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5006)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		// ReSharper disable InconsistentNaming
		object get_accRole([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5007)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		// ReSharper disable InconsistentNaming
		object get_accState([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5008)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		// ReSharper disable InconsistentNaming
		string get_accHelp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5009)]
		// ReSharper disable InconsistentNaming
		int get_accHelpTopic([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pszHelpFile, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5010)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		// ReSharper disable InconsistentNaming
		string get_accKeyboardShortcut([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Property</summary>
		[System.Runtime.InteropServices.DispId(-5011)]
		// ReSharper disable InconsistentNaming
		object accFocus
		// ReSharper restore InconsistentNaming
		{
			// The result is marshaled as a VARIANT (Struct), so the caller may get an integer
			// child id, an IDispatch object or nothing, and must check the runtime type before
			// casting.
			[System.Runtime.InteropServices.DispId(-5011)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
		///<summary>IAccessible Property</summary>
		[System.Runtime.InteropServices.DispId(-5012)]
		// ReSharper disable InconsistentNaming
		object accSelection
		// ReSharper restore InconsistentNaming
		{
			// accSelection also comes back as a VARIANT; with no selection the value can be empty,
			// so treat null as a normal result rather than an error.
			[System.Runtime.InteropServices.DispId(-5012)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5013)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		// ReSharper disable InconsistentNaming
		string accDefaultAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5014)]
		// ReSharper disable InconsistentNaming
		void accSelect([System.Runtime.InteropServices.In] int flagsSelect, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5015)]
		// ReSharper disable InconsistentNaming
		void accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5016)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		// ReSharper disable InconsistentNaming
		object accNavigate([System.Runtime.InteropServices.In] int navDir, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varStart);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5017)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		// ReSharper disable InconsistentNaming
		object accHitTest([System.Runtime.InteropServices.In] int xLeft, [System.Runtime.InteropServices.In] int yTop);
		// ReSharper restore InconsistentNaming
		///<summary>IAccessible Method</summary>
		[System.Runtime.InteropServices.DispId(-5018)]
		// ReSharper disable InconsistentNaming
		void accDoDefaultAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varChild);
		// ReSharper restore InconsistentNaming
		///<summary>
		///Returns the application that created the specified object.
		///</summary>
		/// <value>Application</value>
		/// <remarks>
		///Read-only <b>Object</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610809344)]
		// ReSharper disable InconsistentNaming
		object Application
		// ReSharper restore InconsistentNaming
		{
			// Application is marshaled as a raw IDispatch, so the caller receives a late-bound
			// object and must cast it to a typed interface before use.
			[System.Runtime.InteropServices.DispId(1610809344)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		///<summary>
		///Returns a Long that represents the creator of the specified object.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read-only <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610809345)]
		int Creator
		{
			// Read-only members declare only a getter; adding a setter here would send a property
			// put for a DispId the object does not accept.
			[System.Runtime.InteropServices.DispId(1610809345)]
			get;
		}
		///<summary>
		///Returns or sets a Boolean value that indicates whether a separator bar appears above the specified command bar control.
		///</summary>
		/// <value>True if a separator bar appears above the specified control</value>
		/// <remarks>
		///Read/write <b>Boolean</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874880)]
		bool BeginGroup
		{
			// The getter and setter of one property share a single DispId; Invoke tells them apart
			// by the get or put flag, so both accessors must carry the same number.
			[System.Runtime.InteropServices.DispId(1610874880)]
			get;
			// The value is passed In only, so the setter returns nothing back from the COM side
			// even if the control adjusts the value it stores.
			[System.Runtime.InteropServices.DispId(1610874880)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns True if the control is a built-in control on the command bar. Read-only Boolean.
		///</summary>
		/// <value>True if the control is a built-in control on the command bar</value>
		/// <remarks>
		///Read-only <b>Boolean</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874882)]
		bool BuiltIn
		{
			// This read-only flag has no setter here, so code must not try to assign it through
			// this interface.
			[System.Runtime.InteropServices.DispId(1610874882)]
			get;
		}
		///<summary>
		///Returns or sets the caption text for an object.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874883)]
		string Caption
		{
			// Strings cross the boundary as BSTRs; the marshaler frees the returned BSTR after
			// copying it, so the caller keeps only a managed string.
			[System.Runtime.InteropServices.DispId(1610874883)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter's BStr marshaling must match the getter's so the value written with put
			// is read back the same way with get.
			[System.Runtime.InteropServices.DispId(1610874883)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		///<summary>
		///Returns an object that represents the specified control.
		///</summary>
		/// <value>Object</value>
		/// <remarks>
		///Read-only <b>Object</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874885)]
		object Control
		{
			// Control is returned as IDispatch, so it is late-bound and needs a cast before typed
			// access.
			[System.Runtime.InteropServices.DispId(1610874885)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		///<summary>
		///Copies a command bar control to an existing command bar.
		///</summary>
		/// <param name="Bar">Optional <b>Variant</b> - The command bar to which the copied control is added.</param>
		/// <param name="Before">Optional <b>Variant</b> - The position on the command bar where the new control is placed.</param>
		/// <value>Object</value>
		[System.Runtime.InteropServices.DispId(1610874886)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		object Copy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Bar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before);
		///<summary>
		///Deletes a command bar control.
		///</summary>
		/// <param name="Temporary">Optional <b>Variant</b> - True to make only a temporary change. The default value is False.</param>
		[System.Runtime.InteropServices.DispId(1610874887)]
		void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Temporary);
		///<summary>
		///Returns or sets the descriptive text that appears in the status bar when the specified command bar control has the focus.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874888)]
		string DescriptionText
		{
			// Same BSTR rule as Caption: the getter and setter keep the shared DispId 1610874888
			// and BStr marshaling on both sides.
			[System.Runtime.InteropServices.DispId(1610874888)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// Passing null here sends a null BSTR, which COM treats the same as an empty string.
			[System.Runtime.InteropServices.DispId(1610874888)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		///<summary>
		///Returns or sets a Boolean value that indicates whether a command bar control is available.
		///</summary>
		/// <value>True if the control is available</value>
		/// <remarks>
		///Read/write <b>Boolean</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874890)]
		bool Enabled
		{
			// Enabled is read and written through one DispId, so the get and put must stay
			// numbered together.
			[System.Runtime.InteropServices.DispId(1610874890)]
			get;
			// The flag is sent In only; read Enabled again to see the state the control actually
			// holds.
			[System.Runtime.InteropServices.DispId(1610874890)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Runs the action associated with the specified command bar control.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874892)]
		void Execute();
		///<summary>
		///Returns or sets the height of a command bar control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874893)]
		int Height
		{
			// Height is a Long on the COM side and maps to a 32-bit int here; changing the C# type
			// would break marshaling of the value.
			[System.Runtime.InteropServices.DispId(1610874893)]
			get;
			// The new height is passed In only; the control may not keep exactly the number given,
			// so read it back if the exact size matters.
			[System.Runtime.InteropServices.DispId(1610874893)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns or sets the context ID for the topic that's associated with a command bar control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874895)]
		int HelpContextId
		{
			// HelpContextId pairs with HelpFile; the id only has meaning together with the file
			// set under DispId 1610874897.
			[System.Runtime.InteropServices.DispId(1610874895)]
			get;
			// The setter keeps the getter's DispId so the put reaches the same property.
			[System.Runtime.InteropServices.DispId(1610874895)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns or sets the name of the custom Help file for a command bar control.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874897)]
		string HelpFile
		{
			// HelpFile uses BSTR marshaling on both accessors under one DispId.
			[System.Runtime.InteropServices.DispId(1610874897)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// Setting HelpFile changes where HelpContextId is looked up, so the two are usually
			// set together.
			[System.Runtime.InteropServices.DispId(1610874897)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		///<summary>
		///Returns the ID for a built-in control on a command bar. Read-only Long.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read-only <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874899)]
		int Id
		{
			// Id is read-only here; there is no setter under this DispId.
			[System.Runtime.InteropServices.DispId(1610874899)]
			get;
		}
		///<summary>
		///Returns the position of a command bar control on its command bar.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read-only <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874900)]
		int Index
		{
			// Index is the control's current position on its bar and is read-only, so moving the
			// control goes through Move rather than through this property.
			[System.Runtime.InteropServices.DispId(1610874900)]
			get;
		}
		///<summary>
		///Returns the programmatic ID for a control in a command bar.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read-only <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874901)]
		int InstanceId
		{
			// InstanceId is read-only; no put accessor exists for this DispId.
			[System.Runtime.InteropServices.DispId(1610874901)]
			get;
		}
		///<summary>
		///Moves a command bar control to the specified position on the command bar.
		///</summary>
		/// <param name="Bar">Optional <b>Variant</b> - The command bar to which the control is moved.</param>
		/// <param name="Before">Optional <b>Variant</b> - The position on the command bar where the control is placed.</param>
		/// <value>Object</value>
		[System.Runtime.InteropServices.DispId(1610874902)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		object Move([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Bar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before);
		///<summary>
		///Returns the distance in pixels between the left edge of a command bar control and the left edge of the screen.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read-only <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874903)]
		int Left
		{
			// Left is read-only and given in screen pixels, so it changes when the bar or window
			// moves.
			[System.Runtime.InteropServices.DispId(1610874903)]
			get;
		}
		///<summary>
		///Returns or sets the OLE client and server behaviour of a command bar control.
		///</summary>
		/// <value>One of MsoControlOLEUsage constants</value>
		/// <remarks>
		///Read/write <b>MsoControlOLEUsage</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874904)]
		MsoControlOLEUsage OLEUsage
		{
			// OLEUsage marshals as the MsoControlOLEUsage enum, whose underlying values must match
			// the COM enum for get and put to agree.
			[System.Runtime.InteropServices.DispId(1610874904)]
			get;
			// Only values defined in MsoControlOLEUsage should be passed, since the enum is sent
			// as its integer value.
			[System.Runtime.InteropServices.DispId(1610874904)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns or sets the action that occurs when a command bar control is clicked or changed.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874906)]
		string OnAction
		{
			// OnAction is a BSTR property read and written under one DispId.
			[System.Runtime.InteropServices.DispId(1610874906)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The value set here names the action run when the control is clicked or changed, and
			// goes together with Parameter.
			[System.Runtime.InteropServices.DispId(1610874906)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		///<summary>
		///Returns the command bar object that contains the specified command bar control.
		///</summary>
		/// <value>Returns a CommandBar object that represents the command bar containing the control</value>
		/// <remarks>
		///Read-only <b>Object</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874908)]
		ICommandBar Parent
		{
			// Parent is marshaled as an interface pointer and cast straight to ICommandBar, unlike
			// Application and Control, which come back as IDispatch.
			[System.Runtime.InteropServices.DispId(1610874908)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		///<summary>
		///Returns or sets the parameter that is passed to the procedure specified by the OnAction setting when a command bar control is clicked.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874909)]
		string Parameter
		{
			// Parameter is a BSTR read under the same DispId as its setter.
			[System.Runtime.InteropServices.DispId(1610874909)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// This string is passed to the OnAction procedure, so set it before the control can
			// fire its action.
			[System.Runtime.InteropServices.DispId(1610874909)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		///<summary>
		///Returns or sets the priority of a command bar control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874911)]
		int Priority
		{
			// Priority is a Long mapped to int; get and put share DispId 1610874911.
			[System.Runtime.InteropServices.DispId(1610874911)]
			get;
			// The priority is passed In; IsPriorityDropped reports whether the control is
			// currently dropped because of it.
			[System.Runtime.InteropServices.DispId(1610874911)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Resets a built-in command bar control to its original function.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874913)]
		void Reset();
		///<summary>
		///Sets the focus to the specified command bar control.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874914)]
		void SetFocus();
		///<summary>
		///Returns or sets custom information about a command bar control.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874915)]
		string Tag
		{
			// Tag is a BSTR that Office stores but does not use itself, so the add-in can keep its
			// own marker here.
			[System.Runtime.InteropServices.DispId(1610874915)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter keeps the shared DispId and BStr marshaling so a written tag reads back
			// unchanged.
			[System.Runtime.InteropServices.DispId(1610874915)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		///<summary>
		///Returns or sets the ToolTip text for a command bar control.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874917)]
		string TooltipText
		{
			// TooltipText uses BSTR marshaling on both accessors under one DispId.
			[System.Runtime.InteropServices.DispId(1610874917)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// A null value is sent as a null BSTR and reads back as an empty string.
			[System.Runtime.InteropServices.DispId(1610874917)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		///<summary>
		///Returns the distance in pixels between the top edge of a command bar control and the top edge of the screen. Read-only Integer.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read-only <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874919)]
		int Top
		{
			// Top is read-only and in screen pixels, like Left.
			[System.Runtime.InteropServices.DispId(1610874919)]
			get;
		}
		///<summary>
		///Returns the command bar control type. Read-only MsoControlType.
		///</summary>
		/// <value>One of MsoControlType constants</value>
		/// <remarks>
		///Read-only <b>MsoControlType</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874920)]
		MsoControlType Type
		{
			// Type marshals as MsoControlType; it is read-only, so the control's type cannot be
			// changed after creation through this interface.
			[System.Runtime.InteropServices.DispId(1610874920)]
			get;
		}
		///<summary>
		///Returns or sets a Boolean value that indicates whether a command bar control is visible.
		///</summary>
		/// <value>True if the control is visible</value>
		/// <remarks>
		///Read/write <b>Boolean</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874921)]
		bool Visible
		{
			// Visible shares DispId 1610874921 between the getter and setter.
			[System.Runtime.InteropServices.DispId(1610874921)]
			get;
			// The flag is sent In only; read Visible again to confirm the state the control holds.
			[System.Runtime.InteropServices.DispId(1610874921)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns or sets the width of a command bar control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874923)]
		int Width
		{
			// Width is a Long mapped to int, read and written under one DispId.
			[System.Runtime.InteropServices.DispId(1610874923)]
			get;
			// The width is passed In; the control may size itself differently, so read it back if
			// the exact value matters.
			[System.Runtime.InteropServices.DispId(1610874923)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns True if the control is currently dropped from its command bar because of its priority. Read-only Boolean.
		///</summary>
		/// <value>True if the control is dropped</value>
		/// <remarks>
		///Read-only <b>Boolean</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610874925)]
		bool IsPriorityDropped
		{
			// IsPriorityDropped is read-only and reflects the Priority setting together with the
			// space left on the bar.
			[System.Runtime.InteropServices.DispId(1610874925)]
			get;
		}
		///<summary>
		///Reserved for internal Microsoft use. Do not use.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874926)]
		void Reserved1();
		///<summary>
		///Reserved for internal Microsoft use. Do not use.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874927)]
		void Reserved2();
		///<summary>
		///Reserved for internal Microsoft use. Do not use.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874928)]
		void Reserved3();
		///<summary>
		///Reserved for internal Microsoft use. Do not use.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874929)]
		void Reserved4();
		///<summary>
		///Reserved for internal Microsoft use. Do not use.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874930)]
		void Reserved5();
		///<summary>
		///Reserved for internal Microsoft use. Do not use.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874931)]
		void Reserved6();
		///<summary>
		///Reserved for internal Microsoft use. Do not use.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610874932)]
		void Reserved7();
		///<summary>
		///Adds an item to the list portion of a command bar combo box control.
		///</summary>
		/// <param name="Text">Required <b>String</b> - The text that appears in the list portion of the combo box control.</param>
		/// <param name="Index">Optional <b>Variant</b> - The position in the list of the new item. If omitted, the new item is added at the end of the list.</param>
		[System.Runtime.InteropServices.DispId(1610940416)]
		void AddItem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
		///<summary>
		///Clears the contents of a command bar combo box.
		///</summary>
		[System.Runtime.InteropServices.DispId(1610940417)]
		void Clear();
		///<summary>
		///Returns or sets the maximum number of items that are displayed in a command bar combo box control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610940418)]
		int DropDownLines
		{
			// DropDownLines caps how many items the list shows at once; get and put share this
			// DispId.
			[System.Runtime.InteropServices.DispId(1610940418)]
			get;
			// The count is passed In only; a value below the number of items makes the list
			// scroll.
			[System.Runtime.InteropServices.DispId(1610940418)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns or sets the width, in pixels, of the drop-down list for a command bar combo box control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610940420)]
		int DropDownWidth
		{
			// DropDownWidth is in pixels and read and written under one DispId.
			[System.Runtime.InteropServices.DispId(1610940420)]
			get;
			// The width is passed In; it sets only the drop-down list, not the control's own
			// Width.
			[System.Runtime.InteropServices.DispId(1610940420)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns the text of a list item.
		///</summary>
		/// <param name="Index">The index of an individual list item</param>
		/// <returns>String</returns>
		[System.Runtime.InteropServices.DispId(1610940422)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		// ReSharper disable InconsistentNaming
		string get_List([System.Runtime.InteropServices.In] int Index);
		// ReSharper restore InconsistentNaming
		/// <summary>
		/// Sets a new List property value.
		/// </summary>
		/// <param name="Index">The index of an individual list item</param>
		/// <param name="pbstrItem">The new List property value</param>
		[System.Runtime.InteropServices.DispId(1610940422)]
		// ReSharper disable InconsistentNaming
		void set_List([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pbstrItem);
		// ReSharper restore InconsistentNaming
		///<summary>
		///Returns the number of items in a command bar combo box control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read-only <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610940424)]
		int ListCount
		{
			// ListCount is read-only; it changes only through AddItem, RemoveItem and Clear.
			[System.Runtime.InteropServices.DispId(1610940424)]
			get;
		}
		///<summary>
		///Returns or sets the number of header items in a command bar combo box control.
		///</summary>
		/// <value>Long</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610940425)]
		int ListHeaderCount
		{
			// ListHeaderCount shares one DispId between its getter and setter.
			[System.Runtime.InteropServices.DispId(1610940425)]
			get;
			// The header count is passed In; it should not exceed ListCount, since it counts items
			// already in the list.
			[System.Runtime.InteropServices.DispId(1610940425)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns or sets the index of the currently selected item in the list portion of a command bar combo box control.
		///</summary>
		/// <value>Integer</value>
		/// <remarks>
		///Read/write <b>Long</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610940427)]
		int ListIndex
		{
			// ListIndex is read and written under one DispId; get_List and set_List use a separate
			// DispId (1610940422) for item text.
			[System.Runtime.InteropServices.DispId(1610940427)]
			get;
			// Setting ListIndex changes the selected item; the index is sent In as a Long.
			[System.Runtime.InteropServices.DispId(1610940427)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Removes an item from the list portion of a command bar combo box control.
		///</summary>
		/// <param name="Index">Required Long - The position in the list of the item to remove.</param>
		[System.Runtime.InteropServices.DispId(1610940429)]
		void RemoveItem([System.Runtime.InteropServices.In] int Index);
		///<summary>
		///Returns or sets the style of a command bar combo box.
		///</summary>
		/// <value>One of OBDELIXMsoComboStyle constants</value>
		/// <remarks>
		///Read/write <b>MsoComboStyle</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610940430)]
		OBDELIXMsoComboStyle Style
		{
			// Style marshals as the OBDELIXMsoComboStyle enum; its underlying values must match
			// the COM constants.
			[System.Runtime.InteropServices.DispId(1610940430)]
			get;
			// Only values defined in OBDELIXMsoComboStyle should be passed, since the enum is
			// sent as its integer value.
			[System.Runtime.InteropServices.DispId(1610940430)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		///<summary>
		///Returns or sets the text in the edit portion of a combo box control.
		///</summary>
		/// <value>String</value>
		/// <remarks>
		///Read/write <b>String</b>.</remarks>
		[System.Runtime.InteropServices.DispId(1610940432)]
		string Text
		{
			// Text reads the edit portion of the combo box as a BSTR under the same DispId as the
			// setter.
			[System.Runtime.InteropServices.DispId(1610940432)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// Setting Text writes the edit portion directly, which can leave it holding a string
			// that is not in the list.
			[System.Runtime.InteropServices.DispId(1610940432)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
	}
}
#pragma warning restore 1591
