/*
 * Converts a completion-state determination into a scoring determination, copying each entry's
 * path and file-or-directory type in order.
 */
namespace SYNETOR.QB.FileOperationItem.Mark.Interface.AnswerState
{
	/// <summary>
	/// 状态判别根据转换为评分转换器
	/// </summary>
	public class ScoringStateConvertor
	{
		/// <summary>
		/// 判定题目答题完成信息转换为
		/// </summary>
		/// <param name="state">题目答题完成判定信息</param>
		/// <returns>题目评分信息</returns>
		public static WELSAVIO12MKAnswerScoringDetermine ConvertStateToScoringDetermine(WELSAVIO12MKAnswerStateDetermine state)
		{
			WELSAVIO12MKAnswerScoringDetermine result = new WELSAVIO12MKAnswerScoringDetermine();
			if (state == null)
			{
				// Null input gives an empty result, not null.
				return result;
			}
			foreach (WELSAVIO12MKAnswerStateDetermine.Entry curEntry in state.Entries)
			{
				// The type crosses as its integer, File 1 or Directory 2, which AddEntry casts to
				// the scoring enum.
				result.AddEntry(curEntry.Value, WELSAVIO12MKAnswerStateDetermine.ConvertToInteger_EntryValueType(curEntry.ValueType));
			}
			return result;
		}
	}
}
