/*
 * Wraps one optional double for a numeric extended attribute. A null InnerValue means the
 * attribute is empty, which is what ExtNumType.IsValueEmpty tests.
 */
namespace SYNETOR.QB.DomainModel
{
	/// <summary>
	///     数值扩展属性值
	/// </summary>
	public sealed class ExtNumValue : IExtValue
	{
		#region Implementation of IExtValue

		/// <summary>
		/// 内部数值,如果为null属性为空
		/// </summary>
		public double? InnerValue { get; set; }

		/// <summary>
		///     深度复制一个实例
		/// </summary>
		/// <returns>返回一个对象的实例</returns>
		public ExtNumValue Clone()
		{
			return new ExtNumValue { InnerValue = InnerValue };
		}

		/// <summary>
		/// An empty value gives ""; otherwise the double is formatted in the current culture.
		/// </summary>
		public override string ToString()
		{
			if (InnerValue != null)
				return InnerValue.ToString();
			return string.Empty;
		}

		#endregion
	}
}
