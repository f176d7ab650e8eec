// A stand-in for the one member of Boo's runtime (Boo.Lang) that the scripts call; Boo.Lang is
// not served by NuGet.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's ==: numbers compare by value whatever their types, other values by Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
				return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		static bool IsNumber(object o)
		{
			return o is sbyte || o is byte || o is short || o is ushort || o is int || o is uint || o is long || o is ulong || o is float || o is double || o is decimal;
		}
	}
}
