/*
 * Answers questions about user accounts by querying OsScoringXmlQry, built from the candidate
 * path, for a UserAccount node whose Name matches the given account name.
 */
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.WinOsParses
{
    public class UserAccountParse
    {
        private OsScoringXmlQry xmlQry = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ksPath"></param>
        public UserAccountParse(string ksPath)
        {
            xmlQry = new OsScoringXmlQry(ksPath);
        }
        /// <summary>
        /// 用户账户是否存在
        /// </summary>
        /// <param name="accName"></param>
        /// <returns></returns>
        public bool IsExistAccountName(string accName)
        {
            // An account exists exactly when FindAccountByName returns a non-null model.
            XeNodeModel xeNtw = FindAccountByName(accName);
            if (xeNtw != null) return true;

            return false;
        }
        /// <summary>
        /// 通过账户名(Name)查询账户相关信息
        /// </summary>
        /// <param name="accName"></param>
        /// <returns></returns>
        public XeNodeModel FindAccountByName(string accName)
        {
            // The query model names the node "UserAccount" and carries a single Name key/value
            // pair. The matching itself is done by FindNodeValueByKey.
            XeNodeModel xeNm = new XeNodeModel();
            xeNm.NodeName = "UserAccount";
            xeNm.AddNodePropKv(new NodeKeyValue("Name", accName));

            return xmlQry.FindNodeValueByKey(xeNm);
        }
    }
}
