namespace WELSAVIO.Business.Engine
{
    /// <summary>
    /// 答题引擎类型（页面以名称传入）
    /// </summary>
    public enum ExerciseType
    {
        Exercise,
        RealExam,
        ExamPoint,
        ExamPredication,
        Homework,
        HomeworkExplanation,
        Preview,
        Explanation
    }
}
