namespace SYNETOR.QB.DomainModel
{
	using System;
	using System.Globalization;
	using System.Net;
	using System.Net.Sockets;
	using System.Text.RegularExpressions;
	using SYNETOR.Infrastructure.Basic;

	/// <summary>
	///     字符扩展属性类型
	/// </summary>
	public sealed class ExtCharType : IExtType, ICloneable
	{
		/// <summary>
		///     属性名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///     处理方式（值的格式）
		/// </summary>
		public ExtCharHandleMode HandleMode { get; set; }

		/// <summary>
		///     最大长度
		/// </summary>
		public int? MaxLength { get; set; }

		/// <summary>
		///     最小长度
		/// </summary>
		public int? MinLength { get; set; }

		/// <summary>
		///     值须匹配的正则表达式
		/// </summary>
		public string Regx { get; set; }

		public ExtCharType()
			: this(null)
		{
		}

		/// <summary>
		///     构造方法
		/// </summary>
		/// <param name="name"> 属性名称</param>
		public ExtCharType(string name)
		{
			Name = name;
		}

		public string Type
		{
			get { return "字符"; }
		}

		public string GetPrompt()
		{
			string prompt = HandleMode == ExtCharHandleMode.Noting ? string.Empty : HandleMode.GetDescription();
			if (MaxLength.HasValue && MinLength.HasValue)
			{
				prompt += (prompt.Length > 0 ? ";" : string.Empty) + "长度" + MinLength.Value + "~" + MaxLength.Value;
			}
			else if (MaxLength.HasValue)
			{
				prompt += (prompt.Length > 0 ? ";" : string.Empty) + "最大长度" + MaxLength.Value;
			}
			else if (MinLength.HasValue)
			{
				prompt += (prompt.Length > 0 ? ";" : string.Empty) + "最小长度" + MinLength.Value;
			}
			return prompt;
		}

		/// <summary>
		///     功能扩展属性值的字符串压缩形式
		/// </summary>
		public string CompressValueToString(ExtCharValue value)
		{
			return IsValueEmpty(value) ? string.Empty : value.InnerValue;
		}

		public ExtCharValue CreateEmptyValue()
		{
			return new ExtCharValue();
		}

		public bool IsValueEmpty(ExtCharValue value)
		{
			return value == null || string.IsNullOrEmpty(value.InnerValue);
		}

		public bool TryGenerateValueFromCompressString(string valueCompressString, out ExtCharValue value)
		{
			value = null;
			if (valueCompressString == null)
				return false;

			value = new ExtCharValue { InnerValue = valueCompressString };
			return true;
		}

		/// <summary>
		///     校验属性值：长度范围；非空值还须符合处理方式的格式和正则表达式
		/// </summary>
		public bool VerifyValue(ExtCharValue value, out string verifyMsg)
		{
			verifyMsg = string.Empty;
			var str = CompressValueToString(value);
			if (MinLength.HasValue && str.Length < MinLength.Value)
			{
				verifyMsg = string.Format("错误:属性值长度低于最小长度:{0}。", MinLength.Value);
				return false;
			}
			if (MaxLength.HasValue && str.Length > MaxLength.Value)
			{
				verifyMsg = string.Format("错误:属性值长度超出最大长度:{0}。", MaxLength.Value);
				return false;
			}
			if (str.Length == 0)
				return true;

			if (!IsHandleModeFormat(str))
			{
				verifyMsg = string.Format("错误:属性值不是有效的{0}。", HandleMode.GetDescription());
				return false;
			}
			if (!string.IsNullOrEmpty(Regx) && !Regex.IsMatch(str, Regx))
			{
				verifyMsg = "错误:属性值不符合规定的格式。";
				return false;
			}
			return true;
		}

		private bool IsHandleModeFormat(string str)
		{
			DateTime dt;
			IPAddress ip;
			switch (HandleMode)
			{
				case ExtCharHandleMode.DateTime:
					return DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
				case ExtCharHandleMode.Date:
					return DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) && dt.TimeOfDay == TimeSpan.Zero;
				case ExtCharHandleMode.Time:
					return DateTime.TryParseExact(str, new[] { "H:m", "H:m:s" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
				case ExtCharHandleMode.IPV4:
					return IPAddress.TryParse(str, out ip) && ip.AddressFamily == AddressFamily.InterNetwork && str.Split('.').Length == 4;
				case ExtCharHandleMode.IPV6:
					return IPAddress.TryParse(str, out ip) && ip.AddressFamily == AddressFamily.InterNetworkV6;
				default:
					return true;
			}
		}

		public object Clone()
		{
			return new ExtCharType(Name)
			{
				HandleMode = HandleMode,
				MaxLength = MaxLength,
				MinLength = MinLength,
				Regx = Regx
			};
		}

		public bool VerifyString(string str, out string verifyMsg)
		{
			verifyMsg = string.Empty;
			ExtCharValue val;
			if (!TryGenerateValueFromCompressString(str, out val))
			{
				verifyMsg = "无法识别的字符格式";
				return false;
			}
			return VerifyValue(val, out verifyMsg);
		}

		public IExtValue ParseValueFromString(string str, bool verify = false)
		{
			ExtCharValue val;
			bool succ = TryGenerateValueFromCompressString(str, out val);
			if (succ && verify)
			{
				string verifyMsg;
				if (!VerifyValue(val, out verifyMsg))
				{
					val = null;
				}
			}
			return val;
		}
	}
}
