using System;
using System.Linq;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Entity;
using WELSAVIO.Base.Form;
using WELSAVIO.Business.ExamPoint;
using WELSAVIO.Business.Exercises;
using WELSAVIO.Business.Explanation;
using WELSAVIO.Business.Homework;
using WELSAVIO.Business.HomeworkExplanation;
using WELSAVIO.Business.Predication;
using WELSAVIO.Business.RealExam;
using WELSAVIO.Business.Teaching;

namespace WELSAVIO.Business.Engine
{
  /// <summary>
  /// 统一答题引擎操作入口
  /// </summary>
  public class EEngineWrapper
  {
    private readonly WebForm _launcher;

    public EEngineWrapper(WebForm launcher)
    {
      this._launcher = launcher;
    }

    /// <summary>
    /// 获取试卷类型
    /// </summary>
    public static ExerciseType Type { get; private set; }

    /// <summary>
    /// 维护用户答题引擎状态
    /// </summary>
    private AbstractExerciseEngine Engine
    {
      get
      {
        if (Type == ExerciseType.Exercise) return HighSpeedEngine.Instance(_launcher);
        else if (Type == ExerciseType.RealExam) return RealExamExerciseEngine.Instance(_launcher);
        else if (Type == ExerciseType.ExamPoint) return ExamPointEngine.Instance(_launcher);
        else if (Type == ExerciseType.ExamPredication) return ExamPredicationEngine.Instance(_launcher);
        else if (Type == ExerciseType.Homework) return HomeworkEngine.Instance(_launcher);
        else if (Type == ExerciseType.HomeworkExplanation) return HomeworkExplanation.HomeworkExplanation.Instance(_launcher);
        else if (Type == ExerciseType.Preview) return HomeworkPreviewEngine.Instance(_launcher);
        else if (Type == ExerciseType.Explanation) return ExplanationEngine.Instance(_launcher);
        else return null;
      }
    }

    /// <summary>
    /// 获取试卷
    /// </summary>
    public string GetPaper() => Engine.GetPaper();

    /// <summary>
    /// 获取试卷id
    /// </summary>
    public string GetPaperId() => Engine.GetPaperId();
    /// <summary>
    /// 开始一场考试
    /// </summary>
    /// <param name="typeStr">试卷类型</param>
    /// <param name="args">位置参数` args表示的是paperId` classCourseId等</param>
    public void Start(string typeStr, string args)
    {
      var result = ExerciseType.RealExam;

      if (Enum.TryParse(typeStr, true, out ExerciseType type))
      {
        result = type;
      }

      Type = result;
      Engine?.Start(args);
    }

    /// <summary>
    /// 开始一套卷子`只进行选择题的作答
    /// </summary>
    public void StartChoiceQuestion() => Engine.StartChoiceQuestion();
    /// <summary>
    /// 判断是否有作答元素
    /// </summary>
    /// <returns>true `false</returns>
    public virtual bool HasItem() => Engine.HasItem();

    /// <summary>
    /// 获取第一个作答元素
    /// </summary>
    /// <returns>FileOperationItem对象的json格式字符串</returns>
    public virtual string FirstItem() => Engine.FirstItem();

    /// <summary>
    /// 跳转下一道作答元素
    /// </summary>
    /// <returns>FileOperationItem对象的json格式字符串</returns>
    public string NextItem() => Engine.NextItem();

    /// <summary>
    /// 跳转上一道作答元素
    /// </summary>
    /// <returns>FileOperationItem对象的json格式字符串</returns>
    public string PrevItem() => Engine.PrevItem();

    /// <summary>
    /// 跳转到指定题号处
    /// </summary>
    /// <param name="seq">题号`从1开始</param>
    /// <returns>FileOperationItem对象的json格式字符串</returns>
    public string ToItem(int seq) => Engine.ToItem(seq);
    /// <summary>
    /// 是否有下一道题
    /// </summary>
    /// <returns>true or false</returns>
    public bool HasNextItem() => Engine.HasNextItem();

