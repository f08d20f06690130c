using SYNETOR.Infrastructure.OS;

namespace SYNETOR.CBT.Core.EnvironmentDetection.TestTool
{
    public class CBTTestTool_MSOfficeWord2010 : CBTTestToolBase
    {
        protected override string AppName => "Word";

        public override void UpdateDocPath(CBTTestToolParameter parameter)
        {
            WinRegistry.SetStringValue(AppKey + @"\Options", "DOC-PATH", parameter.DocPath, true);
        }

        public override void UpdateResPath(CBTTestToolParameter parameter)
        {
            WinRegistry.SetStringValue(AppKey + @"\Options", "PICTURE-PATH", parameter.ResPath, true);
        }
    }

    public class CBTTestTool_MSOfficeExcel2010 : CBTTestToolBase
    {
        protected override string AppName => "Excel";

        public override void UpdateDocPath(CBTTestToolParameter parameter)
        {
            WinRegistry.SetStringValue(AppKey + @"\Options", "DefaultPath", parameter.DocPath, true);
        }
    }

    public class CBTTestTool_MSOfficePowerPoint2010 : CBTTestToolBase
    {
        protected override string AppName => "PowerPoint";

        public override void UpdateDocPath(CBTTestToolParameter parameter)
        {
            WinRegistry.SetStringValue(AppKey + @"\RecentFolderList", "Default", parameter.DocPath, true);
        }
    }
}
