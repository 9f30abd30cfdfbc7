// Replacement for Boo's runtime library (Boo.Lang.Runtime), which no package serves: only the
// late-bound operators that the scripts converted from UnityScript call, written from those calls.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>The string joined with the value's text.</summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
        }

        /// <summary>The value when it already is of the type, else the value converted to it.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value))
            {
                return value;
            }
            return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }

        /// <summary>Numbers and booleans compare by value, so true equals 1; anything else by Equals.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (IsNumeric(lhs) && IsNumeric(rhs))
            {
                return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
            }
            return Equals(lhs, rhs);
        }

        static bool IsNumeric(object value)
        {
            return value is bool || (value is IConvertible && value.GetType().IsPrimitive && !(value is char));
        }
    }
}