    /// <summary>
    /// 是否有上一道题
    /// </summary>
    /// <returns>true or false</returns>
    public bool HasPrevItem() => Engine.HasPrevItem();

    /// <summary>
    /// 听力题的设置用户行为
    /// </summary>
    /// <param name="subItemSid">itemId对象ast小题的sid</param>
    /// <param name="optionSid">用户选择的选项ID</param>
    /// <returns>用户作答是否正确</returns>
    public string SetUserActionWithActive(string subItemSid, string optionSid) =>
        Engine.SetUserActionWithActive(subItemSid, optionSid);

    /// <summary>
    /// 非听力题的设置用户行为
    /// </summary>
    /// <param name="subItemSid">itemId对象ast小题的sid</param>
    /// <param name="optionSid">用户选择的选项ID</param>
    /// <returns>用户作答是否正确</returns>
    public string SetUserAction(string partSid, string itemSid, string subItemSid, string optionSid) =>
        Engine.SetUserAction(partSid, itemSid, subItemSid, optionSid);

    /// <summary>
    /// 获取小题的答题状态
    /// </summary>
    /// <param name="itemId">item的Sid</param>
    /// <param name="subItemId">subItem的Sid</param>
    /// <returns>SubItemAnswerState枚举值</returns>
    public string GetSubItemAnswerState(string itemId, string subItemId) =>
        Engine.GetSubItemAnswerState(itemId, subItemId);

    /// <summary>
    /// 获取小题的答案
    /// </summary>
    /// <param name="itemId">item的sid</param>
    /// <param name="subItemId">subItem的sid</param>
    /// <returns>Option对象格式的json串或者是字符串</returns>
    public string GetStandardAnswer(string itemId, string subItemId) =>
        Engine.GetStandardAnswer(itemId, subItemId);

    /// <summary>
    /// 获取当前作答进度`题号/文件数量
    /// </summary>
    /// <returns>示例3/5</returns>
    public string GetAnswerProgress() => Engine.GetAnswerProgress();

    /// <summary>
    /// 非选择题的评分步骤
    /// </summary>
    /// <returns>MarkResult对象的json格式字符串</returns>
    public string MarkActivePart() => Engine.MarkActivePart(true);
    /// <summary>
    /// 非选择题的上一批次采分点,默认就是`全部`的采分点
    /// </summary>
    /// <returns>MarkResult对象的json格式字符串</returns>
    public string ActivePartPreviousMarkRecord() => Engine.ActivePartPreviousMarkRecord();

    /// <summary>
    /// 客观题的上一批次采分点,默认就是`全部`的采分点
    /// </summary>
    /// <returns>MarkResult对象的json格式字符串</returns>
    public string ActiveItemPreviousMarkRecord() => Engine.ActiveItemPreviousMarkRecord();

    /// <summary>
    /// 非选择题带文件检查的评卷方法
    /// </summary>
    /// <param name="storeInLocal">是否保存在本地</param>
    /// <returns>MarkResult对象的json格式字符串</returns>
    public string MarkActivePartWithCheck(bool storeInLocal) => Engine.MarkActivePartWithCheck(storeInLocal);

    /// <summary>
    /// 选择题带文件检查的评卷
    /// </summary>
    /// <param name="storeInLocal">是否保存到本地</param>
    /// <returns>MarkResult对象的json格式字符串</returns>
    public string MarkActiveItemWithCheck(bool storeInLocal)
    {
      var mr = Engine.MarkActiveItemWithCheck(storeInLocal);

      return mr == null ? null : JsonUtils.Serialize(mr);
    }

    /// <summary>
    /// 选择题重做
    /// </summary>
    public void ReQuestion() => Engine.ReQuestion();

    /// <summary>
    /// 选择题评卷
    /// </summary>
    public string MarkActiveItem() => Engine.MarkActiveItem();

