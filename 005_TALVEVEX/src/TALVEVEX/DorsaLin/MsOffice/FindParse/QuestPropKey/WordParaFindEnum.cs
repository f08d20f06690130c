/*
 * Enumerates the keys a Word find query uses to pick which property to read: character font,
 * paragraph spacing and indents, fields, index entries, columns, borders, shading, footnotes and
 * endnotes, text effects, tabs, hyperlinks, style settings and comments. Values are implicit and
 * consecutive. Members that share a line are counted in the order written, so Points is 1 and
 * LineUnitBefore is 15.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordParaFindEnum
    {
        /// <summary>
        /// 按枚举查找Word文档内容
        /// </summary>
        NotSupport,

        /// <summary>
        /// 字体格式设置-字体字号 字体-大小
        /// </summary>
        Points,

        /// <summary>
        /// 单项字体格式设置-字体-西文字体
        /// </summary>
        Font,

        /// <summary>
        /// 单项字体格式-字体-中文字体
        /// </summary>
        Font_Xw,

        /// <summary>
        /// 字体查找与字体格式设置-字体颜色
        /// </summary>
        FontColor,

        /// <summary>
        /// 字体格式设置-字体颜色-颜色
        /// </summary>
        ColorIndex,

        /// <summary>
        /// 字符格式查找-字体效果-加粗
        /// </summary>
        Bold,

        /// <summary>
        /// 字符格式设置-效果-斜体
        /// </summary>
        Italic,

        /// <summary>
        /// 字体查找-字体效果-下划线
        /// </summary>
        Underline,

        /// <summary>
        /// 字体效果-下划线-下划线颜色
        /// </summary>
        UnderlineColor,

        /// <summary>
        /// 指定文本是否存在
        /// </summary>
        IsExists,

        /// <summary>
        /// 通过文本字符的前后的字符查找指定的文本
        /// </summary>
        FindBeforeAfterCharacter,

        TwoLinesInOne,


        HorizontalPositionRelativeToPage,


        VerticalPositionRelativeToPage,


        /// <summary>
        /// LineUnitBefore, like Alignment and CharacterFirstIndent below, also appears in
        /// WordFormatParaGraphEnum. That is a separate type where the same name has another number:
        /// LineUnitBefore is 1 there but 15 here. A cast between the two enums does not keep the
        /// meaning.
        /// </summary>
        LineUnitBefore,


        LineUnitAfter,


        SpaceBefore,


        SpaceAfter,


        Orientation,


        LineSpacingRule, //段落-缩进和间距 行距


        /// <summary>
        /// Counting on from LineSpacingRule at 20, LineSpacingRule_1 is 21 here, but 9 in
        /// WordFormatParaGraphEnum.
        /// </summary>
        LineSpacingRule_1,
        LineSpacingRule_2,
        Alignment,


        KeepWithNext,


        KeepTogether,


        HalfWidthPunctuationOnTopOfLine,

        AddSpaceBetweenFarEastAndAlpha,

        AddSpaceBetweenFarEastAndDigit,

        CharacterFirstIndent,

        FootnoteNumberStyle,

        SectionNumber,

        AdjustedPageNumber,

        IsTextExistOfPage,

        IsFieldRefExist,

        AllFieldRefText,

        FontColorFromScheme, // 基于主题中的属性修改而来的字体颜色


        FontRBGColorFromScheme,

        IsBorderBottomVisible,

        CharacterLeftIndent, // 段落缩进和间距-缩进-左侧


        CharacterRealLeftIndent, // 获取标题的左侧实际缩进 LeftIndent + FirstIndent


        CharacterRightIndent, // 段落-缩进和间距-缩进-右侧


        ParaStyle, // 段落-缩进和间距-常用样式


        ParaStyleDescription, // 段落样式的不同描述


        SpaceBeforeAuto,

        SpaceAfterAuto,

        ParaNumberStyle,

        ParaNumberText,
        ParaNumberToInt,


        ParaNumberStyle_PicFontSize, // 图片形式的序号的字号


        ParaNumber_TrailingCharacter,

        FormulaSuperscript,

        FormulaSubscript,

        FindColumns,

        FindColumnsEvenlySpaced,
        FindBreaksColumns,
        OutlineLevel,
        IsFieldSequenceExist,
        GetFieldCodeOfAll,
        GetFieldCodeByIndex,
        GetFieldResultOfAll,
        IsFieldEmbedOrLinkExist,
        IsFieldEmbedOrLinkCodeText,
        IsDisplayAsIcon,
        FieldEmbedOrLinkIconLable,
        FieldIndexEntryCount,
        IsTestExistInIndex,
        IndexInfo,
        IndexText,
        PageBreakBefore, // 段前分页


        WidowControl, // 孤行控制


        PageNumber,
        IsTwoTextInOnePage,

        IsTextAndCanvasAtTheSamePage,

        /// <summary>
        /// 段落边框
        /// </summary>
        BorderOutsideColor,

        BorderShadowFlag,

        BorderLineWidth,

        BorderLineStyle,

        FindColumnsSpacing,
        FindColumnWidth,
        FindColumnWidthOrder,

        FontSpacing,

        FontPosition,


        CharAccent,


        Shading_Color,


        Shading_ColorIndex,


        Shading_Texture,

        ShadingForegroundPattern_Color,

        ShadingForegroundPattern_ColorIndex,

        /// <summary>
        /// The two members on this line take two consecutive values, HighlightColor first.
        /// </summary>
        HighlightColor, ColLine,
        FootnotesText,

        EndnotesText,

        EndnotesNumber,
        FootnotesNumber,
        FootnotesProps,


        Footnotes_Separator,


        Footnotes_NumberStyle,//脚注编码的编号样式

        Footnotes_NumberStyle2,
        Endnotes_Separator,
        EndnotesProps,
        FootnotesSuperscript,

        /// <summary>
        /// Every name on this line is its own member, numbered one after another from
        /// EndnotesSuperscript. Reordering them changes the value of each one moved and of
        /// everything after.
        /// </summary>
        EndnotesSuperscript, TextShadowStyle, TextShadowOffset, TextShadowType, TextShadowForeColor, TextShadowInfo, FillTextEffect, AllTextEffect, FillTextEffectType, TextOutlineEffectColor, TextOutlineEffectLineWidth, TextOutlineColor, IsTextEffectReflectionExist, TextEffectReflectionInfo, TextGlowStyle, PaperOrientation, TabStop_AllDescription, CustomTab, CustomTabIsSame, FitTextWidth, FitTextWidth_Character, FontScaling, FindHyperlinkAddress, FollowedHyperlinkThemeColor, HyperlinkThemeColor, HyperlinkColor, RangeParaContent, FindCustomAttr,

        /// <summary>
        /// 指定页面是否只有一页
        /// </summary>
        IsOnePage,


        /// <summary>
        /// The Style-prefixed keys form one block, followed by CommentText and CommentCount as the
        /// final two members. Appending after CommentCount is the only change that keeps all
        /// earlier values.
        /// </summary>
        StyleFont, StyleFontWest, StylePoints, StyleBold, StyleFontColor, StyleShadingBackColor, StyleLineUnitBefore, StyleLineUnitAfter, StyleSpaceBefore, StyleSpaceAfter, StyleKeepWithNext, StyleAlignment, StyleCharacterFirstIndent, StyleOutlineLevel, StyleBorderSideColor, StyleSideLineWidth, StyleSideLineStyle, StyleParaNumberStyle, StyleParaDescription, StyleLineSpace, StyleLineSpacingRule, StyleLeftIndent, StyleProperties, CommentText, CommentCount
    }
}
