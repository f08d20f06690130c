namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum PptShapePicExistEnum
    {
        NotSupport,
        /// <summary>
        /// 指定是否找到图片大小
        /// </summary>
        PicSize,
        /// <summary>
        /// 是否锁定纵横比
        /// </summary>
        IsLockAspectRatio,
        /// <summary>
        /// 图片宽度
        /// </summary>
        PicWidth,
        /// <summary>
        /// 图片高度
        /// </summary>
        PicHeight,
        /// <summary>
        /// 图片-顶
        /// </summary>
        PicTop,
        /// <summary>
        /// 图片-左
        /// </summary>
        PicLeft,
        /// <summary>
        /// 亮度
        /// </summary>
        PicFmtBrightness,
        /// <summary>
        /// 对比度
        /// </summary>
        PicFmtContrast,
        /// <summary>
        /// 图片-外侧条线-颜色
        /// </summary>
        PicBorderColor,
        /// <summary>
        /// 图片-外侧条线-宽度
        /// </summary>
        PicBorderWeight,
        /// <summary>
        /// 当且仅当该图片存在动画
        /// </summary>
        PicAnimationEffect,
        PicAnimationEffectType,
        /// <summary>
        /// 图片-图片样式
        /// </summary>
        PicStyle,
        /// <summary>
        /// 该图片是否存在
        /// </summary>
        PicIsExist,
        /// <summary>
        /// 图片名称
        /// </summary>
        PicName,
        /// <summary>
        /// 图片-动画-声音
        /// </summary>
        PicAnimateStart,
        /// <summary>
        /// 动画-效果-效果-选项
        /// </summary>
        PicAnimateProps,

        /// <summary>
        /// 图片-排列位置
        /// </summary>
        PicZOrderPosition, //  QP_Pic_ZOrderPosition三个字符串 位置的比较
        PicAngleOfRotation, // 图片的旋转方向

        /// <summary>
        /// 图片效果-映像
        /// </summary>
        PicEffects_Reflection,
        /// <summary>
        /// 图片效果-棱台-顶端
        /// </summary>
        PicEffects_Bevel_BevelTopType,

        PicEffects_Bevel_BevelBottomType, // 图片效果-棱台-底端

        PicEffects_3D_ExtRgb, //  图片效果-三维格式-底端表面颜色

        PicEffects_PresetThreeDFormat, // QP_PicFormat_PresetThreeDFormat, 图片效果-三维格式-深度大小


        PicEffects_3D_PresetMaterial, // 图片效果-材料类型

        PicEffects_Glow_ThemeColor, // 图片效果-发光


        PicEffects_3DRotation_PresetCamera, //   图片效果-三维旋转-预设类型

        PicEffects_Shadow_Style, // 图片效果-阴影-内部位置
        PicEffects_Shadow_Type, // 图片效果-阴影-预设类型

        PicEffects_Shadow_ForeColor, // 图片效果-阴影- 颜色 
        PicEffects_ShapeStyle, //  图片效果-可以左右边框描绘边框样式的“主题样式”选项


        PicEffects_Shadow_Blur, // 图片效果-阴影- 模糊
        PicEffects_Shadow_Transparency, // 图片效果-阴影- 透明度

        PicEffects_SoftEdge_Type, PicEffects_SoftEdge_Radius, // QP_PicFormat_SoftEdge_Radius, 图片效果-柔化边缘-大小 


        PicEffects_ArtisticEffect, //  QP_PicFormat_ArtisticEffect 图片效果-艺术效果-艺术效果设置列表格式
        PicAlignment_Top, //该文档指定页图片靠顶端对齐

        // 查找最大的相等距离，比如存在三个图片，第一个图片与第二个图片的距离
        // 第二个图片与第三个图片的距离为3cm，第三个图片三个图片的距离为4cm，最大的相等距离则在4，
        // 则返回4，
        MaxEqualDistancePicCount, // 获取最大的几个图片相同距离的图片数量

        IsExistTwoPicHaveThaSameDidFromLeftRigth, // 存在两个图片具有从左向右找小于三厘米的间距
        PicEffects_Custom,

        MasterPicStyle, // 主要应用于母版查找内容是否是图片的样式，
        //比如某个图片在文档里面加载现有的某种样式之后不会发生变化，那么文档里面该图片样式要与母版里面加载的图片样式一致

        MasterPicRecolor,// 图片-选项-重新着色


        /// <summary>
        /// 删除PPt背景的
        /// </summary>
        IsPicBackgroundRemoval // 是否删除PPt背景
    
    }
}
