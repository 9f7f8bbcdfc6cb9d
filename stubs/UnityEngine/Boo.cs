// Stand-in for the Boo.Lang and UnityScript.Lang runtimes that Unity 4 ships, which the decompiled scripts name.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
        public static object Coerce(object value, Type toType) { return toType == typeof(string) ? Convert.ToString(value) : value; }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return Equals(lhs, rhs);
        }
    }
}

namespace Boo.Lang { internal static class Builtins { } }
namespace UnityScript.Lang { internal static class UnityBuiltins { } }
