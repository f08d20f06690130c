/*
 * Wraps IECommonDAO so callers can read, add, update and delete level-3 nodes of the settings XML
 * file. Each call creates a fresh DAO that reloads the file from disk, so no state is kept between
 * calls. The update methods fall back to adding: a 0 from the DAO update triggers an add, which
 * gives upsert behaviour, and callers get 1 when something was written and 0 when nothing was.
 */
using System.Collections.Generic;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.DAO;
using TALVEVEX.NIT.IESimulator.Model;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;

namespace TALVEVEX.NIT.IESimulator.BLL
{
    public class IECommonBLL
    {
        /// <summary>
        /// 更新系统参数设置文件
        /// </summary>
        /// <param name="cm"></param>
        /// <returns>是否成功，1 成功，0 失败</returns>
        public int UpdateSettingXml(CommonModel cm)
        {
            IECommonDAO ieDAO = new IECommonDAO();
            int ret = ieDAO.UpdateModelNode(cm);
            // 0 means no node named Level3NodeName exists anywhere in the file, so the unique add
            // that follows does not hit its duplicate check.
            if (ret == 0)
            {
                return ieDAO.AddModelNode(cm, true);
            }
            return ret;
        }

        /// <summary>
        /// 插入系统参数设置文件
        /// </summary>
        /// <param name="cm"></param>
        /// <returns>是否成功，1 成功，0 失败</returns>
        public int AddSettingXml(CommonModel cm)
        {
            IECommonDAO ieDAO = new IECommonDAO();
            return ieDAO.AddModelNode(cm, false);
        }

        /// <summary>
        /// 插入系统参数设置文件
        /// </summary>
        /// <param name="cm">系统模型对象</param>
        /// <param name="nks">用于检测节点是否已存在的属性键值列表</param>
        /// <returns>是否成功，1 成功，0 失败</returns>
        public int AddOsSettingXml(CommonModel cm, List<NodeKeyValue> nks=null)
        {
            IECommonDAO ieDAO = new IECommonDAO();
            int ret = 0;
            // With nks null the node is always appended. Otherwise it is appended only when no
            // sibling matches every key, and an empty list never matches, so it also appends. A
            // match leaves ret at 0.
            if(nks == null || ieDAO.ExistModelNodeByContent(cm,nks) == 0)
            {
                ret = ieDAO.AddModelNode(cm, false);
            } 
            return ret;
        }

        /// <summary>
        /// 读取系统参数设置文件
        /// </summary>
        /// <param name="cm">系统模型对象</param>
        /// <returns>CommonModel模型对象，如果结果不存在，返回null</returns>
        public CommonModel LoadXmlNode(CommonModel cm)
        {
            IECommonDAO ieDAO = new IECommonDAO();
            return ieDAO.LoadXmlNode(cm);
        }

        /// <summary>
        /// 读取所有系统参数设置文件
        /// </summary>
        /// <param name="cm">系统模型对象</param>
        /// <returns>CommonModel模型对象列表</returns>
        public List<CommonModel> LoadAllXmlNodes(CommonModel cm)
        {
            IECommonDAO ieDAO = new IECommonDAO();
            return ieDAO.LoadAllXmlNodes(cm);
        }

        /// <summary>
        /// 删除系统参数设置文件节点
        /// </summary>
        /// <param name="cm"></param>
        /// <returns>是否成功，1 成功，0 失败</returns> 
        public int DeleteModelNodeBySID(CommonModel cm)
        {
            IECommonDAO ieDAO = new IECommonDAO();
            int ret = ieDAO.DeleteModelNodeBySID(cm);
            return ret;
        }

        /// <summary>
        /// 更新系统参数设置文件
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public int UpdateSettingXmlBySID(CommonModel cm)
        {
            IECommonDAO ieDAO = new IECommonDAO();
            int ret = ieDAO.UpdateModelNodeBySID(cm);
            // Falls back to a non-unique add, so when nodes with this name exist but none carries
            // the SID, a new sibling is appended under the same level-2 node.
            if (ret == 0)
            {
                return ieDAO.AddModelNode(cm, false);
            }
            return ret;
        }
    }
}