    /// <summary>
    /// 单步评卷`包含文件检查
    /// </summary>
    /// <param name="itemId">item的Sid</param>
    /// <param name="subItemId">subItem的Sid</param>
    /// <returns>MarkResult对象的json格式字符串</returns>
    public string MarkActivePartSubItemWithCheck(string itemId, string subItemId)
    {
      var mr = Engine.MarkActivePartSubItemWithCheck(itemId, subItemId);
      return mr == null ? null : JsonUtils.Serialize(mr);
    }

    public string FindOutActiveItemPrimarySubItem()
    {
      var subItem = Engine.FindOutActiveItemPrimarySubItem();
      return subItem == null ? null : JsonUtils.Serialize(subItem);
    }

    /// <summary>
    /// 整卷评分
    /// </summary>
    /// <returns>MarkResult对象的json格式字符串</returns>
    public string MarkPaper() => Engine.MarkPaper();

    /// <summary>
    /// 获取会话id
    /// </summary>
    /// <returns>会话id</returns>
    public string GetSessionId() => Engine.GetSessionId();

    /// <summary>
    /// 客观题扫描某种类型扫描
    /// </summary>
    /// <param name="name">客观题类型</param>
    /// <returns>FileOperationItem对象的json格式字符串</returns>
    public string ActiveFileOpItems(string name) => Engine.ActiveFileOpItems(name);

    /// <summary>
    /// 客观题扫描某种类型扫描
    /// </summary>
    /// <param name="typeName">客观题类型</param>
    /// <returns>FileOperationItem对象的json格式字符串</returns>
    public string ActiveFileOpItemsByType(string typeName)
    {
      if (Enum.TryParse(typeName, out QuestionType type))
        return Engine.ActiveFileOpItemsByType(type);

      throw new Exception($@"Unknown question type {typeName}");
    }

    /// <summary>
    /// 重做
    /// </summary>
    /// <param name="itemId">itemId</param>
    public void Redo(string itemId) => Engine.Redo(itemId);

    /// <summary>
    /// 重做
    /// </summary>
    /// <param name="itemId">itemId</param>
    public void RedoSubItem(string itemId,string subItemId) => Engine.RedoSubItem(itemId,subItemId);

    /// <summary>
    /// 查找错题对象
    /// </summary>
    /// <returns>Problem对象列表json</returns>
    public string DetermineProblemList()
    {
      var problemList = Engine.DetermineProblemList();

      return problemList == null ? null : JsonUtils.Serialize(problemList);
    }

    /// <summary>
    /// 查找未评分的小题
    /// </summary>
    /// <returns>ProblemType.ItemNotMark</returns>
    public string DetermineItemNotMarkProblemList() => JsonUtils.Serialize(
        Engine.DetermineProblemList().Where(problem => problem.Type == ProblemType.ItemNotMark).ToList());

    /// <summary>
    /// 跳转下一份卷子`用于多卷子情况下
    /// </summary>
    public void NextPaper() => Engine.NextPaper();

    /// <summary>
    /// 跳转上一份卷子`用于多卷子情况下
    /// </summary>
    public void PrevPaper() => Engine.PrevPaper();

    /// <summary>
    /// 是否有下一份卷子
    /// </summary>
    /// <returns>true or false</returns>
    public bool HasNextPaper() => Engine.HasNextPaper();

    /// <summary>
    /// 是否有上一份卷子
    /// </summary>
    /// <returns>true or false</returns>
    public bool HasPrevPaper() => Engine.HasPrevPaper();

    /// <summary>
    /// 获取流程步骤的数据
    /// </summary>
    /// <returns>
    ///正常情况返回ProcessBean对象的json格式
    /// </returns>
    public string DetermineProcessList() => Engine.DetermineProcessList();

    /// <summary>
    /// 获取缺失对象的数据
    /// </summary>
    /// <returns>
    ///正常情况返回FileMissingType集合的json格式
    /// </returns>
    public string DetermineMissingFileList() => Engine.DetermineMissingFileList();

