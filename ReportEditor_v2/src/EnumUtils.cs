/*
 * Turns an enum value into display text: the DescriptionAttribute text on the value's field when
 * there is one, otherwise the value's own name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ReportEditor_v2
{
    public static class EnumUtils
    {
        /// <summary>Русский <see cref="DescriptionAttribute"/> у значения перечисления или имя значения.</summary>
        public static string GetDescription(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            // A value outside the declared members formats as its digits, e.g. "99", finds no
            // field and comes back as "99".
            if (fi == null)
                return value.ToString();
            var attribute = Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
