namespace ObroVik.MSO
{
	using System;
	using System.Runtime.Remoting.Proxies;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Activation;
	using System.Runtime.Remoting.Contexts;
	using System.Runtime.Remoting.Messaging;

	///<summary>
	/// Add-in Express Remote object proxy support
	///</summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	internal class OBDELIXProxyAttribute : ProxyAttribute 
	{
		/// <summary> 
		/// Creates an object of the specified type. 
		/// </summary>
		/// <param name="serverType">The specified object type.</param>
		/// <returns>An Add-in Express proxy object</returns>
		public override MarshalByRefObject CreateInstance(Type serverType)
		{
			// Types configured for remoting get the default proxy; every other type gets
			// OBDELIXProxy.
			if (RemotingConfiguration.IsWellKnownClientType(serverType) != null || RemotingConfiguration.IsRemotelyActivatedClientType(serverType) != null) 
			{
				// Every creation overwrites Globals.CurrentProxy, so it holds the most recently
				// created proxy.
				Globals.CurrentProxy = base.CreateInstance(serverType);
				return Globals.CurrentProxy;
			}
			OBDELIXProxy proxy = new OBDELIXProxy(serverType);
			// Callers receive the transparent proxy, so every call on the object goes through
			// OBDELIXProxy.Invoke.
			Globals.CurrentProxy = (MarshalByRefObject) proxy.GetTransparentProxy();
			return Globals.CurrentProxy;
		}
	}
}
