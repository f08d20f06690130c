namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum PptTransitionEnum
    {
        NotSupport,
        /// <summary>
        /// 演示文稿画布布局
        /// </summary>
        Layout,
        /// <summary>
        /// 应用于所选幻灯片的自定义版式
        /// </summary>
        CustomLayout,
        /// <summary>
        /// 要应用的模板名称
        /// </summary>
        TemplateName,

        // 填充类型 
        FillType,

        // 幻灯片背景-填充
        BgFillAttr,

        FillTransparency, // 背景填充-透明度

        SlideDisplayMasterShapes, // 是否隐藏背景图形

        GradientColorType, // 背景-填充-渐变-颜色,深紫,强调文字颜色 4,淡色 80%

        Show_EntryEffect, // 背景-特效-显示-缩放,表示有幻灯片切换动画

        PresetTexture, // 背景-填充-纹理

        PresetGradientType, // 背景-填充-渐变-浅色变体-线性向下 QP_Slide_Background_PresetGradientType

        GradientPath,// 渐变下面的一些路径

        BackgroundStyle,// PPt母版的背景样式

        SlideForeColor,

        SlideBackColor,
        Play_ShowWhenStopped
    }
}
