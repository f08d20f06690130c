using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using SYNETOR.QB.FileOperationItem.Mark.Interface.AnswerState;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.Welsavio12Quest;

namespace SYNETOR.QB.FileOperationItem.Mark.BasicOperAndNet.Ext.QuestItem
{
    public class QuestOfOperNet : Quest
    {
        private ILogger log = LoggerClient.GetLogger(typeof(QuestOfOperNet).FullName);

        public override WELSAVIO12MKAnswerStateDetermine GetAnswerStateDetermine(string ksPath, string questResourcePath, string fileName)
        {
            WELSAVIO12MKAnswerStateDetermine answerState = new WELSAVIO12MKAnswerStateDetermine();
            foreach (ScorePointGroup spGroup in SpGroupLst)
            {
                List<string> determinesArray = this.GetArrayItems(spGroup.DetermineFile);
                foreach (string dtFile in determinesArray)
                {
                    answerState.AddFileEntry(dtFile);
                }

                List<string> judgeAnswerDirs = this.GetArrayItems(spGroup.JudgeAnswerFolder);
                foreach (string jaDir in judgeAnswerDirs)
                {
                    answerState.AddDirectoryEntry(jaDir);
                }
            }

            return answerState;
        }

        private void FillWith(ScorePointGroup spg,ScoringPointGroupResult spgResult, string text)
        {
            spgResult.ScorePointResults = new List<ScorePointResult>();
            foreach (IScorePointDefine sp in spg.ScorePointDefineLst)
            {
                ScorePointResult spResult=new ScorePointResult()
                {
                    Name = sp.ScorePointName,
                    MarkRuleResults=new List<MarkRuleResult>()
                };
                spgResult.ScorePointResults.Add(spResult);
                var mrg = sp.GetScoringRule();
                MarkRuleResult mrResult=new MarkRuleResult()
                {
                    FullScore = mrg.GetFullScore(),
                    Desc = text
                };
                spResult.MarkRuleResults.Add(mrResult);
            }
        }

        /// <summary>
        ///     做最终实际的评分
        /// </summary>
        /// <param name="ksPath">考生答案目录</param>
        /// <param name="questResourcePath">题目资源目录</param>
        /// <param name="option"></param>
        /// <param name="progress"></param>
        /// <param name="cts"></param>
        /// <returns></returns>
        public override FileOperationMarkResult Mark(string ksPath, string questResourcePath, FileOperationMarkOption option,
            IProgress<string> progress,CancellationTokenSource cts,out List<ScoringPointGroupResult> markResult)
        {
            markResult = new List<ScoringPointGroupResult>();
            ReturnCodeEnum rCode = ReturnCodeEnum.None;
            double totalScore = 0;
            StringBuilder sb = new StringBuilder();
            int groupIndex = 0;
            foreach (ScorePointGroup spg in this.SpGroupLst)
            {
                if (cts != null && cts.Token.IsCancellationRequested)
                {
                    this.LogProgressWrite(progress, "用户取消评分......");
                    m_strMarkScoreDetails = sb.ToString();
                    FileOperationMarkResult result = new FileOperationMarkResult()
                    {
                        MarkDetails = sb.ToString(),
                        Score = totalScore,
                        RcEnu = ReturnCodeEnum.UserCancel
                    };
                    return result;
                }

                ScoringPointGroupResult spgResult=new ScoringPointGroupResult()
                {
                    FileName = spg.FileName,
                    ScorePointResults = new List<ScorePointResult>()
                };
                markResult.Add(spgResult);
                groupIndex ++;
                string spgFile = Path.Combine(ksPath, spg.FileName);
                int spIndex = 0;
                foreach (IScorePointDefine sp in spg.ScorePointDefineLst)
                {
                    spIndex++;
                    try
                    {
                        if (cts != null && cts.Token.IsCancellationRequested)
                        {
                            this.LogProgressWrite(progress, "用户取消评分......");
                            FileOperationMarkResult result = new FileOperationMarkResult()
                            {
                                MarkDetails = sb.ToString(),
                                Score = totalScore,
                                RcEnu = ReturnCodeEnum.UserCancel
                            };
                            return result;
                        }
                        ScorePointResult spResult = new ScorePointResult()
                        {
                            Name = sp.ScorePointName,
                            MarkRuleResults = new List<MarkRuleResult>()
                        };
                        spgResult.ScorePointResults.Add(spResult);
                        var mrg = sp.GetScoringRule();
                        MarkRuleResult mrResult = new MarkRuleResult()
                        {
                            FullScore = mrg.GetFullScore(),
                            Desc = mrg.GetDesc()
                        };
                        spResult.MarkRuleResults.Add(mrResult);
                        string temp = "开始评分 第'" + groupIndex + "'组,第'" + spIndex + "'个评分点" ;
                        this.LogProgressWrite(progress, temp);
                        double tempScore = sp.GetScore(spgFile, questResourcePath);
                        totalScore += tempScore;
                        mrResult.Score = tempScore;

                        sb.AppendLine(sp.GetScoreDetails());
                    }
                    catch (IllegalMarkParamException ex)
                    {
                        log.Info("第'" + groupIndex + "'组,第'" + spIndex + "'个评分点评分时发生IllegalMarkParamException异常。详细信息：'" + ex.Msg);
                        sb.AppendLine(ex.Msg);
                        rCode = ReturnCodeEnum.ParamOfMarkError;
                        continue;
                    }
                    catch (Exception ex)
                    {
                        string msg = "第'" + groupIndex + "'组,第'" + spIndex + "'个评分点评分时发生异常。详细信息：'" + ex.Message + "'";
                        sb.AppendLine("【错误】---得分为：0   " + msg); //分点评分异常，记为0分
                        sb.AppendLine();
                        log.Error(msg);
                        log.Error(ex.StackTrace);
                        rCode = ReturnCodeEnum.MarkError;
                        continue;
                    }
                    finally
                    {
                        m_strMarkScoreDetails = sb.ToString();
                        m_dMarkScoreSum = totalScore;
                    }

                    log.Debug("结束评分 第'" + groupIndex + "'组,第'" + spIndex + "'个评分点");
                }
                this.LogProgressWrite(progress, "评分完成！");
            }

            return new FileOperationMarkResult()
            {
                MarkDetails = sb.ToString(),
                Score = totalScore,
                RcEnu = rCode==ReturnCodeEnum.None?ReturnCodeEnum.Success:rCode
            };
        }

    }
}
