namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordFormatParaGraphEnum
    {
        NotSupport,
        /// <summary>
        /// 获取主文档段落记录的段前行数（包含隶属关系于主文档的形状的段落的段前行数）
        /// </summary>
        LineUnitBefore,
        /// <summary>
        /// 获取主文档段落记录的段后行数（包含隶属关系于主文档的形状的段落的段后行数）
        /// </summary>
        LineUnitAfter,
        /// <summary>
        /// 首字下沉设置的下沉行数
        /// </summary>
        DropCap_LinesToDrop,
        /// <summary>
        /// 段落样式
        /// </summary>
        ParaStyle,
        /// <summary>
        /// 段落首行缩进
        /// </summary>
        CharacterFirstIndent,
        /// <summary>
        /// 段落左侧缩进
        /// </summary>
        CharacterLeftIndent,
        /// <summary>
        /// 获取段落右侧缩进 右侧缩进值
        /// </summary>
        CharacterRightIndent,
        /// <summary>
        /// 段落-对齐方式
        /// </summary>
        Alignment,
        /// <summary>
        /// 段落-行距
        /// </summary>
        LineSpacingRule_1,
        /// <summary>
        /// 段落-行距 设置的具体数据值
        /// </summary>
        LineSpacing,
        /// <summary>
        /// 段落-首字下沉距离正文的距离
        /// </summary>
        DropCap_DistanceFromText,
        /// <summary>
        /// 段落-缩进和间距-间距-行距 的基础属性
        /// </summary>
        LineSpacingRule, //段落-行距


    
    }
}
