using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using SYNETOR.QB.FileOperationItem.Mark.BasicOperAndNet.Ext.XmlParseOfOperNet;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using TALVEVEX.DorsaLin.Welsavio12Quest;

namespace SYNETOR.QB.FileOperationItem.Mark.Ext.MarkInfImpl
{
    /// <summary>
    /// 操作题评分工具工厂：评分文件放入工作目录，按题型解析评分XML，得到评分工具
    /// </summary>
    public static class FileOperationMarkToolFactory
    {
        /// <summary>
        /// 把评分文件写入工作目录后创建评分工具（评分均在本进程内完成）
        /// </summary>
        public static IFileOperationMarkTool CreateMarkTool(string workDirectory, FileOperationType fileOperationType,
            Dictionary<string, byte[]> fileData, MarkTypeEnum markType)
        {
            foreach (KeyValuePair<string, byte[]> file in fileData)
            {
                File.WriteAllBytes(Path.Combine(workDirectory, file.Key), file.Value);
            }
            return CreateMarkTool(workDirectory, fileOperationType);
        }

        /// <summary>
        /// 以工作目录中已有的评分文件创建评分工具
        /// </summary>
        public static IFileOperationMarkTool CreateMarkTool(string workDirectory, FileOperationType fileOperationType)
        {
            return CreateMarkTool(workDirectory, ScoringXmlFileUtils.GetScoringXml(workDirectory, fileOperationType), fileOperationType);
        }

        /// <summary>
        /// 以指定的评分XML文件创建评分工具
        /// </summary>
        public static IFileOperationMarkTool CreateMarkTool(string workDirectory, string scoringXml, FileOperationType fileOperationType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(scoringXml);
            return new FileOperationMarkTool(workDirectory, ParseQuest(xmlDoc, fileOperationType));
        }

        internal static Quest ParseQuest(XmlDocument xmlDoc, FileOperationType fileOperationType)
        {
            switch (fileOperationType)
            {
                case FileOperationType.Word:
                case FileOperationType.Excel:
                case FileOperationType.Ppt:
                    return new OfficeParseQuestScoreXml().ParseXml(xmlDoc);
                case FileOperationType.WindowsBasic:
                case FileOperationType.InternetBasic:
                    return new OperNetParseQuestScoreXml().ParseXml(xmlDoc);
                default:
                    throw new IllegalMarkParamException("FileOperationMarkToolFactory", string.Format("暂不支持题型'{0}'的评分", fileOperationType));
            }
        }
    }
}
