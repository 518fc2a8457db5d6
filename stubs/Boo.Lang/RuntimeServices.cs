// Stand-in for Boo's runtime services (Boo.Lang is not served by the package registry): the
// members that the converted UnityScript files call, written from what their callers need.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's ==: numbers compare by value whatever their boxed type, other values by Equals.</summary>
		public static bool EqualityOperator(object left, object right)
		{
			if (left == null || right == null) return left == right;
			if (IsNumber(left) && IsNumber(right)) return Convert.ToDouble(left) == Convert.ToDouble(right);
			return left.Equals(right);
		}

		public static float UnboxSingle(object value) => Convert.ToSingle(value);

		/// <summary>Boo's + where a string is one side: the other side is turned to text and joined.</summary>
		public static string op_Addition(string left, object right) => left + right;
		public static string op_Addition(string left, string right) => left + right;

		static bool IsNumber(object o) => o is int || o is float || o is double || o is long || o is short || o is byte || o is decimal;
	}
}
