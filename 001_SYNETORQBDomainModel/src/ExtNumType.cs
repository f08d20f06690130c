/*
 * Defines the rules for numeric extended attributes: optional minimum and maximum bounds, an
 * optional list of allowed numbers, and whether the bounds themselves are allowed. It converts
 * ExtNumValue objects to and from their compressed string form, where the empty string stands for
 * an empty value. VerifyString and ParseValueFromString first parse with
 * TryGenerateValueFromCompressString and then check the result with VerifyValue. ExtNum passes its
 * value to these methods instead of checking it itself.
 */
namespace SYNETOR.QB.DomainModel
{
	using System;
	using System.Globalization;
	using System.Linq;

	/// <summary>
	///     数值扩展属性类型
	/// </summary>
	public sealed class ExtNumType : IExtType, ICloneable
	{
		/// <summary>
		///     属性名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///     最大值
		/// </summary>
		public double? MaxValue { get; set; }

		/// <summary>
		///     最小值
		/// </summary>
		public double? MinValue { get; set; }

		/// <summary>
		///     是否允许最大值和最小值边界
		/// </summary>
		public bool AllowBoundary { get; set; }

		/// <summary>
		///     数值参照
		/// </summary>
		public double[] NumRef { get; set; }

		#region Constructor

		public ExtNumType()
			: this(null)
		{
		}

		/// <summary>
		///     构造方法
		/// </summary>
		/// <param name="name"> 属性名称</param>
		public ExtNumType(string name)
		{
			Name = name;
			// Bounds are inclusive by default, so a value equal to MinValue or MaxValue passes
			// VerifyValue until this is set to false.
			AllowBoundary = true;
		}

		#endregion
		public string Type
		{
			get
			{
				return "数值";
			}
		}
		public string GetPrompt()
		{
			string extStr = string.Empty;

			// With MinValue 1 and MaxValue 10 the prompt is the range text "范围1~10". With only one
			// bound set, only that bound is shown. With neither set, the prompt is an empty
			// string.
			if (MaxValue != null && MinValue != null)
			{
				extStr += string.Format("{0}范围{1}~{2}", extStr.Length > 0 ? ";" : string.Empty, MinValue.Value, MaxValue.Value);
			}
			else
			{
				if (MaxValue != null)
				{
					extStr += string.Format("{0}最大值{1}", extStr.Length > 0 ? ";" : string.Empty, MaxValue.Value);
				}
				else if (MinValue != null)
				{
					extStr += string.Format("{0}最小值{1}", extStr.Length > 0 ? ";" : string.Empty, MinValue.Value);
				}
			}
			return extStr;
		}
		/// <summary>
		///     功能扩展属性值的字符串压缩形式
		/// </summary>
		public string CompressValueToString(ExtNumValue value)
		{
			if (IsValueEmpty(value))
				return string.Empty;
			// Writes the number in the current culture's format, while parsing below reads it with
			// the invariant culture.
			return value.InnerValue.Value.ToString();
		}

		/// <summary>
		///     生成/得到一个空值对象
		/// </summary>
		/// <returns>空属性值</returns>
		public ExtNumValue CreateEmptyValue()
		{
			return new ExtNumValue();
		}

		/// <summary>
		///     扩展属性是否是空值
		/// </summary>
		/// <param name="value">扩展属性值</param>
		/// <returns>如果是返回false,否则返回true</returns>
		public bool IsValueEmpty(ExtNumValue value)
		{
			if (value == null)
				return true;
			return value.InnerValue == null;
		}

		/// <summary>
		///     尝试识别压缩字符生成扩展值对象
		/// </summary>
		/// <param name="valueCompressString">属性值压缩字符</param>
		/// <param name="value">生成的扩展属性值</param>
		/// <returns>失败返回null</returns>
		public bool TryGenerateValueFromCompressString(string valueCompressString, out ExtNumValue value)
		{
			double? num = null;
			value = null;
			// Null counts as a parse failure, but "" is a successful parse into an empty value.
			if (valueCompressString == null)
				return false;

			if (valueCompressString.Length == 0)
			{
				value = CreateEmptyValue();
				return true;
			}
			// Commas become dots before parsing, so "3,5" reads as 3.5. Text that is not a number
			// throws here, and the catch returns false with value left null.
			try
			{
				// 支持?.? 格式
				num = Convert.ToDouble(valueCompressString.Replace(",", "."),
					CultureInfo.InvariantCulture);
			}
			catch (System.Exception)
			{
				return false;
			}

			value = new ExtNumValue
					 {
						 InnerValue = num
					 };
			return true;
		}

