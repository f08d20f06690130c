/*
 * Gives DAO subclasses access to the single XML file at IESimulatorConst.IESimultFullPathFile.
 * Each read loads the whole tree and SaveXml overwrites the whole file, so a change persists only
 * if the loaded tree is saved back.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;

namespace TALVEVEX.NIT.IESimulator.DAO
{
    public abstract class IEBaseDAO
    {
        /// <summary>
        /// 获得osConfig根节点元素封装对象
        /// </summary>
        /// <returns>返回osConfig根节点元素封装对象</returns>
        protected XElement GetOsXmlConfig()
        {
            XElement xeRoot = null;
            // A missing file is created with an empty WinIE root and saved at once, so later loads
            // find a valid document.
            if (!File.Exists(IESimulatorConst.IESimultFullPathFile))
            {
                xeRoot = new XElement("WinIE");
                xeRoot.Save(IESimulatorConst.IESimultFullPathFile);
            }
            else
            {
                xeRoot = XElement.Load(IESimulatorConst.IESimultFullPathFile);
            }

            return xeRoot;
        }

        /**
         * @param xeRoot 将xml文件元素保存到xml文件
         * @return void 
         */
        public void SaveXml(XElement xeRoot)
        {
            xeRoot.Save(IESimulatorConst.IESimultFullPathFile);
        }

        /**
         * @param xe, nodeName 判定XElement里是否存在名称为nodeName的子节点
         * @return bool 
         */
        protected bool IsExistNodeByName(XElement xe, String nodeName)
        {
            // Descendants matches at every depth below xe, not only its direct children.
            if (xe.Descendants(nodeName).Count() == 0)
            {
                return false;
            }

            return true;
        }

        /**
         * @param xe, nodeName 从XElement里找到名称为nodeName的第一个子节点
         * @return XElement 
         */
        protected XElement FindXEleByNode(XElement xe, String nodeName)
        {
            // Returns the first match in document order, or null when there is none.
            return xe.Descendants(nodeName).FirstOrDefault();
        }
    }
}
