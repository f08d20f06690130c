namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordSmartArtEnum
    {
        /// <summary>
        /// SmartArt枚举值
        /// </summary>
        NotSupport, 
        IsExistsSmartArt, // 是否含有SmartArt
        SmartArtLayout, // SmartArt布局
        SmartArtNodeText, /// <summary>
        /// 获取SmartArt样式的其他快速样式
        /// </summary>
        SmartArtQuickStyle, /// <summary>
        /// 获取Smartart的主题颜色
        /// </summary>
        SmartArtColor, /// <summary>
        /// SmartArt的节点的数量
        /// </summary>
        SmartArtNodeCount, /// <summary>
        /// SmartArt副节点的数量
        /// </summary>
        SmartArtSubNodeCount = 8, /// <summary>
        /// 节点下查找副节点的文字颜色
        /// </summary>
        SmartArtNodeFindSubTextColor, /// <summary>
        /// 节点的文字字号
        /// </summary>
        SmartArtNodeFontSize, /// <summary>
        /// 副节点的文字字号
        /// </summary>
        SmartArtSubNodeFontSize, /// <summary>
        /// 节点的字体样式
        /// </summary>
        SmartArtNodeFontName, /// <summary>
        /// 副节点的字体样式
        /// </summary>
        SmartArtSubNodeFontName, /// <summary>
        ///查找指定文档的SmartArt自定义属性： DiagramLayoutType（图示布局方式索引值）， AutoFormatType（样式类型索引值）， HTMLOriginalHeight（HTML高度）， HTMLOriginalWidth（HTML宽度）， DiagramLayoutTypeName（布局方式标签）， Path（文件物理路径）， FileName（文件名）， LayoutType（文件类型）
        /// </summary>
        SmartArtCustomAttr, /// <summary>
        /// 针对指定节点的自定义属性： DiagramNodeVisible（节点是否展示）， NewDiagramNode（是否为新节点）， NodeTextGroupType（文本类型）， ParentIndex（父节点次序）， Text（文本）， AssistShape（是否为辅助形状或者助手形状（辅助形状++助手形状））， AutoChildShape（是否为根据父形状自动添加的子形状）
        /// </summary>
        SmartArtNodeCustomAttr, /// <summary>
        /// 针对指定节点文本的自定义属性：HTMLOriginalHeight（HTML高度）， HTMLOriginalWidth（HTML宽度）， Text（文本）
        /// </summary>
        SmartArtNodeTextCustomAttr, /// <summary>
        /// 查找指定Smartart的形状属性的自定义属性： Angle（顺时针旋转的角度由中心点来划分绕X轴旋转，比如矩形和圆形等），ContentType（形状的内容类型:姓氏格式,显示数值,百分比1或者0,图片文件r:link重要的要素）
        /// </summary>
        SmartArtShapeCustomAttr, /// <summary>
        /// 获取smartart文本框填充类型
        /// </summary>
        SmartArtTexture, //编辑点中文字区文本框的位置类型
        WrapFormat

    }
}
