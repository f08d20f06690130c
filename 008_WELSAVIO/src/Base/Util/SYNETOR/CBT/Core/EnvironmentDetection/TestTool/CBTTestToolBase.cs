using SYNETOR.Infrastructure.OS;

namespace SYNETOR.CBT.Core.EnvironmentDetection.TestTool
{
    /// <summary>
    /// 考试用办公软件（Office 2010）的环境设置：保护视图、最近使用的文件、默认文档与资源位置，均写在当前用户的注册表中
    /// </summary>
    public abstract class CBTTestToolBase
    {
        /// <summary>
        /// Office 2010 中该程序的注册表项，如 Word、Excel、PowerPoint
        /// </summary>
        protected abstract string AppName { get; }

        protected string AppKey => @"HKEY_CURRENT_USER\Software\Microsoft\Office\14.0\" + AppName;

        /// <summary>
        /// 关闭受保护的视图，考生文件可直接编辑
        /// </summary>
        public virtual void InitExamEnvironment()
        {
            var key = AppKey + @"\Security\ProtectedView";
            WinRegistry.SetDWordValue(key, "DisableInternetFilesInPV", 1, true);
            WinRegistry.SetDWordValue(key, "DisableAttachementsInPV", 1, true);
            WinRegistry.SetDWordValue(key, "DisableUnsafeLocationsInPV", 1, true);
        }

        /// <summary>
        /// 清除最近使用的文件与位置列表
        /// </summary>
        public virtual void ResetRecentFiles(CBTTestToolParameter parameter)
        {
            WinRegistry.DeleteRegistryKey(AppKey + @"\File MRU", true);
            WinRegistry.DeleteRegistryKey(AppKey + @"\Place MRU", true);
        }

        /// <summary>
        /// 默认的文档位置设为考生目录
        /// </summary>
        public abstract void UpdateDocPath(CBTTestToolParameter parameter);

        /// <summary>
        /// 默认的资源（插入图片等）位置设为资源目录，程序没有此设置时不做处理
        /// </summary>
        public virtual void UpdateResPath(CBTTestToolParameter parameter)
        {
        }
    }
}
