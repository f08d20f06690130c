namespace TALVEVEX.DorsaLin.MsOffice
{
    /// <summary>
    /// 评分文件的Office类型（评分XML的OfficeType，QuestOfOffice中的QuestType）
    /// </summary>
    public enum MsOfficeType
    {
        Word = 1,
        Excel = 2,
        Ppt = 3
    }

    /// <summary>
    /// 文档的解析方式（评分XML的ParseType），1为COM，其余为OpenXml
    /// </summary>
    public enum XmlWordParseType
    {
        Com = 1
    }
}
