namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum PptSlideMasterEffectEnum
    {
        NotSupport,
        EffectTextCharactor,//文本效果
        EffectRotation,//文本效果-旋转
        MasterTextShapeAttri,// 母版文字属性,主要用于文字颜色 
        MasterPictureExist, // 存在图片
        /// <summary>
        /// 母版-页脚-幻灯片编号-标题幻灯片中不显示
        /// </summary>
        FirstIsShowOfHeaderFooter,
        /// <summary>
        /// 母版-页脚-幻灯片编号-幻灯片编号
        /// </summary>
        SlideNumberIsShowOfHeaderFooter,
        /// <summary>
        /// 母版-页脚-幻灯片编号-日期和时间
        /// </summary>
        DateAndTimeIsShowOfHeaderFooter,
        /// <summary>
        /// 母版-页脚-幻灯片编号-根据语言格式自动更新
        /// </summary>
        DateAndTimeUseFormatOfHeaderFooter,
        /// <summary>
        /// 母版-页脚-幻灯片编号-语言格式的字符串
        /// </summary>
        DateAndTimeFormatOfHeaderFooter,
        /// <summary>
        /// 母版-页脚-幻灯片编号-固定的字符串
        /// </summary>
        DateAndTimeTextOfHeaderFooter,
        /// <summary>
        /// 母版-页脚-幻灯片编号-页脚
        /// </summary>
        MasterLayoutName,
        HeaderFooter_FooterText,
        PictureFormat_ColorType,// 图片-着色样式 
        /// <summary>
        /// 设计版下自定义版式的数量
        /// </summary>
        SlideMasterCustomLayoutCountByDesignName,
        /// <summary>
        /// 设计版下指定索引的自定义版式的名称
        /// </summary>
        SlideMasterCustmoLayoutIndexNameByDesignName,
        /// <summary>
        /// 设计版下指定索引的自定义版式的类型
        /// </summary>
        SlideMasterCustmoLayoutIndexPlaceHolderTypeByDesignName,
        /// <summary>
        /// 设计版下按名称查找自定义版式的所有属性
        /// </summary>
        SlideMasterCustomLayoutAllByDesignName,
        /// <summary>
        /// 设计版下是否存在特定名称的自定义版式
        /// </summary>
        SlideMasterCustomLayoutIsExistsByDesignName,
        /// <summary>
        /// 设计版下按名称查找自定义版式是否存在背景图形
        /// </summary>
        SlideMasterCustomLayoutBackPictureExistsByDesignName,
        /// <summary>
        /// 设计版下按名称查找幻灯片背景图形
        /// </summary>
        SlideMasterPictureExists,
        /// <summary>
        /// 设计版下按名称查找自定义版式背景图形
        /// </summary>
        SlideMasterCustomLayoutPictureExists,
        /// <summary>
        /// 针对母片的指定名称的设计版背景图形的填充类型
        /// </summary>
        SlideMasterCustomLayoutShapeFillType,
        /// <summary>
        /// 母片指定设计版名称版式是否隐藏背景图形
        /// </summary>
        SlideMasterCustomLayoutIsHideBgGraphicsByDesignName,
        /// <summary>
        /// 母片指定设计版名称版式的动画效果
        /// </summary>
        SlideMasterCustomLayoutAnimEffectByDesignName,
        /// <summary>
        /// 母片指定设计版名称版式的动画效果方向
        /// </summary>
        SlideMasterCustomLayoutAnimDirectionByDesignName,
        /// <summary>
        /// 母片指定设计版名称版式的动画效果持续时间
        /// </summary>
        SlideMasterCustomLayoutAnimDurationByDesignName,
        /// <summary>
        /// 母片指定设计版名称版式的动画效果触发类型
        /// </summary>
        SlideMasterCustomLayoutAnimTriggerTypeByDesignName,
        /// <summary>
        /// 母版图片透明度
        /// </summary>
        MasterPicTransparent,
        /// <summary>
        /// 母片指定设计版名称版式的图片透明度
        /// </summary>
        SlideMasterCustomLayoutPicTransparent,
        /// <summary>
        /// 母片指定设计版名称版式的图片透明度
        /// </summary>
        SlideMasterCustomLayoutPicTransparency,
        /// <summary>
        /// 指定名称的自定义版式的属性
        /// </summary>
        SlideMasterCustomLayoutAttr,
        /// <summary>
        /// 指定名称的自定义版式的形状属性
        /// </summary>
        SlideMasterCustomLayoutShapeAttri,
        /// <summary>
        /// 幻灯片母版-指定索引的母版名称
        /// </summary>
        PresMasterDesignNameByIndex,
        PresMasterDesignNames,
        /// <summary>
        ///  幻灯片母版背景图是否在母版中设定
        /// </summary>
        PicIsBackInMaster,
        /// <summary>
        /// 幻灯片母版自定义版式背景图是否在母版中设定
        /// </summary>
        PicIsBackInMasterCustomLayout,
        /// <summary>
        /// 幻灯片指定的母版主题颜色-已访问过的超链接颜色
        /// </summary>
        SlideMasterThemeColorSchemeRGB_FollowHyperLinkByIndex,
        /// <summary>
        /// 幻灯片指定的母版主题颜色-超链接颜色
        /// </summary>
        SlideMasterThemeColorSchemeRGB_HyperLinkByIndex,//超链接颜色
        SlideMasterTitleArtStyle, //  幻灯片母版标题-艺术字样式
        SlideMasterWordArtFormat, //  母版文字艺术字格式
        // 轮廓线颜色：白-背景1/深-15%
        SlideMasterFontLineForeColor, //  母版-标题-字体样式-轮廓-字体轮廓颜色
        SlideMasterFontLineForeWeight, //  母版-标题-字体样式-轮廓-粗细
        SlideMasterFontLineForeDashStyle, //  母版-标题-字体样式-轮廓-虚线
        SlideMasterTitleFontName, //  幻灯片母板标题字体的西文格式


        SlideMasterTitleFontNameFarEast, //  幻灯片母版标题字体的中文字体的格式

        SlideMasterTitleFontBold, //  母版标题是否加粗

        SlideMasterFontColor, //  母版标题文本颜色
        SlideMasterShapeHoriCenterByType, /// <summary>
        /// 母版指定类型形状的水平对齐方式
        /// </summary>
        SlideMasterShapeTextAlignByType, /// <summary>
        /// 母版指定类型形状的文本对齐方式
        /// </summary>
        SlideMasterShapeAttr, /// <summary>
        /// 用于比较形状区域大小
        /// </summary>
        SlideMasterShapeByFindAttr, /// <summary>
        /// 针对母片，但是体现的是设计版，用于比较区域大小
        /// </summary>
        SlideMasterShapeByTypeAttr, /// <summary>
        /// 针对母片下的指定名称的设计版，比较背景属性中的“隐藏背景”属性是否相同
        /// </summary>
        SlideMasterCustomLayoutIsPicBackGrd, /// <summary>
        /// 指定设计模板是否存在
        /// </summary>
        SlideMasterCustomLayoutIsExistByName, /// <summary>
        /// 获取幻灯片所有设计模板名称
        /// </summary>
        FindAllSlideMasterCustomLayoutName, /// <summary>
        /// 获取指定名称的设计模板是否存在图片
        /// </summary>
        SlideMasterCustomLayoutIsExistPicture, /// <summary>
        /// 获取指定名称的设计模板图片左侧位置
        /// </summary>
        SlideMasterCustomLayoutPictureLeft, /// <summary>
        /// 指定名称的设计模板标题框宽度
        /// </summary>
        SlideMasterCustomLayoutTitleWidth,
        OutLineSolidColor, // 母版-形状轮廓主题颜色

        OutLineFillSolidColor,
        /// <summary>
        /// 获取指定类型的设计模板宽度
        /// </summary>
        SlideMasterCustomLayoutShapeWidthByType, /// <summary>
        /// 获取指定名称的设计模板的指定类型的占位符形状的高度
        /// </summary>
        SlideMasterCustomLayoutShapeHeightByType, /// <summary>
        /// 获取指定名称的设计模板的指定类型的占位符形状的左侧位置
        /// </summary>
        SlideMasterCustomLayoutShapeLeftByType, /// <summary>
        /// 获取指定名称的设计模板的指定类型的占位符形状的顶部位置
        /// </summary>
        SlideMasterCustomLayoutShapeTopByType, // 设计版-大纲样式中的字体颜色 值对应ARGB格式的颜色值

        SlideMasterCustomLayoutShapeFontColor, // 设计版-大纲样式中的项目符号
        SlideMasterCustomLayoutShapeBulletType,
        SlideMasterCustomLayoutShapeBulletStyle, // 设计版-大纲样式-对齐方式-水平对齐方式
        SlideMasterCustomLayoutShapeAlignLeftByType, // 设计版-大纲样式-对齐方式-水平对齐方式
        SlideMasterCustomLayoutShapeAlignTopByType, /// <summary>
        /// 母版下的页脚背景设置中的-首片不显示-属性
        /// </summary>
        MstChkDontShowOnTitleSlideByMstName, /// <summary>
        /// 母版下的页脚背景设置中的-幻灯片编号-属性
        /// </summary>
        MstChkSlideNumberByMstName, /// <summary>
        /// 母版下的页脚背景设置中的-日期和时间-属性
        /// </summary>
        MstChkDateAndTimeVisibleByMstName, /// <summary>
        /// 母版下的页脚背景设置中的-语言格式的字符串
        /// </summary>
        MstDateAndTimeFormatByMstName, /// <summary>
        /// 母版下的页脚背景设置中的-固定的字符串
        /// </summary>
        MstDateAndTimeTextByMstName, /// <summary>
        /// 母版下的页脚背景设置中的-根据语言格式
        /// </summary>
        MstChkDateAndTimeUseFormatByMstName, /// <summary>
        /// 母版下的页脚背景设置中的-页脚
        /// </summary>
        MstChkFooterByMstName, /// <summary>
        /// 母版下的页脚背景设置中的-页脚文本
        /// </summary>
        MstFooterTextByMstName, /// <summary>
        ///	删除指定的无用母片
        /// </summary>
        DeleteUnUsedMaster
    }
}
