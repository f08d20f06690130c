namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordDocumentEnum
    {
        /// <summary>
        /// 文档枚举值
        /// </summary>
        NotSupport,
        PageFind, // QP_Document_PageFind 查找指定文档的页码
        MailMergeFile, // 查找文档邮件合并源文件名Document.MailMerge.OpenDataSource.Name
        InSertMERGEFIELD, //插入域项形成邮件合并域
        GetAllFieldCode, // 查找文档的所有域代码
        Find,// 此项主要指向查找方技术的关键属性：文字内容和查找目标。
        InSertExcel,// 插入电子表格到Word文档中
        ParaTitleFind, // 可以使用计算后的字体大小与对齐 原  QP_Document_ParaTitle
        ParaTitleOnlyFind, // 可以使用计算后的字体大小与对齐  QP_Document_ParaTitleOnly

        ParaTitleNotFont,

        FindTableOfContents, // 查找两条页码最远的行来进行比较
        FindColumns, // 根据解决方案案例:findColumns 修改而来
        FindColumnsSpacing, // 根据解决方案案例:findColumns 修改而来
        FindColumnWidth, // 测试参考方法Document_FindCloumns.cs执行findColumsnWidth
        FindTableOfContentsColumns,
        FindFiles,
        CoverFindAllAndNot,
        FindSectionType,// 如何查询文档的分页符类型
        FindStyleName, // 查找指定文档的样式名称
        FindHyperlinkAddress,
        FindFootnoteReference, // 查找指定文章脚注编号样式
        FootnoteNumberStyle, // 脚注编号样式
        FindTableOfContentsSectionNumber,// 定位到脚注并计算脚注所在节号
        IsStyleExist, // 某样式是否存在
        FindTableOfContentsPageNumber,// 查找目录域对应的页码（域前／域后）
        FindTableOfContentParagraphCount,// 查找目录域代码的域结果段落数量
        GetAllHeaderFieldCode, // 获取所有的页眉中的域代码

        GetAllHeaderInnerText,// 获取所有的页眉中的页眉文字
        GetAllFooterFieldCode,// 获取所有的页脚中的页脚域代码
        GetAllFooterInnerText, // 获取所有的页脚文字
        DocumentTheme,//  使用的主题
        SectionsCount,//文档节数量
        IsDocumentBuildingBlocksExist,//文档构建基准是否有数量
        ExistStyleFont, //存在的样式的字体
        ExistStylePoints,//存在样式的字号
        ExistStyleAlignment,//存在样式的对齐方式
        ExistStyleCharacterFirstIndent,// 存在样式的段落首行缩进
        IsZipPathExist,// 判断Zip压缩包是否存在
        //EndNote 尾注

        EndNoteSectionNumber,

        //用于查找指定域代码的图表格式的

        FindTableOfFiguresFormat,

        //取得目录属性
        FindTableOfContentAttr,


        // 通过多余设置查找脚注引用出现的页码与其脚注编码 前六位页码  后六位脚注编码

        TableOfContentsLevelAndPage,

        BackgroundForeColor,// 查找文档背景色的颜色属性值

        BackgroundTextureType,// 查找指定文档的背景纹理样式
        GradientStyle,// 获取文档的渐变样式

        PresetGradientType,//  获取指定文档的预设样式

        GetHeaderFirstJustification,// 基于文档来查找页眉设置了样式的数量是否大于2并且文档是否从第二节起始段落

        TotalPages,// 获取文档的总页数，包含了域、脚注、尾注等
        ProtectionType,
        ProtectedForForms, // 表单区域
        ExecuteUnprotect, //  撤销对文档的保护必须使用的密码

        HorizontalLineCount,// 水平线数量
        HorizontalLineDesc,//水平线的形状属性
        PageNumberAtMarginPosition,
        IsDocContainShapeOfMsoLine,//存在至少一根MsoLine类型的形状直线
        CustomDocumentProperties, BuiltInDocumentProperties, DocContentControls, PackageProperties, SdtBlockAbstract, SdtBlockText, SdtAliasLst,
        FindFieldCodeCount,// 获取文档的某域代码的数量

        GetOfficeMath,

        TableOfContentsFieldData, // 基于目录域代码的域结果数据

        IsTableOfContentsNew,//目录域域结果

        TableOfContentsCustomAttr,//用户自定义的目录样式

        LastSectionSymbol// 最后一个分节符的类型
    }
}
