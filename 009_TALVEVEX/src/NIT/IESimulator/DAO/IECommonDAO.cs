/*
 * Stores each CommonModel as a level-3 element under a level-2 element below the file root, with
 * SID, Name and each property held as attributes. Every public method reloads the file through the
 * base class. The writing methods change the tree in memory and save it back before returning 1,
 * or return 0 without saving when nothing is found or allowed, while the read methods turn
 * attributes back into new CommonModel objects. Single-node lookups by name take the first match
 * at any depth, while SID lookups scan every element with that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using TALVEVEX.NIT.IESimulator.Model;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;

namespace TALVEVEX.NIT.IESimulator.DAO
{
    /// <summary>
    /// 通用属性文档dao
    /// </summary>
    public class IECommonDAO : IEBaseDAO
    {
        /// <summary>
        /// 添加系统参数设置文件节点
        /// </summary>
        /// <param name="cm"></param>
        /// <param name="isUniqueLevel3Node">是否3级嵌套下节点是否唯一，true则不允许插入节点名称为已存节点名称的</param>
        /// <returns>是否成功，1 成功，0 失败</returns> 
        public int AddModelNode(CommonModel cm,bool isUniqueLevel3Node=true)
        {
            XElement xeRoot = GetOsXmlConfig();
            // The uniqueness check covers elements of that name anywhere in the file, not just
            // under Level2NodeName. The non-short-circuit & still runs the search when
            // isUniqueLevel3Node is false.
            if ((IsExistNodeByName(xeRoot, cm.Level3NodeName)) & (isUniqueLevel3Node))
            {
                return 0;
            }

            XElement xeLevel2 = FindXEleByNode(xeRoot, cm.Level2NodeName);
            // A missing level-2 parent is created directly under the root together with the new
            // child.
            if (xeLevel2 == null)
            {
                xeRoot.Add(new XElement(cm.Level2NodeName,BulidNodeEleLvl3(cm)));
            }
            else
            {
                xeLevel2.Add(BulidNodeEleLvl3(cm));
            }

            SaveXml(xeRoot);
            return 1;
        }

        /// <summary>
        /// 构建第3层节点元素
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        private XElement BulidNodeEleLvl3(CommonModel cm)
        {
            // An empty SID becomes "1" and an empty Name becomes "DefaultName", so every written
            // node carries both attributes.
            XElement xeLevel3 = new XElement(cm.Level3NodeName,
                new XAttribute("SID", string.IsNullOrEmpty(cm.SID) ? "1" : cm.SID),
                new XAttribute("Name", string.IsNullOrEmpty(cm.Name) ? "DefaultName" : cm.Name)
                );
            // Property keys must differ from SID, Name and each other, because XElement.Add throws
            // InvalidOperationException on a duplicate attribute. Empty values are written as "-".
            foreach (NodeKeyValue nk in cm.GetAllPropKeyVal())
            {
                xeLevel3.Add(new XAttribute(nk.PropKey, string.IsNullOrEmpty(nk.PropVal) ? "-" : nk.PropVal));
            }

            return xeLevel3;
        }

        /// <summary>
        /// 更新系统参数设置文件
        /// </summary>
        /// <param name="cm">更新后的对象</param>
        /// <returns></returns>
        public int UpdateModelNode(CommonModel cm)
        {
            XElement xeRoot = GetOsXmlConfig();
            if (!IsExistNodeByName(xeRoot, cm.Level3NodeName))
            {
                return 0;
            }

            // Only the first element with this name in document order is updated, even when
            // several exist.
            XElement xeLevel3 = xeRoot.Descendants(cm.Level3NodeName).First();
            foreach (NodeKeyValue nk in cm.GetAllPropKeyVal())
            {
                // Empty values are written as "" rather than the "-" used on add; passing null
                // would make SetAttributeValue remove the attribute instead. Properties not in cm
                // stay unchanged.
                xeLevel3.SetAttributeValue(nk.PropKey, string.IsNullOrEmpty(nk.PropVal) ? "" : nk.PropVal);
            }

            SaveXml(xeRoot);
            return 1;
        }

        /// <summary>
        /// 通过xml节点内容检测该节点是否存在
        /// </summary>
        /// <param name="cm">包含节点名称的对象</param>
        /// <param name="nks">内容列表</param>
        /// <returns></returns>
        public int ExistModelNodeByContent(CommonModel cm, List<NodeKeyValue> nks)
        {
            XElement xe = GetOsXmlConfig();
            // Only the direct children of the first level-2 element are compared.
            XElement xeParent = FindXEleByNode(xe, cm.Level2NodeName);
            if (xeParent != null)
            {
                foreach (XElement xeChil in xeParent.Elements(cm.Level3NodeName))
                {
                    // Starting from false when nks is empty makes an empty list never match, so
                    // the method returns 0.
                    bool allMatch = nks.Count > 0;
                    foreach (NodeKeyValue nkv in nks)
                    {
                        // The comparison drops spaces and ignores case, so "Proxy Host" matches
                        // "proxyhost". A missing attribute counts as a mismatch, and PropVal must
                        // not be null.
                        if (xeChil.Attribute(nkv.PropKey) == null
                            || !xeChil.Attribute(nkv.PropKey).Value.ToString().Replace(" ", "").Equals(nkv.PropVal.Replace(" ", ""), StringComparison.OrdinalIgnoreCase))
                        {
                            allMatch = false;
                            break;
                        }
                    }
                    if (allMatch)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 从xml中读取cm对应节点的值
        /// </summary>
        /// <param name="cm">xml属性和值封装</param>
        /// <returns>返回cm封装对象</returns>
        public CommonModel LoadXmlNode(CommonModel cm)
        {
            XElement xe = GetOsXmlConfig();
            var answerFmtTemplates = xe.Descendants(cm.Level3NodeName);
            if (answerFmtTemplates == null || answerFmtTemplates.Count() == 0)
            {
                return null;
            }

            XElement xeLevel3 = answerFmtTemplates.First();
            if (xeLevel3 == null)
            {
                return null;
            }

            // The result lists every attribute, SID and Name included, as a property, besides
            // filling the SID and Name fields. Level2NodeName is left unset.
            CommonModel cmTmp = new CommonModel();
            foreach (XAttribute xa in xeLevel3.Attributes())
            {
                FillSidNameValue(cmTmp, xa);
                cmTmp.AddNodePropKv(new NodeKeyValue() { PropKey = xa.Name.LocalName, PropVal = xa.Value });
            }

            cmTmp.Level3NodeName = cm.Level3NodeName;

            return cmTmp;
        }

        /// <summary>
        /// 从xml中读取cm对应节点的值s
        /// </summary>
        /// <param name="cm">包含xml根节点 属性名称Level2NodeName, 节点名称Level3NodeName的对象</param>
        /// <returns>返回xml属性
        /// 值封装List</returns>
        public List<CommonModel> LoadAllXmlNodes(CommonModel cm)
        {
            // An empty list, not null, comes back when no element has this name.
            List<CommonModel> cms = new List<CommonModel>();

            XElement xeRoot = GetOsXmlConfig();
            var answerFmtTemplates = xeRoot.Descendants(cm.Level3NodeName);

            foreach (XElement xeLevel3 in answerFmtTemplates)
            {
                CommonModel cmTmp = new CommonModel();
                // Both level names are copied from cm, unlike LoadXmlNode, which sets only
                // Level3NodeName.
                cmTmp.Level2NodeName = cm.Level2NodeName;
                cmTmp.Level3NodeName = cm.Level3NodeName;
                foreach (XAttribute xa in xeLevel3.Attributes())
                {
                    FillSidNameValue(cmTmp, xa);
                    cmTmp.AddNodePropKv(new NodeKeyValue() { PropKey = xa.Name.LocalName, PropVal = xa.Value });
                }
                cms.Add(cmTmp);
            }

            return cms;
        }

        /// <summary>
        /// 将读取到的xml 键值对 转换到model属性中
        /// </summary>
        /// <param name="cmTmp"></param>
        /// <param name="att"></param>
        private void FillSidNameValue(CommonModel cmTmp, XAttribute att)
        {
            // Name checks are ordinal and case-sensitive, and other attributes are ignored here.
            if ("SID".Equals(att.Name.LocalName))
            {
                cmTmp.SID = att.Value;
            }
            else if ("Name".Equals(att.Name.LocalName))
            {
                cmTmp.Name = att.Value;
            }
        }

        /// <summary>
        /// 从xml根据SID删除对应节点的内容
        /// </summary>
        /// <param name="cm">xml属性和值封装</param>
        /// <returns>0为失败 1为成功</returns>
        public int DeleteModelNodeBySID(CommonModel cm)
        {
            XElement xeRoot = GetOsXmlConfig();
            if (!IsExistNodeByName(xeRoot, cm.Level3NodeName))
            {
                return 0;
            }

            var descendants = xeRoot.Descendants(cm.Level3NodeName);
            foreach (XElement des in descendants)
            {
                foreach (XAttribute att in des.Attributes())
                {
                    // SID matching is ordinal and case-sensitive, and a null cm.SID matches
                    // nothing.
                    if ("SID".Equals(att.Name.LocalName) && att.Value.Equals(cm.SID))
                    {
                        // Only the first matching element is removed. Returning right after Remove
                        // keeps the lazy Descendants enumeration from resuming over the changed
                        // tree.
                        des.Remove();
                        SaveXml(xeRoot);

                        return 1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 从xml根据SID更新对应节点的内容
        /// </summary>
        /// <param name="cm">xml属性和值封装</param>
        /// <returns>0为失败 1为成功</returns>
        public int UpdateModelNodeBySID(CommonModel cm)
        {
            XElement xeRoot = GetOsXmlConfig();
            if (!IsExistNodeByName(xeRoot, cm.Level3NodeName))
            {
                return 0;
            }

            var descendants = xeRoot.Descendants(cm.Level3NodeName);
            foreach (XElement des in descendants)
            {
                foreach (XAttribute att in des.Attributes())
                {
                    // The first element whose SID matches gets every property of cm written onto
                    // it; other elements with the same SID stay untouched.
                    if ("SID".Equals(att.Name.LocalName) && att.Value.Equals(cm.SID))
                    {
                        foreach (NodeKeyValue nk in cm.GetAllPropKeyVal())
                        {
                            des.SetAttributeValue(nk.PropKey, string.IsNullOrEmpty(nk.PropVal) ? "" : nk.PropVal);
                        }

                        SaveXml(xeRoot);

                        return 1;
                    }
                }
            }

            return 0;
        }
    }
}
