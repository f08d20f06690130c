using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;

namespace TALVEVEX.NIT.IESimulator.Model
{
    /// <summary>
    /// IE仿真XML中的一个节点：第2层节点名称、第3层节点名称（即评分读取的节点名 NodeName）、SID、Name 及其属性键值
    /// </summary>
    public class CommonModel : XeNodeModel
    {
        public string Level2NodeName { get; set; }

        public string Level3NodeName { get => NodeName; set => NodeName = value; }

        public string SID { get; set; }

        public string Name { get; set; }
    }
}
