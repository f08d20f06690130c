namespace WELSAVIO.Business
{
    /// <summary>
    /// 工具栏按钮
    /// </summary>
    public enum AppBarButtonEnum
    {
        Help,
        ExpandOrShrink,
        ShowOrHidAnswerPanel,
        ReplyProgress,
        SubmitPaper,
        SubmitChoice,
        SubmitHomework,
        ReQuestion,
        ExitChoiceExplanation,
        ExitExplanation
    }
}
