/*
 * Finds the single scoring resource file at the top level of a directory, matching *.ini for
 * Photoshop items and *.xml for every other type. It throws IllegalMarkParamException with an
 * empty code when the directory is missing or the match count is not exactly one.
 */
using System.IO;
using System.Linq;

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData
{
	/// <summary>
	/// 评分文件帮助类，用于获取评分文件
	/// </summary>
	public class ScoringXmlFileUtils
	{
		/// <summary>
		/// 获取评分的xml文件
		/// </summary>
		/// <param name="directory">评分的xml文件所在的目录</param>
		/// <param name="fileOperationType">题型类型</param>
		/// <returns>评分资源文件</returns>
		public static string GetScoringXml(string directory, FileOperationType fileOperationType)
		{
			#region 异常检查
			if (!Directory.Exists(directory))
			{
				throw new IllegalMarkParamException("", "评分资源路径不存在！");
			}
			#endregion

			// 寻找评分文件
			string pattern = "*.xml";
			if (fileOperationType == FileOperationType.Photoshop)
			{
				pattern = "*.ini";
			}
			// Subdirectories are not searched, so a matching file one level down is not counted.
			string[] scoringXmlFiles = Directory.GetFiles(directory, pattern, SearchOption.TopDirectoryOnly);
			if (!scoringXmlFiles.Any())
			{
				throw new IllegalMarkParamException("", "未找到评分文件！");
			}
			else if (scoringXmlFiles.Length > 1)
			{
				throw new IllegalMarkParamException("", "评分资源路径下有多个评分文件资源，不能确定合适的文件！");
			}

			return scoringXmlFiles[0];
		}
	}
}