    /// <summary>
    /// 查看操作题的评分细节
    /// </summary>
    public void ViewOpScoringDetails(string data) => Engine.ViewOpScoringDetails(data);

    /// <summary>
    /// 获取实操题
    /// </summary>
    /// <returns>FileOperationItem对象的json格式</returns>
    public string GetActiveItem() => Engine.GetActiveItem();

    /// <summary>
    /// 当前作答元素是否是选择题
    /// </summary>
    /// <returns>true 是选择题`false 非选择题</returns>
    public bool ActivePartIsChoice() => Engine.ActivePartIsChoice();

    /// <summary>
    /// 当前作答元素是什么类型`实操题`选择题`
    /// </summary>
    /// <returns>QuestionType枚举值的名称</returns>
    public string ActivePartType() => Engine.ActivePartType().ToString();

    /// <summary>
    /// 获取当前所在作答元素部分
    /// </summary>
    /// <returns>Part对象的json格式</returns>
    public string GetActivePart() => Engine.GetActivePart();

    /// <summary>
    /// 激活元素类型
    /// </summary>
    /// <param name="type">类型对应的名称</param>
    public void ActivePartByType(string type) => Engine.ActivePartByType(type);
    public ulong GetRemainDurationSeconds() => Engine.GetRemainDurationSeconds();

    public ulong GetTotalDurationSeconds() => Engine.GetTotalDurationSeconds();

    /// <summary>
    /// 打开考生目录
    /// </summary>
    public void OpenKsDirectory() => Engine.OpenKsDirectory();

    /// <summary>
    /// 打开原始资源目录
    /// </summary>
    public void OpenOriginalResourceDirectory() => Engine.OpenOriginalResourceDirectory();

    /// <summary>
    /// 选择题是否完成评卷
    /// </summary>
    /// <returns>true or false</returns>
    public bool ChoiceQuestionIsCompleted() => Engine.ChoiceQuestionIsCompleted();

    public string GetLastPaperMarkRecord() => Engine.GetLastPaperMarkRecord();

    /// <summary>
    /// 是否有参数指定题型的题
    /// </summary>
    /// <returns>true 有 false 没有</returns>
    public bool HasPart(string partTypeName)
    {
      if (!Enum.TryParse(partTypeName, true, out QuestionType type)) return false;

      return Engine.HasPart(type);
    }

    /// <summary>
    /// 根据itemId 查找item
    /// </summary>
    /// <param name="itemId">itemId</param>
    /// <returns>item的json格式</returns>
    public string FindItem(string itemId)
    {
      var result = Engine.FindItem(itemId);

      return result == null ? null : JsonUtils.Serialize(result);
    }

    /// <summary>
    /// 判断用户作答是否正确
    /// </summary>
    /// <param name="itemSid">itemsid</param>
    /// <param name="optionSid">用户选择的optionsid</param>
    /// <returns>true 正确 false 错误</returns>
    public bool AnswerIsCorrect(string itemSid, string optionSid) => Engine.AnswerIsCorrect(itemSid, optionSid);

    /// <summary>
    /// 打开文本分析窗口
    /// </summary>
    /// <param name="itemId">itemId</param>
    public void OpenTextAnalyzeWindow(string itemId)
    {
      Engine.OpenTextAnalyzeWindow(itemId);
    }

    /// <summary>
    /// 打开视频分析窗口
    /// </summary>
    /// <param name="itemId">itemId</param>
    public void OpenVideoAnalyzeWindow(string itemId)
    {
      Engine.OpenVideoAnalyzeWindow(itemId);
    }

    /// <summary>
    /// 获取本次作答的文本分析url
    /// </summary>
    /// <returns>url</returns>
    public string GetTextAnalyzeUrl() => Engine.GetTextAnalyzeUrl();

    /// <summary>
    /// 获取本次作答视频分析url
    /// </summary>
    /// <returns>视频分析的url</returns>
    public string GetVideoAnalyzeUrl() => Engine.GetVideoAnalyzeUrl();

