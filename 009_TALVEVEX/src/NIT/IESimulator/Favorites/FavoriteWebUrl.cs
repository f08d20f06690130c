using System;

namespace TALVEVEX.NIT.IESimulator.Favorites
{
    public class FavoriteWebUrl
    {
        public FavoriteWebUrl()
        {
            ID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 收藏夹名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 网页URL名
        /// </summary>
        public string UrlName { get; set; }

        /// <summary>
        /// 网页URL地址
        /// </summary>
        public string UrlAddress { get; set; }
    }
}
