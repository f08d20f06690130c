using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
using TALVEVEX.DorsaLin.Welsavio12Quest;

namespace SYNETOR.QB.FileOperationItem.Mark.Ext.MarkInfImpl
{
    /// <summary>
    /// 操作题评分工具：通过解析评分XML得到的Quest评分
    /// </summary>
    public class FileOperationMarkTool : IFileOperationMarkTool
    {
        private readonly string workDirectory;
        private readonly Quest quest;

        public FileOperationMarkTool(string workDirectory, Quest quest)
        {
            this.workDirectory = workDirectory;
            this.quest = quest;
        }

        public FileOperationMarkResult Mark(string replyPath, FileOperationMarkOption option, IProgress<string> progress, CancellationTokenSource cts)
        {
            return Mark(replyPath, option, progress, cts, out _);
        }

        public FileOperationMarkResult Mark(string replyPath, FileOperationMarkOption option, IProgress<string> progress,
            CancellationTokenSource cts, out List<ScoringPointGroupResult> markResult)
        {
            FileOperationMarkResult result;
            string details;
            try
            {
                result = quest.Mark(replyPath, workDirectory, option, progress ?? new Progress<string>(), cts, out markResult);
                details = result.MarkDetails;
            }
            catch (ScoringFileErrorException ex)
            {
                // 作答文件无法打开：本题按已得分数计，附上错误详情，其余题目照常评分
                markResult = new List<ScoringPointGroupResult>();
                details = quest.GetMarkDetails();
                result = new FileOperationMarkResult
                {
                    Score = quest.GetMarkScore(),
                    MarkDetails = string.Format("{0}{1}文件'{2}'评分时发生异常：{3}", details, Environment.NewLine, ex.FileName, ex.ErrMsg),
                    RcEnu = ReturnCodeEnum.PartFileScoring
                };
            }
            if (markResult.Count == 0)
            {
                markResult = GetResultsFromDetails(details);
            }
            return result;
        }

        /// <summary>
        /// Office题的评分详情为XML（File/ScorePoint节点，按评分组、评分点的顺序），由此给出各评分点的结果
        /// </summary>
        private List<ScoringPointGroupResult> GetResultsFromDetails(string details)
        {
            List<XElement> files = details.StartsWith("<") ? XElement.Parse(details).Elements("File").ToList() : new List<XElement>();
            List<ScoringPointGroupResult> results = new List<ScoringPointGroupResult>();
            for (int i = 0; i < quest.SpGroupLst.Count; i++)
            {
                XElement file = i < files.Count ? files[i] : null;
                ScorePointGroup spg = quest.SpGroupLst[i];
                ScoringPointGroupResult spgResult = new ScoringPointGroupResult { FileName = spg.FileName, ScorePointResults = new List<ScorePointResult>() };
                int index = 0;
                foreach (IScorePointDefine sp in spg.ScorePointDefineLst)
                {
                    index++;
                    XElement point = file?.Elements("ScorePoint").FirstOrDefault(x => (int)x.Attribute("Index") == index);
                    spgResult.ScorePointResults.Add(new ScorePointResult
                    {
                        Name = sp.ScorePointName,
                        MarkRuleResults = new List<MarkRuleResult>
                        {
                            new MarkRuleResult
                            {
                                FullScore = sp.GetScoringRule().GetFullScore(),
                                Desc = point != null ? point.Value : (string)file?.Attribute("Info"),
                                Score = (double?)point?.Attribute("Score") ?? 0
                            }
                        }
                    });
                }
                results.Add(spgResult);
            }
            return results;
        }

        public List<DetermineFileEntry> GetReplyStateDetermineFiles()
        {
            return quest.GetReplyStateDetermineFiles();
        }

        public List<DetermineFileEntry> GetMarkDetermineFiles()
        {
            return quest.GetMarkDetermineFiles();
        }

        /// <summary>
        /// 题库数据检查：评分文件中须有且仅有一个能按题型解析的评分XML
        /// </summary>
        public void CheckData(FileData materialFile, List<FileData> markFiles, FileOperationType fileOperationType)
        {
            List<FileData> xmlFiles = markFiles.Where(x => ".xml".Equals(x.FileExt, StringComparison.OrdinalIgnoreCase)).ToList();
            if (xmlFiles.Count != 1)
            {
                throw new IllegalMarkParamException("CheckData", "评分文件中须有且仅有一个评分XML！");
            }
            XmlDocument xmlDoc = new XmlDocument();
            using (MemoryStream stream = new MemoryStream(xmlFiles[0].Data))
            {
                xmlDoc.Load(stream);
            }
            FileOperationMarkToolFactory.ParseQuest(xmlDoc, fileOperationType);
        }

        public double GetFullScore()
        {
            return quest.SpGroupLst.SelectMany(x => x.ScorePointDefineLst).Sum(x => x.GetScoringRule().GetFullScore());
        }
    }
}
