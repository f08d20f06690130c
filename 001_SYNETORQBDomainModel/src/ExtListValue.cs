/*
 * Holds an extended attribute value made of several text lines, kept as a list of strings. Its
 * text form joins the lines with line feeds.
 */
namespace SYNETOR.QB.DomainModel
{
	using System.Collections.Generic;
	using System.Linq;

	#region 列表扩展属性
	/// <summary>
	///     多行文本扩展属性
	/// </summary>
	public sealed class ExtListValue : IExtValue
	{
		public ExtListValue()
		{
			InnerValue = new List<string>();
		}

		/// <summary>
		///     内部值
		/// </summary>
		public IList<string> InnerValue { get; set; }

		#region Implementation of IExtValue

		/// <summary>
		///     深度复制一个实例
		/// </summary>
		/// <returns>返回一个对象的实例</returns>
		public ExtListValue Clone()
		{
			// The copy gets its own list, so adding or removing lines on either object leaves the
			// other unchanged.
			var result = new ExtListValue();
			foreach (var avo in InnerValue)
				result.InnerValue.Add(avo);
			return result;
		}

		public override string ToString()
		{
			// A null or empty list gives an empty string. For example, ["a","b"] gives "a\nb".
			if (InnerValue != null && InnerValue.Count > 0)
				return string.Join("\n", InnerValue);
			return string.Empty;
		}

		#endregion
	}
	#endregion
}
