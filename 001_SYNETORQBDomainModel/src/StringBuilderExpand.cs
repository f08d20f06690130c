/*
 * Extension methods that append a directory name followed by a backslash and return the builder
 * for chaining; an enum value is appended by its ToString name, so Foo gives "Foo\".
 */
using System;
using System.Linq;
using System.Text;

namespace SYNETOR.QB.DomainModel
{
	/// <summary>
	/// StringBulder的扩展方法
	/// </summary>
	internal static class StringBuilderExpand
	{
		/// <summary>
		/// 添加目录
		/// </summary>
		public static StringBuilder AppendDir(this StringBuilder sb, string dir)
		{
			return sb.Append(dir).Append(@"\");
		}

		public static StringBuilder AppendDir(this StringBuilder sb, Enum value)
		{
			return AppendDir(sb, value.ToString());
		}
	}
}
