/*
 * Builds a QuestOfOperNet from a scoring XML document. The root element supplies the quest code.
 * Each element child of the root becomes a ScorePointGroup carrying a file name, parse type,
 * determine file and answer folder. Each element under a group becomes a score point whose scoring
 * rule is parsed from its MarkRuleGroup child, using the parser OperNetXmlSimpleFactory picks for
 * its WepType. If any point yields no rule, the whole parse throws, so a quest is returned only
 * when every point was parsed.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.BasicOperAndNet.QuestItem;
using TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOan;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.Welsavio12Quest;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.ScoringRule;
using System;
using System.Collections.Generic;
using System.Xml;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOperNet
{
    public class OperNetParseQuestScoreXml
    {
        private ILogger log = LoggerClient.GetLogger("OperNetParseQuestScoreXml");

        public Quest ParseXml(XmlDocument xmlDoc, int isDecrypt = 0)
        {
            QuestOfOperNet quest = new TALVEVEX.DorsaLin.BasicOperAndNet.QuestItem.QuestOfOperNet();
            XmlNode rootNode = xmlDoc.SelectSingleNode(XmlScoringResource.RootNodeName);
            string questCode = (rootNode as XmlElement).GetAttribute(XmlScoringResource.QuestCode);
            quest.QuestCode = questCode;
            // ChildNodes also includes text and comment nodes; the as-cast and null check below
            // skip them.
            XmlNodeList spGroupNl = rootNode.ChildNodes;
            List<ScorePointGroup> spGroupLst = new List<ScorePointGroup>();
            foreach (XmlNode spGroupNodeItem in spGroupNl)
            {
                ScorePointGroup spGroup = new ScorePointGroup();                                
                XmlElement eleSGNI = spGroupNodeItem as XmlElement;
                if (eleSGNI == null)
                {
                    continue;
                }            
                string fileName = eleSGNI.GetAttribute(XmlScoringResource.FileName);
                // ParseType is converted by SetFindParam before it is stored, and QuestOfOperNet
                // later passes it to CreateFileNode.
                int parseType = CommonUtils.StringUtils.SetFindParam(eleSGNI.GetAttribute(XmlScoringResource.ParseType));
                spGroup.FileName = fileName;
                spGroup.ParseType = parseType;
                // QuestOfOperNet.Mark compares this value with the OS simulation config name, and
                // GetAnswerStateDetermine lists it as an answer-evidence file.
                spGroup.DetermineFile = eleSGNI.GetAttribute(XmlScoringResource.DetermineFile);
                spGroup.JudgeAnswerFolder = eleSGNI.GetAttribute(XmlScoringResource.JudgeAnswerFolder);
                XmlNodeList spXns = eleSGNI.ChildNodes;
                List<IScorePointDefine> spItems = new List<IScorePointDefine>();                
                foreach (XmlNode spXnItem in spXns)
                {
                    XmlElement eleSPI = spXnItem as XmlElement;
                    if (eleSPI == null)
                    {
                        continue;
                    }
                    int isSingleMarkRule = CommonUtils.StringUtils.SetFindParam(eleSPI.GetAttribute(XmlScoringResource.IsSingleMarkRule));
                    string wepName = eleSPI.GetAttribute(XmlScoringResource.WepName);
                    string wepType = eleSPI.GetAttribute(XmlScoringResource.WepType);
                    ScorePointDefineOfMsOffice spi = new ScorePointDefineOfMsOffice();
                    IScoringRule scoringRule = null;
                    foreach (XmlNode markChild in eleSPI.ChildNodes)
                    {
                        XmlElement markEle = markChild as XmlElement;
                        if (markEle == null)
                        {
                            continue;
                        }
                        // Children with any other name are ignored; the name comparison ignores
                        // case.
                        if (!markChild.Name.Equals(XmlScoringResource.MarkRuleGroup, StringComparison.OrdinalIgnoreCase)) continue;
                        // If a point has several MarkRuleGroup children, each one is parsed and
                        // only the last rule is kept.
                        ParseScoringRuleBase parseScoringRule = OperNetXmlSimpleFactory.GetParserByType(wepType);
                        if (parseScoringRule == null)
                        {
                            // An unsupported WepType is reported only when a MarkRuleGroup exists.
                            // A point with none fails at the null check below instead.
                            throw new IllegalMarkParamException("4", "OperNetParseQuestScoreXml暂不支持题型'" + wepType + "'的解析");
                        }
                        scoringRule = parseScoringRule.PaseSrXml(markEle);
                    }
                    if (scoringRule == null)
                    {
                        throw new IllegalMarkParamException("4", "解析评分规则对象为空");
                    }
                    spi.ScoringRule = scoringRule;
                    spItems.Add(spi);
                }
                spGroup.ScorePointDefineLst = spItems;
                spGroupLst.Add(spGroup);
            }
            quest.SpGroupLst = spGroupLst;
            return quest;
        }
    }
}
