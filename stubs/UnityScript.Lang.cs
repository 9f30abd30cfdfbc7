// Replacement for UnityScript's runtime library (UnityScript.Lang), which no package serves: the
// late-bound call and the string length that the converted scripts use.
using System;
using System.Reflection;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        /// <summary>
        /// Calls the named method with the arguments by reflection: a static one when the target is
        /// a Type, else one of the target's own.
        /// </summary>
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            const BindingFlags flags = BindingFlags.InvokeMethod | BindingFlags.Public;
            if (target is Type type)
            {
                return type.InvokeMember(name, flags | BindingFlags.Static, null, null, args);
            }
            return target.GetType().InvokeMember(name, flags | BindingFlags.Instance, null, target, args);
        }
    }

    public static class Extensions
    {
        public static int get_length(string value)
        {
            return value.Length;
        }
    }
}
