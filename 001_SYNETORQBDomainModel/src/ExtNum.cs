namespace SYNETOR.QB.DomainModel
{
	using System;

	/// <summary>
	///     数值扩展属性
	/// </summary>
	public sealed class ExtNum : IExt
	{
		private ExtNumValue value;

		/// <summary>
		///     扩展属性类型
		/// </summary>
		public ExtNumType Type { get; private set; }

		#region Constructor

		/// <summary>
		///     构造方法
		/// </summary>
		/// <param name="type">扩展属性类型</param>
		/// <param name="value">扩展属性值</param>
		public ExtNum(ExtNumType type, ExtNumValue value = null)
		{
			Type = type;

			if (value == null)
				value = Type.CreateEmptyValue();
			SetValue(value);
		}

		/// <summary>
		///     构造方法
		/// </summary>
		/// <param name="type">扩展属性类型</param>
		/// <param name="num">数值</param>
		public ExtNum(ExtNumType type, double num)
		{
			Type = type;

			SetValue(num);
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		///     应用扩展属性类型
		/// </summary>
		/// <param name="type"></param>
		public void ApplyType(ExtNumType type)
		{
			Type = type;
		}

		/// <summary>
		///     设置扩展属性值
		/// </summary>
		/// <param name="value">值对象</param>
		public void SetValue(ExtNumValue value)
		{
			this.value = value;
		}

		/// <summary>
		///     设置扩展属性值
		/// </summary>
		/// <param name="num">数值</param>
		public void SetValue(double? num)
		{
			if (value == null)
				value = new ExtNumValue();
			value.InnerValue = num;

			SetValue(value);
		}

		/// <summary>
		///     清除属性值
		/// </summary>
		public void CleanValue()
		{
			SetValue(Type.CreateEmptyValue());
		}

		/// <summary>
		///     功能扩展属性值的字符串压缩形式
		/// </summary>
		/// <returns>返回字符串形式的压缩值</returns>
		public string TakeValueAsString()
		{
			return Type.CompressValueToString(value);
		}

		/// <summary>
		///     获取扩展值
		/// </summary>
		/// <returns></returns>
		public double? GetInnerValue()
		{
			if (!HasValue)
				return null;
			return value.InnerValue;
		}

		/// <summary>
		///     校验属性值是否合法
		/// </summary>
		/// <param name="verifyMsg">
		///     校验失败的提示信息
		/// </param>
		/// <returns></returns>
		public bool VerifyValue(out string verifyMsg)
		{
			return Type.VerifyValue(value, out verifyMsg);
		}

		/// <summary>
		///     尝试设置扩展属性的值
		/// </summary>
		/// <param name="str">字符形式的值表达</param>
		/// <returns></returns>
		public bool TrySetValue(string str)
		{
			ExtNumValue val = null;
			if (Type.TryGenerateValueFromCompressString(str, out val))
			{
				SetValue(val);
				return true;
			}

			return false;
		}

		/// <summary>
		///     属性名称
		/// </summary>
		/// <returns></returns>
		public string GetTypeName()
		{
			return Type.Name;
		}

		/// <summary>
		///     属性的类型提示
		/// </summary>
		/// <returns></returns>
		public string GetTypePrompt()
		{
			return Type.GetPrompt();
		}

		/// <summary>
		///     深度复制当前 System.Object
		/// </summary>
		/// <returns></returns>
		public IExt Clone()
		{
			return new ExtNum(Type.Clone() as ExtNumType, value == null ? null : value.Clone());
		}

		/// <summary>
		///     返回扩展属性类型实例
		/// </summary>
		/// <returns></returns>
		public IExtType GetExtType()
		{
			return Type;
		}

		#endregion

		#region Properties

		/// <summary>
		///     是否有属性值
		/// </summary>
		public bool HasValue
		{
			get { return !Type.IsValueEmpty(value); }
		}
		#endregion
	}
}
