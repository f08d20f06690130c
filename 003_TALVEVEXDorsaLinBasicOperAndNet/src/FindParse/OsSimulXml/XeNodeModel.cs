using System;
using System.Collections.Generic;
using System.Linq;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml
{
    /// <summary>
    /// Os仿真XML中的一个节点：节点名称及其属性键值
    /// </summary>
    public class XeNodeModel
    {
        private readonly List<NodeKeyValue> nodePropKvs = new List<NodeKeyValue>();

        public string NodeName { get; set; }

        public void AddNodePropKv(NodeKeyValue kv)
        {
            nodePropKvs.Add(kv);
        }

        public List<NodeKeyValue> GetAllPropKeyVal()
        {
            return nodePropKvs;
        }

        /// <summary>
        /// 获取属性值（属性名不区分大小写），不存在时为null
        /// </summary>
        public string GetNodePropVal(string propKey)
        {
            NodeKeyValue kv = nodePropKvs.FirstOrDefault(p => p.PropKey.Equals(propKey, StringComparison.OrdinalIgnoreCase));
            return kv?.PropVal;
        }
    }
}
