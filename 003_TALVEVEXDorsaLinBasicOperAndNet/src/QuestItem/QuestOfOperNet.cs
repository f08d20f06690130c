/*
 * Scores an operation or network question. Each score point of each ScorePointGroup is run against
 * the candidate's files, and per-point results are recorded in an XML detail tree from
 * ScoreDetailByXml. Mark walks the groups in order and skips groups whose OS simulation file is
 * missing. It sums point scores and turns point exceptions into zero-score Error entries. On
 * cancellation it stops early and returns the partial details. GetAnswerStateDetermine separately
 * lists the files and folders each group names as answer evidence.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using SYNETOR.QB.FileOperationItem.Mark.Interface.AnswerState;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.Welsavio12Quest;
using TALVEVEX.DorsaLin.DorsaLinRule;
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.QuestItem
{
    public class QuestOfOperNet : Quest
    {
        private ILogger log = LoggerClient.GetLogger("TALVEVEX.DorsaLin.BasicOperAndNet.QuestItem.QuestOfOperNet");
        public override FileOperationMarkResult Mark(string ksPath, string questResourcePath,
             FileOperationMarkOption option, IProgress<string> progress, CancellationTokenSource cts)
        {
            // Stays at its default until a problem occurs, and each later problem overwrites it,
            // so the result reflects the last one seen. Example: FileMissing in group 1 followed
            // by a ParamError in group 2 returns ParamError.
            ReturnCodeEnum retCodeEnu = default(ReturnCodeEnum);
            double retScore = 0;
            ScoreDetailByXml scoreDetailBy = new ScoreDetailByXml();
            XElement xeFile = scoreDetailBy.XeFile();
            string strLog = "";
            // Counts only groups that reach scoring, so the group numbers in log messages skip
            // groups dropped for a missing file.
            int microsoftTypeIndex = 0;
            foreach (ScorePointGroup spGroupItem in this.SpGroupLst)
            {
                XElement xe = scoreDetailBy.CreateFileNode(xeFile, spGroupItem.FileName, spGroupItem.ParseType);
                // The existence check applies only when DetermineFile equals the OS simulation
                // config name. Other groups are scored even if their files are absent.
                if (!string.IsNullOrEmpty(spGroupItem.DetermineFile)  && spGroupItem.DetermineFile == CommonUtils.ParamCfgConst.OsSimulaXmlFile())
                {
                    string filePath = Path.Combine(ksPath, spGroupItem.DetermineFile);
                    if (!File.Exists(filePath)) {
                        // The group's file node is flagged NotExist, and none of its points are
                        // created or scored.
                        scoreDetailBy.ModifyFileFlag(xe, "作答文件'" + filePath + "'不存在，评分继续！", "NotExist");
                        retCodeEnu = ReturnCodeEnum.FileMissing;
                        continue;
                    }
                }
                // Cancellation is checked before each group and again before each point. Either
                // way, the result carries the score summed so far and UserCanceled.
                if (cts != null && cts.Token.IsCancellationRequested)
                {
                    this.LogProgressWrite(progress, "用户取消评分......");
                    m_strMarkScoreDetails = xeFile.ToString();
                    return new FileOperationMarkResult { MarkDetails = xeFile.ToString(), Score = retScore, RcEnu = ReturnCodeEnum.UserCanceled };
                }
                microsoftTypeIndex++;
                int spIndex = 0;
                // Every point in the group receives this same full path; each item's GetScore
                // decides how to read it.
                string operFileFullName = Path.Combine(ksPath, spGroupItem.FileName);
                foreach (var item in spGroupItem.ScorePointDefineLst)
                {
                    spIndex++;
                    XElement xePoint = scoreDetailBy.CreatePrimaryNode(xe, item, spIndex);

                    try
                    {
                        // Returning from inside try still runs the finally block, so the stored
                        // details and sum reflect the points already scored.
                        if (cts != null && cts.Token.IsCancellationRequested)
                        {
                            this.LogProgressWrite(progress, "用户取消评分......");
                            return new FileOperationMarkResult { MarkDetails = xeFile.ToString(), Score = retScore, RcEnu = ReturnCodeEnum.UserCanceled };
                        }
                        strLog = "开始评分 第'" + microsoftTypeIndex + "'组,第'" + spIndex.ToString() + "'个评分点";
                        this.LogProgressWrite(progress, strLog);
                        double temp = item.GetScore(operFileFullName, questResourcePath);
                        retScore += temp;
                        scoreDetailBy.SetPrimaryNodeAttrVal(xePoint, item.GetScoreDetails(), "Normal", temp);
                    }
                    catch (IllegalMarkParamException illegalEx)
                    {
                        log.Info("第'" + microsoftTypeIndex + "'组,第'" + spIndex.ToString() + "'个评分点评分时发生IllegalMarkParamException异常。详细信息：'" + illegalEx.Msg);
                        scoreDetailBy.SetPrimaryNodeAttrVal(xePoint, illegalEx.Msg, "Error", 0);
                        // The point is recorded with score 0 and the exception message, and
                        // scoring continues with the next point.
                        retCodeEnu = ReturnCodeEnum.ParamError;
                    }
                    catch (Exception e)
                    {
                        strLog = "第'" + microsoftTypeIndex + "'组,第'" + spIndex.ToString() + "'个评分点评分时发生异常。详细信息：'" + e.Message + "'";
                        scoreDetailBy.SetPrimaryNodeAttrVal(xePoint, e.Message, "Error", 0);
                        log.Error(strLog);
                        log.Error(e.StackTrace);
                        retCodeEnu = ReturnCodeEnum.OtherError;
                    }
                    finally
                    {
                        // Updated after every point, whether it succeeded or failed, so the
                        // inherited fields track the running total and details point by point.
                        m_strMarkScoreDetails = xeFile.ToString();
                        m_dMarkScoreSum = retScore;
                    }

                    strLog = "结束评分 第'" + microsoftTypeIndex + "'组,第'" + spIndex.ToString() + "'个评分点";
                    log.Debug(strLog);
                }
                // Written once per finished group, not only once at the very end.
                this.LogProgressWrite(progress, "评分完成！");
            }
            return new FileOperationMarkResult { MarkDetails = xeFile.ToString(), Score = retScore ,
                RcEnu= retCodeEnu== default(ReturnCodeEnum)? ReturnCodeEnum.Normal: retCodeEnu};
        }
        /// <summary>
        /// 获取 评分依据相关文件及相关文件目录
        /// </summary>
        /// <param name="ksPath"></param>
        /// <returns></returns>
        public override WELSAVIO12MKAnswerStateDetermine GetAnswerStateDetermine(string ksPath, string questResourcePath, string fileName)
        {
            WELSAVIO12MKAnswerStateDetermine answerDetermine = new WELSAVIO12MKAnswerStateDetermine();
            foreach (var spGroupItem in this.SpGroupLst)
            {
                //评分依据相关文件
                List<string> determineFileLst = this.GetArrayItems(spGroupItem.DetermineFile);
                foreach (var deFile in determineFileLst)
                {
                    answerDetermine.AddFileEntry(deFile);
                }
                //评分依据相关文件夹
                List<string> judgeAnswerFolderLst = this.GetArrayItems(spGroupItem.JudgeAnswerFolder);
                foreach (var judDir in judgeAnswerFolderLst)
                {
                    answerDetermine.AddDirectoryEntry(judDir);
                }
            }
            return answerDetermine;
        }
    }
}
