// Stand-in for the Aya.Events package: an event hub keyed by event type. Dispatch calls every
// listener registered for that event with the arguments that fit its parameters; missing ones
// take their default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Aya.Events
{
    public static class UEvent
    {
        static readonly Dictionary<object, List<(object target, MethodInfo method)>> listeners =
            new Dictionary<object, List<(object, MethodInfo)>>();

        public static void Listen(object eventType, object target, MethodInfo method)
        {
            if (method == null) return;
            if (!listeners.TryGetValue(eventType, out var list)) listeners[eventType] = list = new List<(object, MethodInfo)>();
            list.Add((target, method));
        }

        public static void Remove(object eventType, object target, MethodInfo method)
        {
            if (listeners.TryGetValue(eventType, out var list)) list.Remove((target, method));
        }

        public static void Dispatch(object eventType, params object[] args)
        {
            if (!listeners.TryGetValue(eventType, out var list)) return;
            foreach (var (target, method) in list.ToArray())
            {
                var parameters = method.GetParameters();
                var values = new object[parameters.Length];
                for (var i = 0; i < parameters.Length; i++)
                {
                    var type = parameters[i].ParameterType;
                    values[i] = i < args.Length && (args[i] == null ? !type.IsValueType : type.IsInstanceOfType(args[i])) ? args[i]
                        : type.IsValueType ? Activator.CreateInstance(type) : null;
                }
                try { method.Invoke(target, values); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
        }
    }

    /// <summary>Marks a method of a MonoListener to be called when any of these events is dispatched.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ListenAttribute : Attribute
    {
        public readonly object[] eventTypes;
        public ListenAttribute(params object[] eventTypes) { this.eventTypes = eventTypes; }
    }

    /// <summary>Registers every [Listen] method of the object, private ones too, while it lives.</summary>
    public class MonoListener : MonoBehaviour
    {
        IEnumerable<(object eventType, MethodInfo method)> ListenMethods()
        {
            for (var type = GetType(); type != typeof(MonoListener); type = type.BaseType)
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    foreach (var attribute in method.GetCustomAttributes<ListenAttribute>())
                        foreach (var eventType in attribute.eventTypes)
                            yield return (eventType, method);
        }

        protected void Awake()
        {
            foreach (var (eventType, method) in ListenMethods()) UEvent.Listen(eventType, this, method);
        }

        protected void OnDestroy()
        {
            foreach (var (eventType, method) in ListenMethods()) UEvent.Remove(eventType, this, method);
        }
    }
}
