namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordPageSetupEnum
    {
        /// <summary>
        /// 枚举未枚举
        /// </summary>
        NotSupport, 
        /// <summary>
        /// 页面设置-纸张大小-宽度
        /// </summary>
        PaperWidth, 
        /// <summary>
        /// 页面设置-纸张大小-高度
        /// </summary>
        PaperHeight, 
        Page_TopMargin, // 页面设置-页边距-上
        Page_BottomMargin, // 页面设置-页边距-下
        Page_LeftMargin, // 页面设置-页边距-左
        Page_RightMargin, // 页面设置-页边距-右
        Page_Margin, // 页面设置-页边距-上、下 、左、右取同一值
        /// <summary>
        /// 页面设置-纸张大小-纸张大小
        /// </summary>
        PaperSize, 
        /// <summary>
        /// 文档的页码数量
        /// </summary>
        PageNums, 
        /// <summary>
        /// 页眉-基础属性/页脚-基础属性
        /// </summary>
        OddAndEvenPagesHeaderFooter, 
        /// <summary>
        /// 页面设置-纸张方向-纵向/横向
        /// </summary>
        PaperOrientation, 
        BackgroundFrameTitle, HeaderPicPersetColor, HeaderText, // 页眉文本
        HeaderTextRegex, // 页眉文本中找到寻找的字符的个数
        HeaderLinkToPrevious, // 页眉-链接到相关对象
        HeaderTextShape, // 页眉-图形对象数量
        /// <summary>
        /// 基于页脚视图查找打印文本的字符串
        /// </summary>
        FooterText, FooterFields,
        HeaderFields,
        /// <summary>
        /// 页脚-字体、对齐方式
        /// </summary>
        FooterTextAlignment, //  FooterTextAlignment是FooterText的增补，两个属性不能够合并，逻辑上面相对独立也不能够合并。
        textpath, textpathPos, TextBoxContent, TextBoxRotation, // 文本框文本水平流向
        TextBoxInSertMERGEFORMAT, // 插入了MERGEFORMAT域的文本框
        TextBoxTop, // 文本框顶端坐标
        Page_MarginCm, // 文档的页边距
        Page_GutterCm, // 装订线大小
        Page_HeaderDistanceCm, // 页眉边距
        Page_FooterDistanceCm, // 页脚边距
        IsHeaderExist, // 页眉是否存在
        IsFooterExist, // 页脚是否存在
        FooterPageNumbersStyle,// 页脚页码样式属性

        MirrorMargins,


        StartingNumber,// 指定纵向版式的起始页码


        PageNumberRestartNumberingAtSection,


        FooterPageShapeStyle,


        FooterPageShapeStyleNum,


        LinesPage,// 每页的行数


        FooterPageNumbersCount,// 文档的页码数量

        FooterShowFirstPageNumber,

        HeaderStartingNumber,// 文档头页码


        HeaderPageNumberStyle,// 页眉页码


        FooterStartingNumber,// 指定文档的正文/页脚起始页码


        DifferentFirstPageHeaderFooter,// 首页不同页眉页脚

        RestartNumberingAtSection,


        textpathOfPic,

        TwoPagesOnOne,//多页版式下的分页数量要求


        HeaderShapeWidth,// 页眉图片宽度

        HeaderShapeHeight,// 页眉图片高度


        HeaderBorderBottomWidth,



        HeaderBorderBottomColor,



        HeaderBorderBottomStyle,



        Page_BorderOutsideLineStyle,
        Page_BorderOutsideLineWidth,
        Page_BorderOutsideColor,
        Page_BorderShadow,
        LineNumbering,// 行号


        HeaderStyle,// 页眉样式
        FooterStyleAndContent,
        Page_GutterPos,


        PageVerticalAlignment,


        HeaderPoints,


        HeaderFont,// 页眉字体


        HeaderFontNameFarEast,// 页眉中文本的中文字体


        HeaderTextAlignment,// 页眉文本对齐方式


        HeaderProperties,// 页眉的页面布局属性



        FooterProperties,



        textpathTotalInfo,


        PageSetup_CharsLine,


        PageSetup_LinesPage,// 每页的行数

        CustomLabels,


        HeaderShapeAlternativeText,


        PageCustomAttr,


        Zoom,



        HeadersTextAll,
        FootersTextAll,

        RangeTextPageNumber,

        WaterMarkText,

        WaterMarkPicture,

        HeaderBuiltIn,

        SectionNumber,


    }
}
