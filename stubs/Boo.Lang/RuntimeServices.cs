// Stand-in for UnityScript's runtime (not its code): the two helpers that the compiled scripts call.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript's string + anything: joins the two as text.</summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }

        /// <summary>Converts a value to the given type, as an `as` cast after it expects.</summary>
        public static object Coerce(object value, Type toType)
        {
            return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
        }
    }
}
