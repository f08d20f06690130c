using System.Collections.Generic;
using System.Threading;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.Ext
{
	/// <summary>
	/// 操作题评分工具（扩展）：评分时同时给出各评分组、评分点的结果
	/// </summary>
	public interface IFileOperationMarkTool : Interface.IFileOperationMarkTool
	{
		/// <summary>
		/// 题目评分
		/// </summary>
		/// <param name="replyPath">题目重放目录</param>
		/// <param name="option">题目评分选项</param>
		/// <param name="progress">进度汇报</param>
		/// <param name="cts">取消</param>
		/// <param name="markResult">各评分组、评分点的结果</param>
		/// <returns>题目评分结果</returns>
		FileOperationMarkResult Mark(string replyPath, FileOperationMarkOption option, System.IProgress<string> progress, CancellationTokenSource cts, out List<ScoringPointGroupResult> markResult);
	}
}
