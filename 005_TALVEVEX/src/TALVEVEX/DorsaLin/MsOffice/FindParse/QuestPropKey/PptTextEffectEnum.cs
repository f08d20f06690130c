namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum PptTextEffectEnum
    {
        NotSupport,
        /// <summary>
        /// 文本特效是否存在
        /// </summary>
        IsExists,
        /// <summary>
        /// 文本特效形状名称
        /// </summary>
        ShapeName,
        /// <summary>
        /// 文本特效形状的特效文本（内容）
        /// </summary>
        ShapeTextEffectText,
        /// <summary>
        /// 文本特效形状是否存在指定形状有动画
        /// </summary>
        ShapeIsExistAnimateByShapeName,
        /// <summary>
        /// 文本特效指定形状的动画-动画-声音
        /// </summary>
        ShapeAnimateStartByShapeName, // 动画-动画-声音

        /// <summary>
        /// 指定形状名称形状的预设样式
        /// </summary>
        PresetShape,
        /// <summary>
        /// 艺术字预设样式
        /// </summary>
        PresetTextEffect,
        /// <summary>
        /// 查找形状艺术字的样式
        /// </summary>
        FindWordArtStyle,
        /// <summary>
        /// 查找形状样式
        /// </summary>
        FindShapeStyle,
        /// <summary>
        /// 艺术字-文字效果-阴影-样式
        /// </summary>
        ShapeTextShadowStyle,
        ShapeTextShadowType, // 艺术字-文字效果-阴影-预设类型
        ShapeWidth,
        ShapeHeight,
        ShapeLeft,
        ShapeTop,
        ShapeGlowColorObjTheme,
        ShapeGlowRadius,
        ShapeThreeD_Preset3DFmt,
        ShapeThreeD_RotationX,
        ShapeThreeD_RotationZ,
        ShapeAnimDuration,
        ShapeAnimDelay,
        ShapeAnimTriggerType,
        ShapeAnimEffect, // 动画效果
        ShapeAnimEffect_Options,

        ShapeAutoType, // 自动图形类型

        ShapeHyperlink,
        ShapeAllHyperlinks,
        ShapeAnimTimingRepeatCount,
        ShapeAnimTimingRepeatDuration,


        ShapeNumbers,
        ShapeByName_Width,
        ShapeByName_Height,
        ShapeByName_Top,
        ShapeByName_Left,
        ShapeByName_LineColor
    }
}
