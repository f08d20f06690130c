/*
 * Reads the OS simulation XML file from a given directory and returns matching elements as
 * XeNodeModel objects, with one NodeKeyValue per attribute. The constructor fixes the path and
 * fails at once if the file is missing. Every query reloads the file from disk, so no parsed tree
 * is kept between calls. FindNodeValue takes the first element with the model's NodeName and
 * LoadAllNodeValue takes all of them. FindNodeValueByKey filters that list to the first element
 * whose attributes include every pair in the query model.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml
{
    /// <summary>
    /// 操作系统xml文件发布查询
    /// </summary>
    public class OsScoringXmlQry
    {
        private readonly string xmlFile;

        public OsScoringXmlQry(string filePath)
        {
            string xmlFileName = ParamCfgConst.OsSimulaXmlFile();

            xmlFile = Path.Combine(filePath, xmlFileName);
            if (!File.Exists(xmlFile))
            {
                // Thrown from the constructor, so no instance is created for a directory without
                // the configured file.
                throw new IllegalMarkParamException("OsScoringXmlQry", "未找到Os仿真配置文件");
            }
        }


        private XElement GetOsXmlConfig()
        {
            XElement xll = XElement.Load(xmlFile);
            return xll;
        }


        public XeNodeModel FindNodeValue(XeNodeModel xm)
        {
            var xll = GetOsXmlConfig();

            // Descendants matches elements with this local name at any depth. The element taken
            // below is the first in document order.
            var nodes = xll.Descendants(xm.NodeName);
            if (nodes == null || nodes.Count() == 0)
                return null;

            var node = nodes.First();

            if (node == null)
                return null;

            var newXm = new XeNodeModel();
            foreach (var at in node.Attributes())
            {
                newXm.AddNodePropKv(new NodeKeyValue { PropKey = at.Name.LocalName, PropVal = at.Value });
            }
            return newXm;
        }


        public XeNodeModel FindNodeValueByKey(XeNodeModel xm)
        {
            var nodes = LoadAllNodeValue(xm);

            foreach (var node in nodes)
            {
                // The stored node's pairs are the source and the query's pairs are the target, so
                // extra attributes on the node do not prevent a match.
                if (IsEqualNodeKey(node.GetAllPropKeyVal(), xm.GetAllPropKeyVal()))
                    return node;
            }

            return null;
        }


        private bool IsEqualNodeKey(List<NodeKeyValue> nkvLstSrc, List<NodeKeyValue> nkvLstDest)
        {
            // Counts how many target pairs are found among the source pairs, comparing key and
            // value while ignoring case. The inner break lets each source pair count at most once.
            // Example: target {Type=1, Pwd=a} against source {Type=1, Pwd=A, PwdTips=x} reaches 2
            // at the second source pair and returns true. An empty source returns false, even for
            // an empty target.
            int destCnt = nkvLstDest.Count();
            int findCnt = 0;

            //  循环加载源
            foreach (var keyval in nkvLstSrc)
            {
                //  循环目的
                foreach (var nk in nkvLstDest)
                {
                    //  判断属性
                    if (keyval.PropKey.Equals(nk.PropKey, System.StringComparison.OrdinalIgnoreCase)
                        && keyval.PropVal.Equals(nk.PropVal, System.StringComparison.OrdinalIgnoreCase))
                    {
                        findCnt++;
                        break;
                    }
                }
                if (destCnt == findCnt)
                    return true;

            }
            return false;
        }



        public List<XeNodeModel> LoadAllNodeValue(XeNodeModel xm)
        {
            List<XeNodeModel> lst = new List<XeNodeModel>();

            XElement xll = GetOsXmlConfig();

            var nodes = xll.Descendants(xm.NodeName);

            XeNodeModel newXm;

            foreach (var node in nodes)
            {
                newXm = new XeNodeModel();
                foreach (var at in node.Attributes())
                {
                    newXm.AddNodePropKv(new NodeKeyValue { PropKey = at.Name.LocalName, PropVal = at.Value });
                }
                lst.Add(newXm);
            }

            return lst;
        }


    }

    public class NodeKeyValue
    {
       
        public NodeKeyValue()
        {            
        }

        public NodeKeyValue(string key,string val)
        {
            PropKey = key;
            PropVal = val;
        }

        public string PropKey { get; set; }
        public string PropVal { get; set; }
    }
}
