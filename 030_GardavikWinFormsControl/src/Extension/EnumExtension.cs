/*
 * Turns an enum value into a typed reference to the member of that name on its type. Because the
 * constraint also admits types such as int, non-enum types are rejected at run time.
 */
using System;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
	public static class EnumExtension {
		internal static CodeFieldReferenceExpression<TEnum> ToCode<TEnum>(this TEnum enumValue) where TEnum: struct, IComparable, IFormattable, IConvertible {
			if (!typeof(TEnum).IsEnum)
				throw new ArgumentOutOfRangeException("enumValue", enumValue, "The value is not an enumeration");

			return new CodeFieldReferenceExpression<TEnum>(typeof(TEnum).ToCode(), enumValue.ToString());
		}
	}
}
