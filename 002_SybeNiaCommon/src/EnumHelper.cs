/*
 * Maps an enum value to the member of another enum type that has the same name.
 */
using System;

namespace SybeNia.Common
{
	public static class EnumHelper
	{
		public static T2 ConvertEnumToEnum<T1, T2>(this T1 value)
		{
			string key = Enum.GetName(typeof(T1), value);
			return (T2)Enum.Parse(typeof(T2), key);
		}
	}
}
