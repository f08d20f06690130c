/*
 * Lists resource kinds and the kinds of object that can own a resource; owner values reuse
 * BizObjectType numbers, so they convert directly to and from those codes.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 资源类型
    /// </summary>
    public enum ResourceType
    {
        Html = 1,
        Audio = 2,
        Video = 3,
        ContentDoc = 4,
        AnswerDoc = 5,
        File = 6,
        MarkFile = 7,
        MaterialFile = 8,
        SampleFile = 9,

        // 程序（008）使用的名称：素材文件的同义名称；图片
        Material = MaterialFile,
        /// <summary>
        /// COMMON and PaperDataFile are aliases with MaterialFile's value 8, so a stored 8 cannot
        /// tell these names apart.
        /// </summary>
        COMMON = MaterialFile,
        PaperDataFile = MaterialFile,
        /// <summary>
        /// Picture takes 10, the next value after the distinct 1 to 9 range.
        /// </summary>
        Picture = 10,
    }

    /// <summary>
    /// 资源的拥有者类型
    /// </summary>
    public enum ItemResourceTargetType
    {
        Item = (int)BizObjectType.Item,
        SubItem = (int)BizObjectType.SubItem,
        Interaction =(int)BizObjectType.Interaction,
        MarkStandard = (int)BizObjectType.ItemMarkStandard
    }
}