		/// <summary>
		///     校验属性值是否有效
		/// </summary>
		/// <param name="value">属性值</param>
		/// <param name="verifyMsg">不合法的提示信息</param>
		/// <returns>如果校验通过返回true,否则返回false</returns>
		public bool VerifyValue(ExtNumValue value, out string verifyMsg)
		{
			verifyMsg = string.Empty;
			// check num is fit the num reference
			if (NumRef != null && NumRef.Length > 0)
			{
				// When a reference list is set, an empty value fails, and a non-empty value must
				// equal one of the listed numbers exactly.
				if (IsValueEmpty(value) || !NumRef.Contains(value.InnerValue.Value))
				{
					verifyMsg = string.Format("错误:属性值不在参照之中。");
					return false;
				}
			}

			if (MinValue != null)
			{
				// Nullable.Compare puts an empty value below any number, so an empty value always
				// fails a set minimum. With AllowBoundary false the threshold is 1, which rejects
				// equality: value 5 against MinValue 5 compares to 0, and 0 < 1 fails.
				var compareRespond = AllowBoundary ? 0 : 1;
				if (CompareTwoValue(value, new ExtNumValue { InnerValue = MinValue }) < compareRespond)
				{
					verifyMsg = "错误:不能小于" + (AllowBoundary ? string.Empty : "或等于") + "最小值。";
					return false;
				}
			}

			if (MaxValue != null)
			{
				// An empty value compares below MaxValue and passes this check. With AllowBoundary
				// false, value 10 against MaxValue 10 compares to 0, and 0 > -1 fails.
				var compareRespond = AllowBoundary ? 0 : -1;

				if (CompareTwoValue(value, new ExtNumValue { InnerValue = MaxValue }) > compareRespond)
				{
					verifyMsg = "错误:不能大于" + (AllowBoundary ? string.Empty : "或等于") + "最大值。";
					return false;
				}
			}
			return true;
		}

		/// <summary>
		///     深度复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// NumRef is copied into a new array so that the clone's reference list can be changed
			// separately.
			return new ExtNumType(Name)
					 {
						 MinValue = MinValue,
						 MaxValue = MaxValue,
						 AllowBoundary = AllowBoundary,
						 NumRef = NumRef == null ? null : NumRef.ToArray()
					 };
		}

		/// <summary>
		/// 比较两个值：返回0表示相等，大于0表示第一个值大于第二个值，小于0表示第一个值小于第二个值
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public int CompareTwoValue(ExtNumValue v1, ExtNumValue v2)
		{
			// An empty side becomes null, which Nullable.Compare orders below every number. Two
			// empty values compare equal.
			double? val1 = IsValueEmpty(v1) ? (double?)null : v1.InnerValue;
			double? val2 = IsValueEmpty(v2) ? (double?)null : v2.InnerValue;

			return Nullable.Compare(val1, val2);
		}

		/// <summary>
		///     由字符串尝试解析并校验生成值对象
		/// </summary>
		/// <param name="str">字符串.</param>
		/// <param name="verifyMsg">不合法的提示信息</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool VerifyString(string str, out string verifyMsg)
		{
			verifyMsg = string.Empty;
			ExtNumValue val = null;
			if (!TryGenerateValueFromCompressString(str, out val))
			{
				verifyMsg = "无法识别的字符格式";
				return false;
			}

			return VerifyValue(val, out verifyMsg);
		}

		/// <summary>
		///     从字符串解析一个值对象
		/// </summary>
		/// <param name="str">解析的字符str</param>
		/// <param name="verify">是否校验，默认不校验</param>
		/// <returns>解析的值对象</returns>
		public IExtValue ParseValueFromString(string str, bool verify = false)
		{
			ExtNumValue val = null;
			bool succ = TryGenerateValueFromCompressString(str, out val);
			// When verify is true, a value that parses but fails VerifyValue is returned as null,
			// the same as a parse failure, and the message is dropped.
			if (succ && verify)
			{
				string verifyMsg = null;
				if (!VerifyValue(val, out verifyMsg))
				{
					val = null;
				}
			}
			return val;
		}
	}
}
