namespace SYNETOR.CBT.Core.EnvironmentDetection.TestTool
{
    /// <summary>
    /// 考试用软件环境设置的参数：考生文档目录与资源目录
    /// </summary>
    public class CBTTestToolParameter
    {
        public string DocPath { get; private set; }

        public string ResPath { get; private set; }

        public void SetSingleDocPath(string path)
        {
            DocPath = path;
        }

        public void SetSingleResPath(string path)
        {
            ResPath = path;
        }
    }
}
