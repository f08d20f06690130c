/*
 * Score feedback with a mark description and a return code, plus static helpers that hide and
 * combine them. Scores become integers with Precision decimals and are XOR-masked with a hash of
 * the joined keys. Descriptions go through AES with a 16-character key built from the same keys.
 * Add and Max merge several feedbacks and are also exposed as delegates.
 */
using SYNETOR.Infrastructure.EncriptAndCompress;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SYNETOR.QB.DomainModel
{
	/// <summary>
	/// 分数反馈
	/// </summary>
	public class ScoreFeedBack:IFeedBack
	{
		public const int Precision = 3;

		public const float DefaultScore = 0f;

		public float Score
		{
			get; set;
		}

		public string MarkDescription
		{
			get; set;
		}

		/// <summary>
		/// 核查返回代码
		/// </summary>
		public string MarkReturnCode { get; set; }

		/// <summary>
		/// 获取以字符串方式表达的得分
		/// </summary>
		[JsonIgnore]
		public string ScoreString
		{
			get { return Score.ToString("f" + Precision); }
		}

		/// <summary>
		/// Scales by 10^Precision and rounds to an int (2.5 → 2500), then XORs it with the first
		/// four bytes of the SHA-1 hash of the keys and with a fixed mask. The keys are joined with
		/// no separator, so ("ab","c") and ("a","bc") give the same result.
		/// </summary>
		public static int EncryptScore(float score, params string[] keys)
		{
			//编码
			var code = Convert.ToInt32((score * Math.Pow(10, Precision)));

			SHA1 sha = new SHA1CryptoServiceProvider();
			var keyBuilder = new StringBuilder();

			foreach (var key in keys)
			{
				keyBuilder.Append(key);
			}

			var hashCode = sha.ComputeHash(Encoding.UTF8.GetBytes(keyBuilder.ToString()));

			return code ^ BitConverter.ToInt32(hashCode, 0) ^ BitConverter.ToInt32(new byte[] { 255, 255, 255, 255 }, 0);
		}

		/// <summary>
		/// Applies the same two masks, and XOR is its own inverse, so with the same keys this
		/// undoes EncryptScore: 2.5 comes back as 2500.
		/// </summary>
		public static int DecryptIntScore(int score, params string[] keys)
		{
			SHA1 sha = new SHA1CryptoServiceProvider();
			var keyBuilder = new StringBuilder();

			foreach (var key in keys)
			{
				keyBuilder.Append(key);
			}

			var hashCode = sha.ComputeHash(Encoding.UTF8.GetBytes(keyBuilder.ToString()));

			return score ^ BitConverter.ToInt32(hashCode, 0) ^ BitConverter.ToInt32(new byte[] { 255, 255, 255, 255 }, 0);

		}

		/// <summary>
		/// Divides the restored integer by 10^Precision, e.g. 2500 → 2.5.
		/// </summary>
		public static float DecryptScore(int score, params string[] keys)
		{
			return (float)(DecryptIntScore(score, keys) / (Math.Pow(10, Precision)));
		}

		/// <summary>
		/// The joined keys are space-padded and cut to 16 characters, e.g. "abc" + "12" becomes
		/// "abc12" plus 11 spaces; decryption needs the same keys.
		/// </summary>
		public static string EncryptMarkDescription(string text, params string[] keys)
		{
			var keyBuilder = new StringBuilder();

			foreach (var key in keys)
			{
				keyBuilder.Append(key);
			}

			return AES.AESEncrypt(text, keyBuilder.ToString().PadRight(16).Substring(0, 16));
		}

		public static string DecryptMarkDescription(string ciphertext, params string[] keys)
		{
			var keyBuilder = new StringBuilder();

			foreach (var key in keys)
			{
				keyBuilder.Append(key);
			}
			return AES.AESDecrypt(ciphertext, keyBuilder.ToString().PadRight(16).Substring(0, 16));
		}

		/// <summary>
		/// 获取得分“加”函数
		/// </summary>
		[JsonIgnore]
		public Add GetAddMethod
		{
			get { return Add; }
		}

		/// <summary>
		/// The first non-null feedback is copied into a new result. Each later one adds its score
		/// and appends its non-blank description and return code, each followed by a newline. The
		/// result is null when no item is non-null.
		/// </summary>
		public static IFeedBack Add(params IFeedBack[] scoreFeedBacks)
		{
			ScoreFeedBack result = null;

			foreach (IFeedBack item in scoreFeedBacks)
			{
				if (item != null)
				{
					if (result == null)
					{
						result = new ScoreFeedBack
						{
							Score = (item as ScoreFeedBack).Score,
							MarkDescription = (item as ScoreFeedBack).MarkDescription,
							MarkReturnCode = (item as ScoreFeedBack).MarkReturnCode
						};
					}
					else
					{
						result.Score = result.Score + (item as ScoreFeedBack).Score;

						if (!string.IsNullOrWhiteSpace(item.MarkDescription))
							result.MarkDescription = result.MarkDescription + item.MarkDescription + Environment.NewLine;
						if (!string.IsNullOrWhiteSpace((item as ScoreFeedBack).MarkReturnCode))
							result.MarkReturnCode = result.MarkReturnCode + (item as ScoreFeedBack).MarkReturnCode + Environment.NewLine;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// 获取得分“取最大”函数
		/// </summary>
		[JsonIgnore]
		public Max GetMaxMethod
		{
			get { return Max; }
		}

		/// <summary>
		/// Starts from a copy of the first non-null feedback and replaces it with any later item
		/// whose score is strictly higher. For scores 2, 5, 5 the first 5 is kept, and it is the
		/// input instance itself; input with no non-null item gives null.
		/// </summary>
		public static IFeedBack Max(params IFeedBack[] scoreFeedBacks)
		{
			ScoreFeedBack result = null;

			foreach (var item in scoreFeedBacks)
			{
				if (item != null)
				{
					if (result == null)
					{
						result = new ScoreFeedBack
						{
							Score = (item as ScoreFeedBack).Score,
							MarkDescription = (item as ScoreFeedBack).MarkDescription,
							MarkReturnCode = (item as ScoreFeedBack).MarkReturnCode
						};
					}
					else
					{
						if (result.Score < (item as ScoreFeedBack).Score)
						{
							result = item as ScoreFeedBack;
						}
					}
				}

			}

			return result;
		}
	}
}
