// Stand-in for Microsoft.Practices.EnterpriseLibrary.PolicyInjection (Enterprise Library Policy Injection block):
// PolicyInjection.Create<TObject, TInterface>(args) builds the object with the matching public constructor and
// Wrap<T>(instance) returns it as T; where HandlerAttributes (Unity.Interception) apply to T's members, the result is a
// transparent proxy that runs those call handlers, in their Order, around each call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
	public static class PolicyInjection
	{
		private static readonly IUnityContainer Container = new UnityContainer();

		public static TInterface Create<TObject, TInterface>(params object[] args)
		{
			object instance = Activator.CreateInstance(typeof(TObject), args ?? new object[0]);
			return Wrap<TInterface>(instance);
		}

		public static TObject Create<TObject>(params object[] args)
		{
			return Create<TObject, TObject>(args);
		}

		public static TInterface Wrap<TInterface>(object instance)
		{
			Type type = typeof(TInterface);
			if (instance == null
				|| !(type.IsInterface || typeof(MarshalByRefObject).IsAssignableFrom(type))
				|| !HasHandlers(type, instance.GetType()))
			{
				return (TInterface)instance;
			}

			return (TInterface)new InterceptingProxy(type, instance).GetTransparentProxy();
		}

		private static bool HasHandlers(Type type, Type targetType)
		{
			if (HandlerAttributesOf(type).Any() || HandlerAttributesOf(targetType).Any())
			{
				return true;
			}

			IEnumerable<Type> types = (type.IsInterface ? new[] { type }.Concat(type.GetInterfaces()) : new[] { type }).Concat(new[] { targetType });
			return types.SelectMany(t => t.GetMembers(BindingFlags.Public | BindingFlags.Instance))
				.Any(m => HandlerAttributesOf(m).Any());
		}

		private static IEnumerable<HandlerAttribute> HandlerAttributesOf(MemberInfo member)
		{
			return member.GetCustomAttributes(typeof(HandlerAttribute), true).Cast<HandlerAttribute>();
		}

		/// <summary>Handlers for one call: type-level then member-level, of the interface and then of the target.</summary>
		internal static IList<ICallHandler> HandlersFor(MethodBase method, object target)
		{
			List<HandlerAttribute> attributes = new List<HandlerAttribute>();
			attributes.AddRange(HandlerAttributesOf(method.DeclaringType));
			attributes.AddRange(HandlerAttributesOf(method));
			attributes.AddRange(HandlerAttributesOf(PropertyOf(method)));

			Type targetType = target.GetType();
			if (method.DeclaringType != targetType)
			{
				attributes.AddRange(HandlerAttributesOf(targetType));
				MethodInfo implementation = ImplementationOf(method, targetType);
				if (implementation != null)
				{
					attributes.AddRange(HandlerAttributesOf(implementation));
					attributes.AddRange(HandlerAttributesOf(PropertyOf(implementation)));
				}
			}

			List<ICallHandler> handlers = attributes.Select(a => a.CreateHandler(Container)).ToList();
			return handlers.Where(h => h.Order != 0).OrderBy(h => h.Order)
				.Concat(handlers.Where(h => h.Order == 0)).ToList();
		}

		private static IEnumerable<HandlerAttribute> HandlerAttributesOf(PropertyInfo property)
		{
			return property == null ? Enumerable.Empty<HandlerAttribute>() : HandlerAttributesOf((MemberInfo)property);
		}

		private static PropertyInfo PropertyOf(MethodBase method)
		{
			if (method == null || !method.IsSpecialName)
			{
				return null;
			}

			return method.DeclaringType
				.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(p => p.GetGetMethod(true) == method || p.GetSetMethod(true) == method);
		}

		private static MethodInfo ImplementationOf(MethodBase method, Type targetType)
		{
			MethodInfo methodInfo = method as MethodInfo;
			if (methodInfo == null || !method.DeclaringType.IsInterface || !method.DeclaringType.IsAssignableFrom(targetType))
			{
				return null;
			}

			if (methodInfo.IsGenericMethod)
			{
				methodInfo = methodInfo.GetGenericMethodDefinition();
			}

			InterfaceMapping map = targetType.GetInterfaceMap(method.DeclaringType);
			int index = Array.IndexOf(map.InterfaceMethods, methodInfo);
			return index < 0 ? null : map.TargetMethods[index];
		}
	}
}
