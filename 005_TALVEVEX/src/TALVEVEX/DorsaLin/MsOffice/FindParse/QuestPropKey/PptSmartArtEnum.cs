/*
 * Names the SmartArt property keys a PowerPoint find query can ask for. No member has an explicit
 * value, so NotSupport is 0 and each later member is one more than the one before it, which makes
 * HasSmartArt 1 and SmartArtNum 2.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum PptSmartArtEnum
    {
        /// <summary>
        /// As the zero member, this is what an unassigned field or default(PptSmartArtEnum) holds.
        /// </summary>
        NotSupport,
        HasSmartArt,
        SmartArtNum,
        SmartArtLayout,// 格式-其他布局


        SmartArtFillType,// 格式-填充-类型 与QP_SmartArt_Nodes_FillType类型完全相同


        /// <summary>
        /// 第二个节点的文本
        /// </summary>
        SmartArtNodeText,
        SmartArtSubNodeText,// SmartArt形状子节点的文本
        /// <summary>
        /// 是否存在指定SmartArt节点文本
        /// </summary>
        IsExistSmartArtNodeText,
        /// <summary>
        /// 获取SmartArt形状子节点的数量
        /// </summary>
        GetSaSubNodeCount,
        /// <summary>
        /// Smartart-格式-自由线-样式
        /// </summary>
        SmartArtNodeShapeStyle,
        /// <summary>
        /// Smartart-格式-字体-样式-预设文字效果
        /// </summary>
        SmartArtNodePresetTextEffect,
        SmartArtNode,
        SmartArtAnimationEffect,// SmartArt动画效果名称 
        SmartArtAnimateStart,// 动画-动画-效果 
        SmartArtQuickStyle,// 设计-标题栏图形-快速样式
        SmartArtEffectOptions_VanishingPoint,// 动画-动画-效果-效果设置-方向
        SmartArtEffectOptions_Sequence,// 动画-动画-效果-效果设置-顺序
        SmartArtEffectType,// 动画-动画-效果-效果设置-效果
        SmartArtNodeTextFontName,
        SmartArtNodeTextFontPropVals,
        HasSmartArtNodeText,
        SmartArtColorName,

        /// <summary>
        /// These three hyperlink keys are separate members with consecutive values.
        /// </summary>
        SmartArtNodeHyperlink,
        SmartArthlinkClick,
        SmartArthlinkClickUri,


        SmartArtNodeIsAssistantByText,

        SmartArtNodeLayoutByText,

        SmartArtNodeAnimateDuration,//动画-计时-持续时间

        SmartArtSoundEffect,

        SmartArtEffectOptions_Sequence_Xml,

        SmartArtTexture,

        SmartArtPicNum,
        SmartArtBgTexture,
        SmartArtNodeShapeAttr, // SmartArt节点所有的形状属性

        SmartArtShapeGroup,
        /// <summary>
        /// A new member added after this last one leaves every existing value unchanged. Inserting
        /// one earlier shifts every member after it by one.
        /// </summary>
        SmartArtAnimateCustom// SmartArt动画效果自定义
    }
}
