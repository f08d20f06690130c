/*
 * Reads a Windows OS simulation XML configuration file, using a fixed file name inside a given
 * directory, and answers queries over it. FindNodes(string, string) reloads the file on every call
 * and resets the shared nodes list. It then parses the condition string into key/value pairs and
 * hands off to the recursive FindNodes overload. That overload matches one element name per level
 * and appends final-level elements that pass IsNodeByCondition to nodes. The other methods are
 * stateless helpers: they read attributes, collect ancestor attribute values, build resource
 * directories from ancestors, and convert between file extensions and FileType values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils
{
    public class WinOsUtils
    {
        private string xmlFile;     // Os操作题配置文件
        /// <summary>
        /// Accumulator for the recursive FindNodes. The string overload replaces it with a new list
        /// before each search, so a list it returned earlier is left untouched. Calling the
        /// recursive overload directly, however, appends to the most recent result.
        /// </summary>
        private List<XElement> nodes = new List<XElement>();        

        public WinOsUtils(string filePath)
        {
            // The file name comes from the same CommonUtils.ParamCfgConst.OsSimulaXmlFile() call
            // that QuestOfOperNet compares DetermineFile against.
            string ccFile = CommonUtils.ParamCfgConst.OsSimulaXmlFile();
            xmlFile = Path.Combine(filePath, ccFile);
            // Existence is checked only here. The file is read again on each FindNodes call, so it
            // must still exist at that point.
            if (!File.Exists(xmlFile))
            {
                throw new SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.IllegalMarkParamException("WinOsUtils", "未找到Os仿真配置文件");
            }
        }
        /// <summary>
        /// 读取Xml文件获得XElement节点
        /// </summary>
        /// <returns></returns>
        private XElement GetOsXmlConfig()
        {
            // Parses the whole file on each call; no parsed copy is kept between calls.
            return XElement.Load(xmlFile);
        }

        /// <summary>
        /// 通过配置获得节点树,并用propKeys对比。
        /// </summary>
        /// <param name="nodeNames">^分隔不限节点个数</param>
        /// <param name="conditionStr">多个条件属性值="condition1####condition2"</param>
        /// <returns></returns>
        public List<XElement> FindNodes(string nodeNames, string conditionStr="") 
        {
            nodes = new List<XElement>();
            XElement xe = GetOsXmlConfig();
            // Example: "Desktop^Menu^Item" becomes three names, matched one per depth level.
            List<string> proKeys = nodeNames.Split('^').ToList();
            // Conditions are separated by "####" and empty pieces are dropped. With the default
            // "", there are no conditions and every final-level element matches.
            string[] condition = conditionStr.Split(new string[]{"####"},StringSplitOptions.RemoveEmptyEntries);
             //{Name=O },{Name=3 , ParentNode=DesktopMenu }
            List<KeyValuePair<string, string>> conditions = new List<KeyValuePair<string,string>>();
            foreach (var con in condition)
            {
                // A condition with no '=' (index -1) or starting with '=' (index 0) is skipped
                // without notice.
                int index = con.IndexOf('=');
                if (index > 0) {
                    string key = con.Substring(0, index);
                    // The value keeps its leading '=', which IsNodeByCondition relies on. "Name=3"
                    // stores key "Name" and value "=3". "Name=$C$abc" stores value "=$C$abc",
                    // which selects a contains test.
                    string val = con.Substring(index);
                    conditions.Add(new KeyValuePair<string, string>(key, val));
                }
            }

            FindNodes(xe, proKeys, 0 , conditions);
            return nodes;
        }

        /// <summary>
        /// 按节点名称逐层查找节点，最后一层按条件筛选
        /// </summary>
        /// <param name="node"></param>
        /// <param name="proKeys">节点名称集合</param>
        /// <param name="cnt">begin 0</param>
        public void FindNodes(XElement node, List<string> proKeys, int cnt, List<KeyValuePair<string, string>> condition)
        {

            // At each level, only direct children carrying the current name are considered.
            List<XElement> list = node.Elements(proKeys[cnt]).ToList();
            // At the first level only, if the root has no direct child with that name, the search
            // falls back to all descendants. So the first name may sit at any depth, while later
            // names must be direct children.
            if (list.Count == 0 && cnt == 0) {
                list = node.Descendants(proKeys[cnt]).ToList();
            }
            foreach (var child in list)
            {
                // At the last name level, candidates are filtered and collected. At earlier levels
                // the search recurses one level deeper with cnt + 1.
                if (cnt == proKeys.Count() - 1)
                {
                    if (IsNodeByCondition(child, condition))
                    {
                        nodes.Add(child);
                    }
                }
                else
                {
                    FindNodes(child, proKeys, cnt + 1,condition);
                }
            }
        }
        /// <summary>
        /// Contains系统文件传递做特殊处理添加#####=$C$
        /// </summary>
        /// <param name="e"></param>
        /// <param name="propKeyValues"></param>
        /// <returns></returns>        
        private bool IsNodeByCondition(XElement e, List<KeyValuePair<string, string>> propKeyValues)
        {
            // With an empty condition list the loop body never runs, so the element matches.
            bool isExist = true;
            foreach (var kv in propKeyValues)
            {
                // A missing attribute fails its condition: control falls through to isExist =
                // false and break below.
                if (e.Attribute(kv.Key) != null )
                {
                    string operStr = "Equals";
                    string value1 = "";
                    string value2 = FormatStrToUpper(e.Attribute(kv.Key).Value);
                    // A value that starts with "=$C$" and has more text after it means a contains
                    // test on that text. Otherwise only the leading '=' is stripped and the test
                    // is equality. Both sides pass through FormatStrToUpper: "=$C$ ab" becomes
                    // "AB", which is contained in attribute "xaby" once it becomes "XABY". A value
                    // of exactly "=$C$" goes to the equality branch and compares against "$C$".
                    if (kv.Value.Length >4 && kv.Value.Substring(0, 4) == "=$C$")
                    {
                        operStr = "Contains";
                        value1 = FormatStrToUpper(kv.Value.Substring(4));
                    }
                    else
                    {
                        value1 = FormatStrToUpper(kv.Value.Substring(1));
                    }
                    // All conditions must pass; the first failure ends the loop and the method
                    // returns false.
                    if ((operStr.Equals("Equals") && value2.Equals(value1)) || (operStr.Equals("Contains") && value2.Contains(value1)))
                    {
                        continue;
                    }
                }
                isExist = false;
                break;
            }
            return isExist;
        }
        /// <summary>
        /// 为了比较方便，去掉半角和全角空格并转为大写
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string FormatStrToUpper(string val)
        {
            // Removes ordinary spaces and full-width spaces anywhere in the string, not only at
            // the ends, then upper-cases it. For example, "a b" becomes "AB".
            string[] trimStrs = new string[2] { " ", "　" };
            foreach (var str in trimStrs)
            {
                val = val.Replace(str, "");
            }
            return val.ToUpper();
        }
        /// <summary>
        /// 返回节点指定属性值
        /// </summary>
        /// <param name="e">需要返回属性的元素</param>
        /// <param name="proKeys">属性集合</param>
        /// <returns></returns>
        public List<string> GetAttributeVal(XElement e, string[] proKeys)
        {
            List<string> vals = new List<string>();
            // Keys the element lacks are skipped, so the result can be shorter than proKeys and
            // its positions need not line up with the keys.
            foreach (var key in proKeys)
            {
                if (e.Attribute(key)!=null) {
                    vals.Add(e.Attribute(key).Value.ToString());
                }
            }
            return vals;
        }
        /// <summary>
        /// 返回节点指定属性值
        /// </summary>
        /// <param name="e">需要返回属性的元素</param>
        /// <param name="key">属性</param>
        /// <returns></returns>
        public string GetAttributeVal(XElement e, string key,string defVal="")
        {
            // defVal is returned only when the attribute is absent. An attribute that exists with
            // an empty value returns "".
            string val = defVal;
            if (e.Attribute(key) != null)
            {
                val = e.Attribute(key).Value.ToString();
            }
            return val;
        }

        /// <summary>
        /// 找到父节点中指定属性总计10个
        /// </summary>
        /// <param name="e"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<string> GetParentAttributeVal(XElement e, string key)
        {
            List<string> vals = new List<string>();
            XElement parentEle = e;
            int cnt = 0;
            // Visits e itself plus at most nine ancestors (ten elements in all), and stops early
            // at the document root.
            while (parentEle != null && cnt < 10)
            {
                if (!string.IsNullOrWhiteSpace(this.GetAttributeVal(parentEle, key,"")))
                {
                    // Inserting at index 0 orders the values from the outermost visited ancestor
                    // down to e; blank values are skipped. Example: root Name="A" > child Name="B"
                    // > e Name="C" yields ["A","B","C"].
                    vals.Insert(0, this.GetAttributeVal(parentEle, key,""));
                }
                parentEle = parentEle.Parent;
                cnt++;
            }
            return vals;
        }
        /// <summary>
        /// 去掉第一个"."及其后的内容
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public string RemoveKzm(string file)
        {
            // Cuts at the first dot, so "a.b.txt" becomes "a". A name with no dot is returned
            // unchanged.
            int index = file.IndexOf(".");
            if (index != -1)
            {
                file = file.Substring(0, index);
            }
            return file;
        }    
        /// <summary>
        /// 枚举文件类型
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public FileType GetFileType(string fileName)
        {
            // Path.GetExtension returns only the last extension, including its dot, and it is
            // lower-cased here. So "Report.TAR.ZIP" gives ".zip" and FileType.Zip.
            string fileExt = Path.GetExtension(fileName).ToLower();
            FileType retType = FileType.Folder;
            switch (fileExt)
            {
                case ".txt":
                    retType = FileType.TXT;
                    break;
                case ".jnt":
                    retType = FileType.Jnt;
                    break;
                case ".rar":
                    retType = FileType.Rar;
                    break;
                case ".zip":
                    retType = FileType.Zip;
                    break;
                case ".bmp":
                    retType = FileType.Bmp;
                    break;
                case ".jpg":
                    retType = FileType.JPG;
                    break;
                case ".accdb":
                    retType = FileType.ACCDB;
                    break;
                case ".docx":
                    retType = FileType.DOCX;
                    break;
                case ".xlsx":
                    retType = FileType.XLSX;
                    break;
                case ".pptx":
                    retType = FileType.PPTX;
                    break;
                case ".mp3":
                    retType = FileType.MP3;
                    break;
                case ".exe":
                    retType = FileType.EXE;
                    break;
                case ".computer":
                    retType = FileType.Computer;
                    break;
                case ".disk":
                    retType = FileType.Disk;
                    break;
                case ".pdf":
                    retType = FileType.PDF;
                    break;
                case ".mp4":
                    retType = FileType.MP4;
                    break;
                // A name with no extension maps to Folder; any extension not listed maps to Other.
                case "":
                    retType = FileType.Folder;
                    break;
                default:
                    retType = FileType.Other;
                    break;
            }
            
            return retType;
        }

        /// <summary>
        /// 根据枚举返回文件扩展名
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public string GetFileTypeExtName(int fileType)
        {
            // The integer is cast without a range check. Values with no case here, such as
            // FileType.Other, fall out of the switch and return "", the same result as Folder and
            // Briefcase.
            FileType enumFileType = (FileType)fileType;
            string retExt = "";
            switch (enumFileType)
            {
                case FileType.Folder:
                case FileType.Briefcase:
                    retExt = "";
                    break;
                case FileType.TXT:
                    retExt = ".txt";
                    break;
                case FileType.Jnt:
                    retExt = ".jnt";
                    break;
                case FileType.Rar:
                    retExt = ".rar";
                    break;
                case FileType.Zip:
                    retExt = ".zip";
                    break;
                case FileType.Bmp:
                    retExt = ".bmp";
                    break;
                case FileType.JPG:
                    retExt = ".jpg";
                    break;
                case FileType.ACCDB:
                    retExt = ".accdb";
                    break;
                case FileType.DOCX:
                    retExt = ".docx";
                    break;
                case FileType.XLSX:
                    retExt = ".xlsx";
                    break;
                case FileType.PPTX:
                    retExt = ".pptx";
                    break;
                case FileType.MP3:
                    retExt = ".mp3";
                    break;
                case FileType.MP4:
                    retExt = ".mp4";
                    break;
                case FileType.PDF:
                    retExt = ".pdf";
                    break;
                case FileType.EXE:
                    retExt = ".exe";
                    break;
                case FileType.Computer:
                    retExt = ".computer";
                    break;
                case FileType.Disk:
                    retExt = ".disk";
                    break;
            }
            return retExt;
        }

        public string GetAttrVal(XElement xe,string attrName)
        {
            // Gives the same result as GetAttributeVal(xe, attrName) with its default of "".
            if (xe.Attribute(attrName)!=null)
            {
                return xe.Attribute(attrName).Value;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 资源保存相对目录
        /// </summary>
        /// <param name="xe"></param>
        /// <returns></returns>
        public string GetResourceDir(XElement xe)
        {
            string resPath = "";
            int cnt = 0;
            // The walk starts at the parent, so xe's own ResourceName is never included. Each
            // ancestor's ResourceName, or "" if absent, is prepended, and the walk stops after
            // including the first ResourceManager element.
            while (xe.Parent != null && cnt < 30)
            {
                xe = xe.Parent;
                string resName = GetAttrVal(xe, "ResourceName");
                // Path.Combine ignores an empty side, so an ancestor without ResourceName adds
                // nothing to the path. Example: xe under a Folder with ResourceName="Docs", itself
                // under a ResourceManager with ResourceName="Res", gives "Res\Docs" on Windows.
                resPath = Path.Combine(resName, resPath);
                if (xe.Name.ToString().Equals("ResourceManager"))
                {
                    break;
                }
                cnt++;
            }
            // cnt reaches 30 only after thirty ancestors were walked without meeting a
            // ResourceManager; that case returns "" instead of a partial path. If the root is
            // reached earlier without a ResourceManager, the path built so far is returned.
            if (cnt == 30)
            {
                return "";
            }

            return resPath;
        }

    }
}
