/*
 * Extension method that returns an enum value's DescriptionAttribute text, or the value's ToString
 * name when it has none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace LormeVan.BusinesLogic
{
    public static class MethodsEnum
    {
        public static string GetDescription(this Enum enumElement)
        {
            Type type = enumElement.GetType();

            // Combined flag values or undefined numbers format as text like "A, B" or "5", which
            // match no member, so they fall through to the ToString result.
            MemberInfo[] memInfo = type.GetMember(enumElement.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return enumElement.ToString();
        }
    }
}
