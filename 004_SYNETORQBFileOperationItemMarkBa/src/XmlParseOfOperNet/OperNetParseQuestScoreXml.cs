using System;
using System.Collections.Generic;
using System.Xml;
using SYNETOR.QB.FileOperationItem.Mark.BasicOperAndNet.Ext.QuestItem;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOan;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.Welsavio12Quest;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.ScoringRule;

namespace SYNETOR.QB.FileOperationItem.Mark.BasicOperAndNet.Ext.XmlParseOfOperNet
{
    public class OperNetParseQuestScoreXml
    {
        private ILogger log = LoggerClient.GetLogger("OperNetParseQuestScoreXml");

        public Quest ParseXml(XmlDocument xmlDoc, int isDecrypt = 0)
        {
            QuestOfOperNet quest = new QuestOfOperNet();
            //按照题型添加解析

            XmlNode rootNode = xmlDoc.SelectSingleNode(XmlScoringResource.RootNodeName);
            string qCode = ((XmlElement)rootNode)?.GetAttribute(XmlScoringResource.QuestCode);
            quest.QuestCode = qCode;
            if (rootNode != null)
            {
                XmlNodeList spGroups = rootNode.ChildNodes;
                List<ScorePointGroup> spGroupList = new List<ScorePointGroup>();
                foreach (XmlNode spGroup in spGroups)
                {
                    ScorePointGroup spGroupObj = new ScorePointGroup();
                    XmlElement spGroupElemen = spGroup as XmlElement;
                    if (spGroupElemen != null)
                    {
                        string fileName = spGroupElemen.GetAttribute(XmlScoringResource.FileName);
                        int parseType = StringUtils.SetFindParam(spGroupElemen.GetAttribute(XmlScoringResource.ParseType));
                        spGroupObj.FileName = fileName;
                        spGroupObj.ParseType = parseType;
                        spGroupObj.DetermineFile = spGroupElemen.GetAttribute(XmlScoringResource.DetermineFile);
                        spGroupObj.JudgeAnswerFolder = spGroupElemen.GetAttribute(XmlScoringResource.JudgeAnswerFolder);
                        XmlNodeList spdNodes = spGroupElemen.ChildNodes;
                        List<IScorePointDefine> spdList = new List<IScorePointDefine>();
                        foreach (XmlNode spNode in spdNodes)
                        {
                            XmlElement spdNodeElem = spNode as XmlElement;
                            if (spdNodeElem != null)
                            {
                                // 此属性目前无用，不知道以后会不会有用，先保留
                                int isSingleMarkRule = StringUtils.SetFindParam(spdNodeElem.GetAttribute(XmlScoringResource.IsSingleMarkRule));
                                string sdpName = spdNodeElem.GetAttribute(XmlScoringResource.WepName);
                                string scoringPointType = spdNodeElem.GetAttribute(XmlScoringResource.WepType);
                                ScorePointDefineOfMsOffice spObj = new ScorePointDefineOfMsOffice();
                                spObj.ScorePointName = sdpName;
                                spObj.ScorePointType = scoringPointType;

                                IScoringRule mrgObj = null;
                                foreach (XmlNode mrgNode in spdNodeElem.ChildNodes)
                                {
                                    XmlElement mrgElement = mrgNode as XmlElement;
                                    if (mrgElement != null && mrgNode.Name.Equals(XmlScoringResource.MarkRuleGroup, StringComparison.OrdinalIgnoreCase))
                                    {
                                        var temp2 = OperNetXmlSimpleFactory.GetParserByType(scoringPointType);
                                        if (temp2 == null)
                                        {
                                            throw new IllegalMarkParamException("4", "OperNetParseQuestScoreXml暂不支持题型'" + scoringPointType + "'的解析");
                                        }
                                        mrgObj = temp2.PaseSrXml(mrgElement);
                                    }

                                }
                                spObj.ScoringRule = mrgObj ?? throw new IllegalMarkParamException("4", "解析评分规则对象为空");
                                spdList.Add(spObj);
                            }
                        }
                        spGroupObj.ScorePointDefineLst = spdList;
                        spGroupList.Add(spGroupObj);
                    }
                }
                quest.SpGroupLst = spGroupList;
            }
            return quest;

        }

    }
}
