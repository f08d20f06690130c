using System.Collections.Generic;
using System.Threading;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace SYNETOR.QB.FileOperationItem.Mark.Interface
{
	/// <summary>
	/// 操作题评分工具
	/// </summary>
	public interface IFileOperationMarkTool
	{
		/// <summary>
		/// 题目评分
		/// </summary>
		/// <param name="replyPath">题目重放目录</param>
		/// <param name="option">题目评分选项</param>
		/// <param name="progress">进度汇报</param>
		/// <param name="cts">取消</param>
		/// <returns>题目评分结果</returns>
		FileOperationMarkResult Mark(string replyPath, FileOperationMarkOption option, System.IProgress<string> progress, CancellationTokenSource cts);

		/// <summary>
		/// 获取题目重放文件内判定题目状态的文件条目列表
		/// </summary>
		/// <returns>文件条目列表</returns>
		List<DetermineFileEntry> GetReplyStateDetermineFiles();
		
		/// <summary>
		/// 获取题目重放文件内评判题目的文件条目列表
		/// </summary>
		/// <returns>文件条目列表</returns>
		List<DetermineFileEntry> GetMarkDetermineFiles();

		/// <summary>
		/// 题库数据检查
		/// </summary>
		/// <param name="materialFile">素材文件</param>
		/// <param name="markFiles">评分文件</param>
		/// <param name="fileOperationType">题型类型</param>
		void CheckData(FileData materialFile, List<FileData> markFiles, FileOperationType fileOperationType);

		/// <summary>
		/// 获取题目满分
		/// </summary>
		/// <returns>题目满分</returns>
		double GetFullScore();
	}
}
