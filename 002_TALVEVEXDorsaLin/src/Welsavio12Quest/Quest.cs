/*
 * Models a paper whose score point groups drive marking and produce the list of files used to
 * decide whether an answer was given. The two Mark overloads only forward to each other, so a
 * subclass must override at least one of them. GetDetFiles turns each group's DetermineFile and
 * JudgeAnswerFolder strings into file and folder entries, using GetArrayItems to split them.
 * GetMarkScore and GetMarkDetails read protected fields, and LogProgressWrite reports progress
 * without letting reporting errors escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SYNETOR.QB.FileOperationItem.Mark.Interface.AnswerState;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;

namespace TALVEVEX.DorsaLin.Welsavio12Quest
{
    /// <summary>
    /// Quest试卷设计类 
    /// </summary>
    public class Quest
    {
        /// <summary>
        /// Created for each instance from LoggerClient, so it uses whichever factory was current
        /// when the Quest was built.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("Quest");
        /// <summary>
        /// 试卷ID
        /// </summary>
        public string QuestPkID { get; set; }

        /// <summary>
        /// 试卷编码
        /// </summary>
        public string QuestCode { get; set; }
        /// <summary>
        /// 二级科目名称
        /// </summary>

        public string SubjectType { get; set; }

        /// <summary>
        /// ScorePointGroup结构队列，评分规则从XML文件中能读取到
        /// </summary>
        public List<ScorePointGroup> SpGroupLst { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// The base versions ignore their arguments and return a new default object; subclasses may
        /// override them.
        /// </summary>
        public virtual WELSAVIO12MKAnswerStateDetermine GetAnswerStateDetermine(string ksPath, string questResourcePath, string fileName)
        {
            return new WELSAVIO12MKAnswerStateDetermine();
        }
        public virtual WELSAVIO12MKAnswerScoringDetermine GetAnswerScoringDetermine(string ksPath, string questResourcePath, string fileName)
        {
            return new WELSAVIO12MKAnswerScoringDetermine();
        }

        /// <summary>
        /// 评分；派生类重写本方法或带评分点结果的Mark，两者互相调用
        /// </summary>
        public virtual FileOperationMarkResult Mark(string ksPath, string questResourcePath, FileOperationMarkOption option,
            IProgress<string> progress, CancellationTokenSource cts)
        {
            return Mark(ksPath, questResourcePath, option, progress, cts, out _);
        }

        /// <summary>
        /// 评分，并给出各评分组、评分点的结果（未重写时结果为空列表）
        /// </summary>
        public virtual FileOperationMarkResult Mark(string ksPath, string questResourcePath, FileOperationMarkOption option,
            IProgress<string> progress, CancellationTokenSource cts, out List<ScoringPointGroupResult> markResult)
        {
            // The out list starts empty, so callers get an empty list unless an override fills it.
            markResult = new List<ScoringPointGroupResult>();
            return Mark(ksPath, questResourcePath, option, progress, cts);
        }

        /// <summary>
        /// Never assigned in this class: they stay 0 and "" unless subclass marking code sets them.
        /// </summary>
        protected double m_dMarkScoreSum = 0;
        protected string m_strMarkScoreDetails = "";
        public double GetMarkScore()
        {
            return m_dMarkScoreSum;
        }

        public string GetMarkDetails()
        {
            return m_strMarkScoreDetails;
        }

        public virtual List<DetermineFileEntry> GetReplyStateDetermineFiles()
        {
            return GetDetFiles();
        }

        /// <summary>
        /// Defaults to no files; overrides supply the marking inputs.
        /// </summary>
        public virtual List<DetermineFileEntry> GetMarkDetermineFiles()
        {
            return new List<DetermineFileEntry>();
        }
        /// <summary>
        /// Reports to progress first and then to the debug log. Any exception, such as one from a
        /// null progress, is caught and only its stack trace is logged, so marking goes on.
        /// </summary>
        protected void LogProgressWrite(IProgress<string> progress, string logInfo)
        {
            try
            {
                progress.Report(logInfo);
                log.Debug(logInfo);
            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// 获取以本Quest为目标的回复状态判断配置文件
        /// </summary>
        protected List<DetermineFileEntry> GetDetFiles()
        {
            List<DetermineFileEntry> lstResult = new List<DetermineFileEntry>();
            List<string> lstAdd = new List<string>();
            // SpGroupLst must be set; a null list throws here.
            foreach (ScorePointGroup scorePointGroup in SpGroupLst)
            {
                //如果不存在则使用文件名编码组装
                if (string.IsNullOrWhiteSpace(scorePointGroup.DetermineFile))
                {
                    // A group without a DetermineFile adds its FileName once, compared
                    // case-insensitively across groups, and its JudgeAnswerFolder is not read.
                    if (!lstAdd.Contains(scorePointGroup.FileName, StringComparer.OrdinalIgnoreCase))
                    {
                        lstAdd.Add(scorePointGroup.FileName);
                        lstResult.Add(new DetermineFileEntry()
                        {
                            FileEntryType = DetermineFileEntry.EntryType.File,
                            FullName = scorePointGroup.FileName
                        });
                    }
                    continue;
                }

                // Items from DetermineFile are not checked against earlier groups, so a file named
                // by two groups appears twice.
                List<string> lstItems = GetArrayItems(scorePointGroup.DetermineFile);
                foreach (string item in lstItems)
                {
                    lstResult.Add(new DetermineFileEntry()
                    {
                        FileEntryType = DetermineFileEntry.EntryType.File,
                        FullName = item
                    });
                    //兼容之前的
                    if (item.ToUpper().Equals("ie.data".ToUpper()))
                    {
                        // An item equal to "ie.data" in any case also brings in the configured IE
                        // data file: "a.doc####IE.data" yields a.doc, IE.data and IESimult.data
                        // when no setting exists.
                        lstResult.Add(new DetermineFileEntry()
                        {
                            FileEntryType = DetermineFileEntry.EntryType.File,
                            FullName = ParamCfgConst.IESimulaXmlFile()
                        });
                    }
                }
                // Folders listed in JudgeAnswerFolder become Folder entries.
                lstItems = GetArrayItems(scorePointGroup.JudgeAnswerFolder);
                foreach (string item in lstItems)
                {
                    lstResult.Add(new DetermineFileEntry()
                    {
                        FileEntryType = DetermineFileEntry.EntryType.Folder,
                        FullName = item
                    });
                }
            }

            return lstResult;
        }

        protected List<string> GetArrayItems(string src)
        {
            List<string> lstResult = new List<string>();
            if (string.IsNullOrWhiteSpace(src))
            {
                return lstResult;
            }
            // Splits on "####", trims each piece and keeps the first spelling among
            // case-insensitive duplicates: " a.doc ####A.DOC####b" gives ["a.doc", "b"]. A piece
            // made only of spaces is trimmed to "" and kept.
            var arrayItems = src.Split(new[] { "####" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var arrayItem in arrayItems)
            {
                if (string.IsNullOrEmpty(arrayItem))
                {
                    continue;
                }

                var item = arrayItem.Trim();
                if (!lstResult.Contains(item, StringComparer.OrdinalIgnoreCase))
                {
                    lstResult.Add(item);
                }
            }
            return lstResult;
        }
    }
}
