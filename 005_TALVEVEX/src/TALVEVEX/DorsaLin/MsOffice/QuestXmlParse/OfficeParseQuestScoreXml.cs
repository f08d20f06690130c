/*
 * Turns a scoring XML document into a QuestOfOffice. Each element child of the root node becomes a
 * ScorePointGroup describing one file by name, office type, parse type and password. Each element
 * child of a group becomes a score point. Its scoring rule comes from the parser that
 * MsOfficeXmlSimpleFactory returns for the group's office type, the point's WepType and the
 * group's parse type. Groups and points keep document order.
 */
using System;
using System.Xml;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.QuestItem;
using TALVEVEX.DorsaLin.Welsavio12Quest;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.ScoringRule;
using SYNETOR.QB.FileOperationItem.Mark;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using System.Collections.Generic;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse
{
    public class OfficeParseQuestScoreXml
    {
        public Quest ParseXml(XmlDocument xmlDoc, int isDecrypt = 0)
        {
            var quest = new QuestOfOffice();
            // Precondition: the root node exists. If SelectSingleNode returns null, the
            // GetAttribute call below throws NullReferenceException.
            var xq = xmlDoc.SelectSingleNode(XmlScoringResource.RootNodeName);
            var questCode = ((XmlElement)xq).GetAttribute(XmlScoringResource.QuestCode);
            quest.QuestCode = questCode;
            var xnG = xq.ChildNodes;
            var spgLst = new List<ScorePointGroup>();
            foreach (XmlNode xn in xnG)
            {
                var spg = new ScorePointGroup();
                var xe = xn as XmlElement;
                // Text, comment and other non-element children are skipped at every level.
                if (xe == null) continue;
                var fileName = xe.GetAttribute(XmlScoringResource.FileName);
                var qType = StringUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.OfficeType));
                var parseType = StringUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.ParseType));
                spg.FileName = fileName;
                spg.QuestType = qType;
                spg.ParseType = parseType;
                spg.PassWord = xe.GetAttribute(XmlScoringResource.PassWord);
                var chiXnG = xe.ChildNodes;
                var spdLst = new List<IScorePointDefine>();
                foreach (XmlNode xn2 in chiXnG)
                {
                    var chiXe = xn2 as XmlElement;
                    if (chiXe == null) continue;
                    var isSngMkRul = StringUtils.SetFindParam(chiXe.GetAttribute(XmlScoringResource.IsSingleMarkRule));
                    var wepName = chiXe.GetAttribute(XmlScoringResource.WepName);
                    var wepType = chiXe.GetAttribute(XmlScoringResource.WepType);
                    var spd = new ScorePointDefineOfMsOffice { ScorePointName = wepName, ScorePointType = wepType };
                    IScoringRule scoringRule = null;
                    // Only children named MarkRuleGroup, compared case-insensitively, are parsed.
                    // If several are present, each is parsed and the last result overwrites the
                    // earlier ones.
                    foreach (XmlNode chiXn in chiXe.ChildNodes)
                    {
                        XmlElement chiN2 = chiXn as XmlElement;
                        if (chiN2 == null) continue;
                        if (!chiXn.Name.Equals(XmlScoringResource.MarkRuleGroup, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // The parser is looked up for each MarkRuleGroup. A null parser means the
                        // combination of office type, WepType and parse type is unsupported, and
                        // parsing of the whole document stops with IllegalMarkParamException.
                        var p = MsOfficeXmlSimpleFactory.GetParserByType(qType,wepType,parseType);
                        if (p == null)
                        {
                            throw new IllegalMarkParamException("OfficeParseQuestScoreXml",string.Format("暂不支持题型'{0}'的解析",wepType));
                        }
                        scoringRule = p.PaseSrXml(chiN2);
                    }
                    // A score point with no MarkRuleGroup child, or whose parser returned null,
                    // also aborts the whole parse, so a quest is never returned with a point
                    // lacking a rule.
                    if (scoringRule == null)
                    {
                        throw new IllegalMarkParamException("OfficeParseQuestScoreXml","解析评分规则对象为空");
                    }
                    spd.ScoringRule = scoringRule;
                    spdLst.Add(spd);
                }
                spg.ScorePointDefineLst = spdLst;
                spgLst.Add(spg);
            }
            quest.SpGroupLst = spgLst;
            return quest;
        }

    }
}
