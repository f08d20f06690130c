using System.Xml.Linq;
using TALVEVEX.DorsaLin.Welsavio12Quest;

namespace SYNETOR.QB.FileOperationItem.Mark
{
    /// <summary>
    /// 以XML记录评分详情：ScoreDetail(Score) / File(FileName, ParseType, Flag, Info) / ScorePoint(Index, Name, Type, FullScore, Flag, Score, 详情文本)
    /// </summary>
    public class ScoreDetailByXml
    {
        public XElement XeFile()
        {
            return new XElement("ScoreDetail");
        }

        public XElement CreateFileNode(XElement xeFile, string fileName, int parseType)
        {
            XElement xe = new XElement("File",
                new XAttribute("FileName", fileName ?? string.Empty),
                new XAttribute("ParseType", parseType),
                new XAttribute("Flag", "Normal"),
                new XAttribute("Info", string.Empty));
            xeFile.Add(xe);
            return xe;
        }

        /// <summary>
        /// 标记文件的状态（NotExist、SizeZero、Error等）及说明
        /// </summary>
        public void ModifyFileFlag(XElement xeFileNode, string info, string flag)
        {
            xeFileNode.SetAttributeValue("Flag", flag);
            xeFileNode.SetAttributeValue("Info", info ?? string.Empty);
        }

        public XElement CreatePrimaryNode(XElement xeFileNode, IScorePointDefine spDefine, int index)
        {
            XElement xe = new XElement("ScorePoint",
                new XAttribute("Index", index),
                new XAttribute("Name", spDefine.ScorePointName ?? string.Empty),
                new XAttribute("Type", spDefine.ScorePointType ?? string.Empty),
                new XAttribute("FullScore", spDefine.GetScoringRule() == null ? 0 : spDefine.GetScoringRule().GetFullScore()));
            xeFileNode.Add(xe);
            return xe;
        }

        /// <summary>
        /// 记录评分点的详情、状态（Normal、Error）和得分
        /// </summary>
        public void SetPrimaryNodeAttrVal(XElement xePoint, string details, string flag, double score)
        {
            xePoint.SetAttributeValue("Flag", flag);
            xePoint.SetAttributeValue("Score", score);
            xePoint.Value = details ?? string.Empty;
        }

        public void ModifyScore(XElement xeFile, double score)
        {
            xeFile.SetAttributeValue("Score", score);
        }
    }
}
