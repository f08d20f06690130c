/*
 * Queries the IE simulation XML file and reads Base64-encoded lists of visited URLs. The static
 * pair ReadFileBase64Decode and IsURLVisited decodes a text file into CRLF-separated lines and
 * checks for an exact URL. Instances check in the constructor that the file exists. Public
 * FindNodes parses a caret-separated element path and a "####"-separated condition string. The
 * recursive overload then walks that path and collects matching elements into the nodes field.
 * Attribute values are compared after an attempted Base64 decode, removal of spaces and
 * upper-casing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils
{
    /// <summary>
    /// Ie 仿真配置工具
    /// </summary>
    public class IeUtils
    {
        private readonly string xmlFile;


        private static string Base64Decode(string strSrc)
        {
            // Throws FormatException on text that isn't Base64. Both callers catch it and fall
            // back to the raw text.
            byte[] bytes = Convert.FromBase64String(strSrc);
            return Encoding.UTF8.GetString(bytes);
        }


        public static string[] ReadFileBase64Decode(string srcFullFilePath)
        {
            UTF8Encoding utF8 = new UTF8Encoding();
            string base64Str = ReadFileUtils.ReadFileContent(srcFullFilePath, utF8);
            if (string.IsNullOrEmpty(base64Str))
            {
                return new string[0];
            }
            try
            {
                // A file that isn't Base64 keeps its raw text here, so both plain and encoded URL
                // lists are read.
                base64Str = Base64Decode(base64Str);
            }
            catch (Exception)
            {
            }
            // Only CRLF separates entries and empty entries are dropped, so a file with bare LF
            // line ends yields a single entry.
            string[] webSiteList = base64Str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            return webSiteList;
        }

        /// <summary>
        /// 是否访问过URL
        /// </summary>
        /// <param name="srcFullFilePath"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsURLVisited(string srcFullFilePath, string url)
        {
            string[] webSiteList = IeUtils.ReadFileBase64Decode(srcFullFilePath);

            return webSiteList.Contains(url);
        }


        /// <summary>
        /// Filled by the recursive FindNodes. The public overload replaces it with a new list on
        /// each call, so earlier results survive only in lists already returned.
        /// </summary>
        private List<XElement> nodes = new List<XElement>();


        public IeUtils(string filePath)
        {
            string xmlFileName = ParamCfgConst.IESimulaXmlFile();

            xmlFile = Path.Combine(filePath, xmlFileName);
            if (!File.Exists(xmlFile))
            {
                throw new IllegalMarkParamException("IeUtils", "未找到IE仿真配置文件");
            }
        }

        private XElement GetOsXmlConfig()
        {
            XElement xll = XElement.Load(xmlFile);
            return xll;
        }


        /// <summary>
        /// ^分隔节点列表
        /// ####分隔条件^属性1=$C$值1####属性2=值2####属性3=$C$值3
        /// 属性1包含值1，属性2等于值2并且属性3包含值3
        /// </summary>
        /// <param name="nodeNames"></param>
        /// <param name="conditionStr"></param>
        /// <returns></returns>
        public List<XElement> FindNodes(string nodeNames, string conditionStr = "")
        {
            nodes = new List<XElement>();
            XElement xll = GetOsXmlConfig();

            // E.g. 'WinIE^Favorites^FavItem' is a path of three element names, one per recursion
            // level.
            var nodeNameList = nodeNames.Split('^').ToList();

            var tmpStr = conditionStr.Split(new string[] { "####" }, StringSplitOptions.RemoveEmptyEntries);
            var condition = new List<KeyValuePair<string, string>>();
            foreach (string cnd in tmpStr)
            {
                var idx = cnd.IndexOf('=');
                // Parts with no '=' or starting with '=' are skipped. The value keeps its '=':
                // 'Name=$C$abc' gives key 'Name' and value '=$C$abc', which IsNodeByCondition
                // relies on.
                if (idx > 0)
                {
                    var key = cnd.Substring(0, idx);
                    var val = cnd.Substring(idx);

                    condition.Add(new KeyValuePair<string, string>(key, val));
                }
            }
           
            FindNodes(xll, nodeNameList, 0, condition);

            return nodes;
        }



        /// <summary>
        /// 递归找节点
        /// </summary>
        /// <param name="node"> 当前节点 </param>
        /// <param name="proKeys"> 要找的节点列表 </param>
        /// <param name="cnt"></param>
        /// <param name="condition"> 条件 属性值 </param> 
        public void FindNodes(XElement node, List<string> proKeys, int cnt, List<KeyValuePair<string, string>> condition)
        {
            // Only direct children are followed. At level 0 only, if the root has no child with
            // the first name, any descendant with that name is taken instead.
            List<XElement> xWebFavorites = node.Elements(proKeys[cnt]).ToList();
            if (0 == xWebFavorites.Count && 0 == cnt)
                xWebFavorites = node.Descendants(proKeys[cnt]).ToList();
            foreach (XElement eleTemp in xWebFavorites)
            {
                // The condition is tested only on elements at the last step of the path; earlier
                // steps just recurse.
                if (cnt == proKeys.Count() - 1)
                {
                    if (IsNodeByCondition(eleTemp, condition))
                    {
                        nodes.Add(eleTemp);
                    }

                }
                else
                    FindNodes(eleTemp, proKeys, cnt + 1, condition);
            }
        }

        private bool IsNodeByCondition(XElement e,
            List<KeyValuePair<string, string>> condition)
        {
            // An empty condition list accepts every element. A missing attribute or a failed
            // comparison rejects the element at once.
            bool flag = true;
            foreach (var kv in condition)
            {
                if (null != e.Attribute(kv.Key))
                {
                    string operateType = "Equals";
                    string cndInfo = "";

                    if (kv.Value.Length > 4 && kv.Value.Substring(0, 4) == "=$C$")
                    {
                        operateType = "Contains";
                        cndInfo = FormatStrToUpper(kv.Value.Substring(4));
                    }
                    else
                    {
                        cndInfo = FormatStrToUpper(kv.Value.Substring(1));
                    }

                    string realVal = e.Attribute(kv.Key).Value;
                    // Stored values may be Base64. If decoding throws, the raw value is normalized
                    // instead.
                    try
                    {
                        realVal = FormatStrToUpper(Base64Decode(e.Attribute(kv.Key).Value));
                    }
                    catch
                    {
                        realVal = FormatStrToUpper(realVal);
                    }

                    if ((operateType.Equals("Equals") && realVal.Equals(cndInfo))
                        || (operateType.Equals("Contains") && realVal.Contains(cndInfo)))
                    {
                        continue;
                    }
                }
                flag = false;
                break;
            }
            return flag;
        }

        /// <summary>
        /// Removes half-width and full-width spaces, then upper-cases using the current culture, so
        /// 'Bai Du' gives 'BAIDU'.
        /// </summary>
        public string FormatStrToUpper(string val)
        {
            //  去除全角 "　" &半角 " " 空格
            var mark = new[] { " ", "　" };
            foreach (var m in mark)
            {
                val = val.Replace(m, "");
            }
            return val.ToUpper();
        }

        public string GetAttributeVal(XElement e, string key, string defVal = "")
        {
            // Returns defVal when the attribute is absent.
            var val = defVal;

            if (null != e.Attribute(key))
            {
                val = e.Attribute(key).Value.ToString();
            }
            return val;
        }
    }
}
