namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum PptSlideFindEnum
    {
        NotSupport,
        /// <summary>
        /// 是否存在文本节点
        /// </summary>
        HasTextContent,
        /// <summary>
        /// 是否存在日期节点
        /// </summary>
        HasDateContent,
        /// <summary>
        /// 是否存在文本
        /// </summary>
        IsExistsText,
        /// <summary>
        /// 找指定幻灯片形状的自定义属性
        /// </summary>
        ShapeCustomAttr,
        /// <summary>
        /// 找指定幻灯片的自定义属性
        /// </summary>
        SlideCustomAttr,
        OLEFormat,
        IsExistsTextInPpt, // 测试文本是否存在，提高效率
        ParaSpaceWithin, // 段落-缩进和间距-间距-行距
        ParaSpaceBefore, // 段落-缩进和间距-间距-段前
        ParaSpaceAfter, // 段落-缩进和间距-间距-段后


        TextHyperlinkSubAddress, //  文本超链接-本文档中的位置

        SlideFontSize, SlideFontName, SlideFontName_FarEast, // 中文字体和西文字体

        FontOrientation, // 文字方向
        SlidesFindTextCharactor, //  查找指定幻灯片的所有字符


        SlidePicNums,

        //  声音选项-声音选项-未播放时隐藏图标
        MediaTypeSoundAutoHideWhileNotPlayingNums,
        // 声音选项-声音选项-循环播放直到停止
        LoopUntilStopped,

        //  声音选项-声音选项-播放完返回开头
        MediaRewindMovie,

        IsExistMedia,

        MediaLength, // 插入选项--音频--视频--总时长,从而表示出视频时间40秒

        MediaEndPoint, MediaFormat_Volume, MediaFormat_Muted,

        StopAfterSlides, PlayOnEntry, //  声音选项-声音选项-在X张幻灯片后停止
        //  声音选项-声音选项-开始播放
        ThreeD_BevelTopType, ThreeD_BevelBottomType, //   QuestPro_PptThreeD_BevelBottomType 

        ThreeD_PresetMaterial, SlidesFindTextCharactorWithBullet, /// <summary>
        /// 其形状是否具有编号和项目符号属性
        /// </summary>
        SlidesFindTextCharactorBulletFormatType, /// <summary>
        /// 编号或项目符号设置的样式
        /// </summary>
        SlidesFindTextCharactorBulletFormatStyle, /// <summary>
        /// 项目符号-大小-大小
        /// </summary>
        SlidesFindTextCharactorBulletFormatRelativeSize, /// <summary>
        /// 设置项目符号与文本之间的距离，单位厘米
        /// </summary>
        SlidesFindTextCharactorBulletFormatNumber, // 段落-缩进和间距-缩进-文本之前
        /// <summary>
        /// 第一项的编号
        /// </summary>
        SlidesFindTextCharactorBulletFormatRelativeFontColor,SlidesFindTextCharactorWithBulletIndentLevel, /// <summary>
        /// 项目符号-项目符号-Wingdings
        /// </summary>
        SlidesFindTextCharactorBulletCharacter, /// <summary>
        /// 图片项目符号是否成功
        /// </summary>
        SlidesFindTextCharactorWithBulletPic, /// <summary>
        /// 所有的幻灯片母版是否成功插入图片项目符号
        /// </summary>
        SlideMasterFindTextCharactorWithBulletPic, /// <summary>
        /// 是否存在自动图形超链接
        /// </summary>
        HasSlideAutoShapeHyperlinkContent, /// <summary>
        /// 是否存在备注文本
        /// </summary>
        HasNotesPageText, /// <summary>
        /// 获取备注页文本
        /// </summary>
        GetNotePageText, /// <summary>
        /// 备注页中的形状属性
        /// </summary>
        NotePageShpFillType, /// <summary>
        /// 备注页中的形状梯度类型
        /// </summary>
        NotePageShpFileGradientColorType, /// <summary>
        /// 备注页中的形状预设纹理类型
        /// </summary>
        NotePageShpFilePresetGradientType, /// <summary>
        /// 幻灯片查找指定文本的字符段落对齐方式
        /// </summary>
        SlideParaAlignment, /// <summary>
        /// 幻灯片查找指定文本的字符段落缩减格式
        /// </summary>
        SlideParaIndentLevel, /// <summary>
        /// smartArt形状的超链接属性
        /// </summary>
        SmartArtHyperlinkAddress, /// <summary>
        /// 获取指定文本所在幻灯片的幻灯片数量
        /// </summary>
        GetSlideNumOfTextCharactor, /// <summary>
        /// 所有备注页文字
        /// </summary>
        GetAllNotesPageTextByFind, /// <summary>
        /// 是否存在文本
        /// </summary>
        TextIsExist, /// <summary>
        /// 文本框背景颜色
        /// </summary>
        TextFrameBackground, /// <summary>
        /// 文本框填充类型
        /// </summary>
        TextFrameFillType, /// <summary>
        /// 文本框填充透明度
        /// </summary>
        TextFrameFillTransparency, /// <summary>
        /// 通过指定文本查找文本框
        /// </summary>
        TextFrameShapeByFind, /// <summary>
        /// 幻灯片字符是否存在加粗属性
        /// </summary>
        SlideFontBold, /// <summary>
        /// 幻灯片字体的蓝颜色的值
        /// </summary>
        FontBlue, /// <summary>
        /// 幻灯片字体的红颜色的值
        /// </summary>
        FontRed, /// <summary>
        /// 幻灯片字体的绿颜色的值
        /// </summary>
        FontGreen, /// <summary>
        /// 幻灯片字体颜色
        /// </summary>
        SlideFontColor, /// <summary>
        /// 部分幻灯片字体的西文格式
        /// </summary>
        SlidePartFontName, /// <summary>
        /// 部分幻灯片字体的中文格式
        /// </summary>
        SlidePartFontName_FarEast, /// <summary>
        /// 部分幻灯片字体的字体加粗格式
        /// </summary>
        SlidePartFontBold, /// <summary>
        /// 部分幻灯片字体的下划线格式
        /// </summary>
        SlidePartFontUnderline, /// <summary>
        /// 部分幻灯片字体的阴影格式
        /// </summary>
        SlidePartFontShadow, /// <summary>
        /// 是否相同字体格式的属性值
        /// </summary>
        IsEqualPropValue_Font, /// <summary>
        /// 是否相同的字号格式的属性值
        /// </summary>
        IsEqualPropValue_FontSize, /// <summary>
        /// 是否相同的字体颜色格式的属性值
        /// </summary>
        IsEqualPropValue_FontColor, /// <summary>
        /// 部分幻灯片字体的字体大小
        /// </summary>
        SlidePartFontSize, /// <summary>
        /// 部分幻灯片字体的字体颜色
        /// </summary>
        SlidePartFontColor, /// <summary>
        /// 段落间距
        /// </summary>
        Spacing,

        ParaFmt_LeftIndent, //  幻灯片字符指定文本段落属性的左缩进

        ParaFmt_FirstIndent, //  幻灯片字符指定文本段落属性的首行左缩进

        ParagraphFormatBulletStyle,
        ParagraphFormatBulletType,
        SlideIsHidden, //   查找内容所在的指定的幻灯片是否是隐藏的幻灯片，是则返回相对的页数，例如是第2项则返回2

        ParagraphColumnCount, //  段落分栏布局栏数
        HasSlideAutoShapeName, /// <summary>
        /// 自动图形查找-指定形状内的文字内容
        /// </summary>
        SlideAutoShapeText, /// <summary>
        /// 自动图形查找-指定形状的动作设置超链接到图形所在位置
        /// </summary>
        SlideAutoShapeAction,             OutLineSolidThemeColor, //  形状轮廓颜色为实线的主体颜色

        IsOutLineSolidOfMasterAndSlide, FillSolidColor, //  找形状的填充色为实线填充的颜色

        IsFillSolidOfMasterAndSlide, /// <summary>
        /// 幻灯片是否存在指定形状的水平对齐方式
        /// </summary>
        SlideAlignment, SlidePictureShapeProperties_BlackWhiteMode, /// <summary>
        /// 指定图片的说明属性
        /// </summary>
        SlidePictureNvDrawing_TitleDesc, /// <summary>
        /// 指定smartart的说明属性
        /// </summary>
        SlideSmartArtNvDrawing_TitleDesc, /// <summary>
        /// 是否存在幻灯片母版主题颜色为已访问的超链接颜色
        /// </summary>
        ThemeColorSchemeRGB_FollowHyperLink, /// <summary>
        /// 获取指定文件的批注信息
        /// </summary>
        GetSlideComments, /// <summary>
        /// 文档页脚文本是否包含指定字符
        /// </summary>
        FooterText, /// <summary>
        /// 幻灯片下的指定幻灯片加载音频的帧数
        /// </summary>
        AudioImageLogo,

        ColumnNumber, /// <summary>
        /// 幻灯片指定的文本框分栏数量
        /// </summary>
        ColumnSpacing, /// <summary>
        /// 查询指定的形状类型的形状
        /// </summary>
        ShapeAttrOfType, /// <summary>
        /// 幻灯片字符的上标格式
        /// </summary>
        SlideFontSuperscript, /// <summary>
        /// 文档的颜色主题
        /// </summary>
        ThemeColorScheme, /// <summary>
        /// 参考针对幻灯片的对齐方式
        /// </summary>
        ObjectRelativeSlideAlignment
    }
}
