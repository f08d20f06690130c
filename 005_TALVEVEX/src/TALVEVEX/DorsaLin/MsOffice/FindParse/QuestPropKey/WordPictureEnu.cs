namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordPictureEnu
    {
        NotSupport,
        /// <summary>
        /// 图片的名称 文档中的JPG图片名称
        /// </summary>
        PictureName,
        /// <summary>
        /// 文档图片的数量 文档中的JPG 图片的数量
        /// </summary>
        PictureCount,
        IsPictureArtEffect,
        PictureStyleFlag,



        IsPictureExist,// 文档中是否存在该图片
        PicShpPropExtCx,// 查找图片的“绝对图片宽度”


        PicShpPropExtCy,// 查找图片的“绝对图片高度”

        EmbeddedObjectAttr, // word中插入的嵌入式对象



    }
}
