/*
 * The text of an enum member's [Description] attribute, or the member's name when it has none.
 */
using System;
using System.ComponentModel;

namespace SYNETOR.Infrastructure.Basic
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            if (field == null)
            {
                return name;
            }
            var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr == null ? name : attr.Description;
        }
    }
}
