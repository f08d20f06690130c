using System.IO;
using SqlSugar;
using WELSAVIO.Base.VFS;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// 本地设置库（SQLite），首次使用时创建缺少的表
    /// </summary>
    public static class DBUtil
    {
        public static readonly string DbFile = new VFile("/App/Data/settings.db").Path();

        public static readonly SqlSugarClient Client;

        static DBUtil()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DbFile));
            Client = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = "DataSource=" + DbFile,
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true
            });
            Client.CodeFirst.InitTables<Property>();
        }
    }
}
