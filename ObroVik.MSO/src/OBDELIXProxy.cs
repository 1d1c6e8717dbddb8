/*
 * OBDELIXProxy is a RealProxy that runs every message sent to its object inside one private frozen
 * Context. A construction message initializes the server object, and any other message is executed
 * against the transparent proxy. The reply built inside the context is then returned to the
 * caller.
 */
namespace ObroVik.MSO
{
	using System;
	using System.Runtime.Remoting;
    using System.Runtime.Remoting.Proxies;
	using System.Runtime.Remoting.Activation;
	using System.Runtime.Remoting.Contexts;
	using System.Runtime.Remoting.Messaging;

	internal class OBDELIXProxy : RealProxy 
	{
		/// <summary>
		/// ObjectCall carries one message into the context and its reply back out, because
		/// CrossContextDelegate takes no arguments and returns nothing.
		/// </summary>
		private class ObjectCall {
			internal OBDELIXProxy _proxy;
			internal IMessage _callMessage;
			internal IMessage _returnMessage;

			public ObjectCall(OBDELIXProxy proxy, IMessage callMessage)
			{
				_proxy = proxy;
				_callMessage = callMessage;
			}
			public void Initialize()
			{
				_returnMessage = _proxy.InitializeServerObject((IConstructionCallMessage)_callMessage);
			}
			public void Execute()
			{
				_returnMessage = RemotingServices.ExecuteMessage((MarshalByRefObject)_proxy.GetTransparentProxy(), (IMethodCallMessage)_callMessage);
			}
		}

		private Context _innerContext;
		public OBDELIXProxy(Type targetType) : base(targetType) 
		{
			_innerContext = new Context();
			// Freezing fixes the context's property set before any call is dispatched into it.
			_innerContext.Freeze();
		}

		public override IMessage Invoke(IMessage message)
		{
			ObjectCall objectCall = new ObjectCall(this, message);
			IConstructionCallMessage constructionCallMessage = message as IConstructionCallMessage;
			// Both branches store the reply in objectCall, and DoCallBack returns only after that
			// callback has run.
			if (constructionCallMessage != null)
				_innerContext.DoCallBack(new CrossContextDelegate(objectCall.Initialize));
			else 
				_innerContext.DoCallBack(new CrossContextDelegate(objectCall.Execute));
			return objectCall._returnMessage;
		}
	}
}
