// A plain stand-in for the Boo runtime's RuntimeServices, which neither NuGet nor Debian serves:
// the members that the scripts call, doing the real comparison and conversion.
using System;

namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
	public static bool EqualityOperator(object lhs, object rhs)
	{
		return Equals(lhs, rhs);
	}

	public static object Coerce(object value, Type toType)
	{
		return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
	}
}