    public string GetKsDirectory() => Engine.GetKsDirectory();

    public string GetOriginalResourceDirectory() => Engine.GetOriginalResourceDirectory();

    public void SubmitWithCheck() => Engine.SubmitWithCheck(false);

    public void SubmitWithoutCheck() => Engine.SubmitWithoutCheck(false);

    public string GetScoringTipText(double totalScore, double score) => Engine.GetScoringTipText(totalScore, score);

    public bool IsShowScoringTip() => Engine.IsShowScoringTip();
    /// <summary>
    /// 选择题是否开始
    /// </summary>
    /// <returns> bool 只有考试有此功能</returns>
    public bool IsChoiceQuestionsStarted() => Engine.IsChoiceQuestionsStarted;

    /// <summary>
    /// 选择题是否进入评卷阶段
    /// </summary>
    /// <returns>bool 只有考试有此功能</returns>
    public bool IsChoiceQuestionsSubmit() => Engine.ChoiceQuestionsIsSubmit();

    /// <summary>
    /// 收集激活作答元素修改的文件
    /// </summary>
    /// <returns>资源列表</returns>
    public string CollectActiveItemModifiedRes() => Engine.CollectActiveItemModifiedRes();

    /// <summary>
    /// 将远程资源拷贝进ksDir
    /// </summary>
    /// <param name="resList">资源列表</param>
    public void CopyRemoteResource2KsDir(string resList) => Engine.CopyRemoteResource2KsDir(resList);

    /// <summary>
    /// 获取一道题的小题列表
    /// </summary>
    /// <param name="itemId">itemId</param>
    /// <returns>[{answerState,sid,sequence}]</returns>
    public string GetSubItemList(string itemId) =>
        JsonUtils.Serialize(Engine.GetSubItemList(itemId));

    /// <summary>
    /// 激活小题
    /// </summary>
    /// <param name="itemId">itemId</param>
    /// <param name="subItemId">subItemId</param>
    public void ActiveSubItem(string itemId, string subItemId) => Engine.ActiveSubItem(itemId, subItemId);

    /// <summary>
    /// 设置即时显示判题的控件
    /// </summary>
    /// <returns>true or false</returns>
    public bool IsShowImmediatelyMarkResultUIBottomBar() => Engine.IsShowImmediatelyMarkResultUIBottomBar();

    /// <summary>
    /// 获取当前题或者当前指定的题的小题
    /// </summary>
    /// <returns>当前题或者当前指定题的小题</returns>
    public string GetActiveOrPrimarySubItem()
    {
      var subItem = Engine.GetActiveOrPrimarySubItem();

      return subItem == null ? null : JsonUtils.Serialize(subItem);
    }

    /// <summary>
    ///当client申请强制关闭的时候`进行的客户端处理
    /// </summary>
    public void Abort() => Engine.Abort();

    /// <summary>
    /// 当前作答元素的活动小题是否被批改
    /// </summary>
    /// <returns>true 被批改过 false 未被批改</returns>
    public bool ActiveSubItemIsMarked() => Engine.ActiveSubItemIsMarked();

    /// <summary>
    /// 激活选择题是否被批改完
    /// </summary>
    /// <returns>true 被批改完 false 未被批改完</returns>
    public bool ActiveItemIsCompletelyMarked() => Engine.ActiveItemIsCompletelyMarked();

    public bool ItemIsCompletelyMarked(string itemId) => Engine.ItemIsCompletelyMarked(itemId);

    public bool WasSubmitted() => Engine.WasSubmitted;

    public bool ShowSaveToServer() => Engine.ShowSaveServer();

    public int GetPaperIndex() => Engine.GetPaperIndex();

    public string GetPaperResourceDirectory() => Engine.GetPaperResourceDirectory();

    public string GetActiveItemPaperResourceDirectory() => Engine.GetActiveItemPaperResourceDirectory();
  }
}
