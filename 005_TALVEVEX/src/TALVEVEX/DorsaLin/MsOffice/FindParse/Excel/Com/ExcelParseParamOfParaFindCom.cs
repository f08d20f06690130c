using System;
using System.Linq;
using TALVEVEX.DorsaLin.DorsaLinRule.MS.Word;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public class ExcelParseParamOfParaFindCom : AbstractExcelParseParamOfParaFind
    {
        private Log.ILogger log = Log.LoggerClient.GetLogger("ExcelParseParamOfParaFindCom");
        public static Microsoft.Office.Interop.Excel.XlBordersIndex GetBorderStyle(BorderEnu BEnu)
        {
            Microsoft.Office.Interop.Excel.XlBordersIndex XlBI = default(Microsoft.Office.Interop.Excel.XlBordersIndex);

            switch (BEnu)
            {
                case BorderEnu.XlInBorder:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal;
                    break;
                case BorderEnu.xlInsideHorizontal:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal;
                    break;
                case BorderEnu.xlinsidevertical:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical;
                    break;
                case BorderEnu.xldiagonaldown:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlDiagonalDown;
                    break;
                case BorderEnu.xldiagonalup:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlDiagonalUp;
                    break;
                case BorderEnu.xledgebottom:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom;
                    break;
                case BorderEnu.xledgeleft:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft;
                    break;
                case BorderEnu.xledgeright:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight;
                    break;
                case BorderEnu.xledgetop:
                    XlBI = Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop;
                    break;
            }
            return XlBI;
        }
        private string SmartArtAttr(Microsoft.Office.Core.SmartArt sa, ref string msg)
        {
            string res = "";
            if (Define1.Contains("布局"))
            {
                res += string.Format("布局:{0}|", sa.Layout.Name);
            }
            msg = Define1;
            res = res.Trim(new char[] { '|' });
            return res;
        }
        private string NodeTextAttr(Microsoft.Office.Core.SmartArt sa, ref string msg)
        {
            int nodeIndex = string.IsNullOrEmpty(Define2) ? 1 : Convert.ToInt32(Define2);
            if (sa.Nodes.Count < nodeIndex)
            {
                msg = "要找的节点不存在！";
                return string.Empty;
            }
            string text = "";
            Microsoft.Office.Core.SmartArtNode childNode = null;
            if (string.IsNullOrWhiteSpace(Define3))
            {
                childNode = sa.Nodes[nodeIndex];
            }
            else
            {
                int childNodeIndex = Convert.ToInt32(Define3);
                if (sa.Nodes[nodeIndex].Nodes.Count >= childNodeIndex)
                {
                    childNode = sa.Nodes[nodeIndex].Nodes[childNodeIndex];
                }
                else
                {
                    msg = string.Format("要找的节点{0}-{1}不存在！", nodeIndex.ToString(), Define3);
                    return string.Empty;
                }
            }

            if (Define1.Contains("节点文本"))
            {
                text += string.Format("文本:{0}|", childNode.TextFrame2.TextRange.Text);
            }
            msg = string.Format("节点{0}{1}：{2}", nodeIndex.ToString(), string.IsNullOrEmpty(Define3) ? "" : ("-" + Define3), Define1);
            text = text.Trim(new char[] { '|' });
            return text;
        }
    }
}
