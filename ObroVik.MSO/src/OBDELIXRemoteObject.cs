namespace ObroVik.MSO
{
	using System;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Runtime.Remoting.Proxies;
	using System.Runtime.Remoting.Activation;
	using System.Runtime.Remoting.Contexts;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.Remoting;

	///<summary>
	/// A wrapper for remote method/property calls
	///</summary>
	[OBDELIXProxyAttribute]
	public class OBDELIXRemoteObject : ContextBoundObject
	{
		/// <summary>
		/// If this is null, every member below returns null or does nothing, without attempting a
		/// lookup.
		/// </summary>
		private OBDELIXAddinModule module = null;

		///<summary>
		/// Add-in Express Remote class initialization
		///</summary>
		///<param name="module">An add-in module in which the OBDELIXRemoteObject instance is to be initialized</param>
		public OBDELIXRemoteObject(OBDELIXAddinModule module)
		{		
			this.module = module;
		}

		///<summary>
		/// Call a method
		///</summary>
		///<param name="name">The method name</param>
		///<param name="args">An array of arguments to be passed to the method</param>
		public object CallMethod(string name, object[] args) 
		{
			// With no module, null is returned; callers cannot tell this apart from a method that
			// really returned null.
			if (module == null) 
				return null;

			try 
			{
				// The lookup checks the module's type, then only one base type, so private members
				// further up are not found. An overloaded name makes GetMethod throw
				// AmbiguousMatchException, which ends in the message box.
				MethodInfo methodInfo = module.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (methodInfo == null) 
					methodInfo = module.GetType().BaseType.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (methodInfo == null) 
					throw new MissingMethodException(module.GetType().FullName, name);
				return methodInfo.Invoke(module, args);
			} 
			catch (Exception ex) 
			{
				// Every failure is shown in a stop box and swallowed, and the caller gets null.
				// That includes exceptions thrown by the invoked method, which arrive wrapped in
				// TargetInvocationException.
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			return null;
		}

		///<summary>
		/// Get a property
		///</summary>
		///<param name="name">The property name</param>
		public object GetProperty(string name) 
		{
			if (module == null) 
				return null;
			try 
			{
				PropertyInfo propertyInfo = module.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (propertyInfo == null) 
					propertyInfo = module.GetType().BaseType.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				// Any exception thrown here goes to the message box below rather than to the
				// caller.
				if (propertyInfo == null) 
					throw new MissingFieldException(module.GetType().FullName, name);
				return propertyInfo.GetValue(module, null);
			} 
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			return null;
		}

		///<summary>
		/// Get a property
		///</summary>
		///<param name="name">The property name</param>
		///<param name="index">Parameters associated with the property</param>
		public object GetProperty(string name, object[] index) 
		{
			if (module == null) 
				return null;
			try 
			{
				// The index must match the property's parameter list in count and type; a
				// non-indexed property needs null or an empty array.
				PropertyInfo propertyInfo = module.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (propertyInfo == null) 
					propertyInfo = module.GetType().BaseType.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (propertyInfo == null) 
					throw new MissingFieldException(module.GetType().FullName, name);
				return propertyInfo.GetValue(module,index);
			} 
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			return null;
		}

		///<summary>
		/// Set a property
		///</summary>
		///<param name="name">The property name</param>
		///<param name="value_">The property value</param>
		public void SetProperty(string name, object value_) 
		{
			if (module == null) 
				return;
			try 
			{
				// The value must be assignable to the property type. Otherwise SetValue throws,
				// the box is shown and the property keeps its old value.
				PropertyInfo propertyInfo = module.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (propertyInfo == null) 
					propertyInfo = module.GetType().BaseType.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (propertyInfo == null) 
					throw new MissingFieldException(module.GetType().FullName, name);
				propertyInfo.SetValue(module, value_, null);
			} 
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		///<summary>
		/// Set a property
		///</summary>
		///<param name="name">The property name</param>
		///<param name="value_">The property value</param>
		///<param name="index">Parameters associated with the property</param>
		public void SetProperty(string name, object value_, object[] index) 
		{
			if (module == null) 
				return;
			try 
			{
				PropertyInfo propertyInfo = module.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (propertyInfo == null) 
					propertyInfo = module.GetType().BaseType.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
				if (propertyInfo == null) 
					throw new MissingFieldException(module.GetType().FullName, name);
				propertyInfo.SetValue(module, value_, index);
			} 
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
	}
}
