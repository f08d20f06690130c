namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordFormatPictureEnum
    {
        NotSupport,
        /// <summary>
        /// 文字环绕方式
        /// </summary>
        WrapFormat,
        /// <summary>
        /// 是否含有图片映像
        /// </summary>
        ReflectionType,
        /// <summary>
        /// 设置图片是否显示
        /// </summary>
        PicVisible,
        /// <summary>
        /// 图片所在段落的段落样式
        /// </summary>
        ParaStyle,
        /// <summary>
        /// 指定大小的图片数量
        /// </summary>
        ShapeCountBySize,
        /// <summary>
        /// 指定文档中是否存在指定大小的图片
        /// </summary>
        PicWidth_CM,
        /// <summary>
        /// 文档中存在的图片的高度是是以厘米为单位的
        /// </summary>
        PicHeight_CM,
        /// <summary>
        /// 图片大小
        /// </summary>
        PicSize_CM,
        /// <summary>
        /// 图片-布局-对齐方式
        /// </summary>
        PicAlignment,
        /// <summary>
        ///  图片-布局-锁定标记
        /// </summary>
        PicKeepWithNext,
        /// <summary>
        /// 图片-布局-与文字一起移动
        /// </summary>
        PicNextText,
        /// <summary>
        /// 组合图中子图类型的查找
        /// </summary>
        GroupItemType,
        /// <summary>
        /// 获取图片数量
        /// </summary>
        ShapeCount,
        /// <summary>
        /// 图片样式
        /// </summary>
        PicStyle,
        /// <summary>
        /// 多图片对齐方式
        /// </summary>
        MultipleShapeAlign,
        /// <summary>
        /// 图片锚定的数量
        /// </summary>
        ShapeLockAnchorCount,
        /// <summary>
        /// 图片锁纵横比的数量
        /// </summary>
        LockAspectRatioCount
    }
}
