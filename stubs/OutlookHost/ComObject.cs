// Stand-in Outlook (the host an Outlook add-in runs in): the base of its objects and the proxy that
// makes them look like COM objects to the add-in. There is no COM under Mono, so the add-in reaches
// the host through late binding (Type.InvokeMember) and through casts to its own copies of the
// Office interfaces. Every host object is handed to the add-in as a transparent proxy: a cast to an
// Office interface succeeds when the object answers that interface (as QueryInterface would), and
// each call is dispatched by member name to the object's public members.
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace OutlookHost
{
	/// <summary>
	/// A host object as the add-in sees it. <see cref="Com"/> is what is handed out; the add-in's
	/// event handlers (Click, Change and the like) are kept here by event name.
	/// </summary>
	public abstract class ComObject : MarshalByRefObject
	{
		private object com;
		private Hashtable handlers = new Hashtable();

		/// <summary>
		/// True once the object is gone from Outlook (a deleted command bar, a closed window):
		/// every later call through <see cref="Com"/> fails, as a call on a dead COM object does.
		/// </summary>
		public bool Disconnected { get; private set; }

		protected internal virtual void Disconnect()
		{
			Disconnected = true;
		}

		/// <summary>
		/// The names of the add-in side interfaces (the Office type library's) that this object
		/// answers besides the ones its class implements.
		/// </summary>
		protected internal virtual string[] InterfaceNames
		{
			get { return new string[0]; }
		}

		/// <summary>
		/// False for objects that must stay plain objects, e.g. ones the add-in queries through
		/// their IUnknown.
		/// </summary>
		protected virtual bool Proxied
		{
			get { return true; }
		}

		/// <summary>
		/// The object as the add-in gets it: the proxy, made once so that it keeps one identity.
		/// </summary>
		public object Com
		{
			get
			{
				if (!Proxied)
					return this;
				if (com == null)
					com = new ComProxy(this).GetTransparentProxy();
				return com;
			}
		}

		/// <summary>
		/// The value handed to the add-in for a host value: host objects go out as their proxies.
		/// </summary>
		public static object Wrap(object value)
		{
			ComObject obj = value as ComObject;
			return obj != null ? obj.Com : value;
		}

		/// <summary>
		/// The host object behind a proxy the add-in passes back; any other value stays as it is.
		/// </summary>
		public static object Unwrap(object value)
		{
			if (value != null && RemotingServices.IsTransparentProxy(value))
			{
				ComProxy proxy = RemotingServices.GetRealProxy(value) as ComProxy;
				if (proxy != null)
					return proxy.Target;
			}
			return value;
		}

		internal void AddHandler(string eventName, Delegate handler)
		{
			ArrayList list = (ArrayList)handlers[eventName];
			if (list == null)
				handlers[eventName] = list = new ArrayList();
			list.Add(handler);
		}

		internal void RemoveHandler(string eventName, Delegate handler)
		{
			ArrayList list = (ArrayList)handlers[eventName];
			if (list != null)
				list.Remove(handler);
		}

		/// <summary>
		/// Calls the add-in's handlers of an event in the order they were added, with the same
		/// argument array, so that a ref argument one handler sets is what the next one sees. As
		/// with a COM event source, a handler's failure does not stop the event.
		/// </summary>
		protected internal void Raise(string eventName, object[] args)
		{
			ArrayList list = (ArrayList)handlers[eventName];
			if (list == null)
				return;
			foreach (Delegate handler in list.ToArray())
			{
				try
				{
					handler.DynamicInvoke(args);
				}
				catch (TargetInvocationException e)
				{
					Trace.WriteLine("OutlookHost: " + eventName + " handler failed: " + e.InnerException);
				}
			}
		}
	}

	/// <summary>
	/// The proxy behind <see cref="ComObject.Com"/>. A call of a member that the object's class
	/// has goes straight to it; a call through an Office interface goes to the public member of
	/// the same name, with missing optional arguments, enums and host objects converted as a COM
	/// call would convert them. Adding and removing an event handler keeps the handler on the
	/// object (<see cref="ComObject.Raise"/>).
	/// </summary>
	public class ComProxy : RealProxy, IRemotingTypeInfo
	{
		private const int DISP_E_UNKNOWNNAME = unchecked((int)0x80020006);
		private const int RPC_E_DISCONNECTED = unchecked((int)0x80010108);
		private ComObject target;

		public ComProxy(ComObject target) : base(target.GetType())
		{
			this.target = target;
		}

		public ComObject Target
		{
			get { return target; }
		}

		public string TypeName
		{
			get { return target.GetType().AssemblyQualifiedName; }
			set { }
		}

		/// <summary>
		/// QueryInterface: the interfaces of the object's class and those it names.
		/// </summary>
		public bool CanCastTo(Type fromType, object o)
		{
			if (fromType.IsInstanceOfType(target))
				return true;
			return Array.IndexOf(target.InterfaceNames, fromType.Name) >= 0;
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			object[] args = call.Args;
			try
			{
				for (int i = 0; i < args.Length; i++)
					args[i] = ComObject.Unwrap(args[i]);
				object result;
				MethodBase method = call.MethodBase;
				if (target.Disconnected && method.DeclaringType != typeof(object) && method.DeclaringType != typeof(MarshalByRefObject))
					throw new COMException("The object invoked has disconnected from its clients.", RPC_E_DISCONNECTED);
				if (method.DeclaringType.IsInstanceOfType(target))
					result = method.Invoke(target, args);
				else
					result = InvokeByName(method, args);
				MethodInfo info = method as MethodInfo;
				result = ToType(ComObject.Wrap(result), info != null ? info.ReturnType : typeof(void));
				ParameterInfo[] parameters = method.GetParameters();
				for (int i = 0; i < args.Length; i++)
					if (parameters[i].ParameterType.IsByRef)
						args[i] = ToType(ComObject.Wrap(args[i]), parameters[i].ParameterType.GetElementType());
				return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
			}
			catch (TargetInvocationException e)
			{
				return new ReturnMessage(e.InnerException, call);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
		}

		/// <summary>
		/// A call through an interface of the add-in: the public method (or accessor, e.g.
		/// get_Caption) of that name that takes the arguments.
		/// </summary>
		private object InvokeByName(MethodBase method, object[] args)
		{
			string name = method.Name;
			foreach (MethodInfo candidate in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				if (candidate.Name != name)
					continue;
				ParameterInfo[] parameters = candidate.GetParameters();
				if (parameters.Length != args.Length)
					continue;
				object[] values = new object[args.Length];
				bool fits = true;
				for (int i = 0; i < args.Length && fits; i++)
					fits = TryConvert(args[i], parameters[i], out values[i]);
				if (!fits)
					continue;
				object result = candidate.Invoke(target, values);
				for (int i = 0; i < args.Length; i++)
					if (parameters[i].ParameterType.IsByRef)
						args[i] = values[i];
				return result;
			}
			Delegate handler = args.Length == 1 ? args[0] as Delegate : null;
			if (handler != null && name.StartsWith("add_"))
			{
				target.AddHandler(name.Substring(4), handler);
				return null;
			}
			if (handler != null && name.StartsWith("remove_"))
			{
				target.RemoveHandler(name.Substring(7), handler);
				return null;
			}
			Trace.WriteLine("OutlookHost: " + target.GetType().Name + " has no member " + name);
			throw new COMException("Unknown name: " + name, DISP_E_UNKNOWNNAME);
		}

		/// <summary>
		/// Converts an argument to a parameter of a host member: a missing optional argument
		/// becomes the parameter's default, enums and numbers convert into each other.
		/// </summary>
		private static bool TryConvert(object arg, ParameterInfo parameter, out object value)
		{
			Type type = parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType;
			value = arg;
			if (arg == Type.Missing)
			{
				value = parameter.IsOptional ? parameter.DefaultValue : (type.IsValueType ? Activator.CreateInstance(type) : null);
				if (value == DBNull.Value || value == Type.Missing)
					value = type.IsValueType ? Activator.CreateInstance(type) : null;
				return true;
			}
			if (arg == null)
				return !type.IsValueType;
			if (type.IsInstanceOfType(arg))
				return true;
			try
			{
				value = ToType(arg, type);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static object ToType(object value, Type type)
		{
			if (value == null || type == typeof(void) || type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
				return Enum.ToObject(type, Convert.ToInt64(value));
			if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal))
				return Convert.ChangeType(value, type);
			return value;
		}
	}
}
