/*
 * Reads a candidate's answer from an open Excel workbook through COM interop. The answer is either
 * the value of one cell or the hyperlinks on SmartArt nodes in a sheet. GetKsAnswer casts the
 * input to a workbook, turns the property key into a supported kind and locates the sheet. It
 * returns a KsAnswerOfString, setting ErrInfo instead of throwing when the kind is unsupported or
 * the sheet is missing, and Define1 can reorder the collected links. GetBorderStyle maps BorderEnu
 * values onto Excel border indexes, and the two SmartArt helpers build "|"-joined attribute text
 * plus a message from the Define fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.MS.Word;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public class ExcelParseParamOfParaFindCom : AbstractExcelParseParamOfParaFind
    {
        private Log.ILogger log = Log.LoggerClient.GetLogger("ExcelParseParamOfParaFindCom");
        /// <summary>
        /// 获取考生答案：与ExcelParseParamOfParaFindXml相同的属性（单元格内容、SmartArt的超链接）
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            var book = obj as Microsoft.Office.Interop.Excel._Workbook;
            if (book == null)
            {
                // A non-workbook input is the one case that throws; every later problem is
                // reported through ErrInfo.
                throw new IllegalMarkParamException("ExcelParseParamOfParaFindCom", "不是要求的MSExcel._Workbook类型！");
            }
            ExcelParaFindEnum proType;
            try
            {
                // Parsing ignores case; a null or unknown PropKey throws here and becomes
                // NotSupport, which the next check rejects.
                proType = (ExcelParaFindEnum)Enum.Parse(typeof(ExcelParaFindEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                proType = ExcelParaFindEnum.NotSupport;
            }
            KsAnswerOfString answer = new KsAnswerOfString();
            //背景图片在对象模型中无可读属性
            if (proType != ExcelParaFindEnum.FindContent && proType != ExcelParaFindEnum.Hyperlinks)
            {
                answer.ErrInfo = "不支持的属性类型！";
                return answer;
            }
            // SheetNameAlias is passed with the name so FindSheet can choose how to match; a null
            // result becomes an error message, not an exception.
            Microsoft.Office.Interop.Excel.Worksheet sheet = ExcelComUtils.FindSheet(book, SheetName, SheetNameAlias);
            if (sheet == null)
            {
                answer.ErrInfo = "不存在'" + SheetName + "'Sheet";
                return answer;
            }
            if (ExcelParaFindEnum.FindContent == proType)
            {
                //与OpenXml一致：逻辑值为TRUE/FALSE，日期为序列值
                object value = sheet.Range[Row].Value2;
                // Row goes whole into Range, so it must hold a cell address rather than a bare row
                // number; an empty cell gives null text, and a boolean true becomes "TRUE".
                answer.KsAnswerTxt = value is bool ? ((bool)value ? "TRUE" : "FALSE") : value?.ToString();
                log.Debug("单元格'" + Row + "'的内容为'" + answer.KsAnswerTxt + "'");
                return answer;
            }
            //SmartArt图形中各节点的超链接
            List<string> links = new List<string>();
            foreach (Microsoft.Office.Interop.Excel.Shape shape in sheet.Shapes)
            {
                if (shape.Type != Microsoft.Office.Core.MsoShapeType.msoSmartArt)
                {
                    continue;
                }
                foreach (Microsoft.Office.Interop.Excel.Shape item in ((dynamic)shape).GroupItems)
                {
                    try
                    {
                        links.Add(item.Hyperlink.Address);
                    }
                    catch
                    {
                        //节点未设置超链接
                    }
                }
            }
            //如果需要下面进行特殊处理
            if (!string.IsNullOrEmpty(this.Define1))
            {
                List<string> results = new List<string>();
                foreach (string f in this.Define1.Split('|'))
                {
                    // Matching ignores case and spaces and takes the first link containing the
                    // fragment; removing it stops a link from being matched twice. For Define1
                    // "y|x" and links [x.htm, y.htm], "y" picks y.htm and "x" picks x.htm, giving
                    // "y.htm;x.htm".
                    string ln = links.FirstOrDefault(l => l.ToUpper().Replace(" ", "").Contains(f.ToUpper().Replace(" ", "")));
                    if (ln != null)
                    {
                        results.Add(ln);
                        links.Remove(ln);
                    }
                }
                // Links that no fragment matched keep their original order after the matched ones.
                results.AddRange(links);
                links = results;
            }
            // With no links found the answer is an empty string, not an error.
            answer.KsAnswerTxt = string.Join(";", links);
            return answer;
        }
        public static Microsoft.Office.Interop.Excel.XlBordersIndex GetBorderStyle(BorderEnu BEnu)
        {
            // Values not listed in the switch return the enum's default value.
            Microsoft.Office.Interop.Excel.XlBordersIndex XlBI = default(Microsoft.Office.Interop.Excel.XlBordersIndex);

            switch (BEnu)
            {
                // XlInBorder and xlInsideHorizontal both map to the inside horizontal border.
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
            // Define1 acts as a list of requested attribute names; only the layout name is
            // produced here.
            if (Define1.Contains("布局"))
            {
                res += string.Format("布局:{0}|", sa.Layout.Name);
            }
            msg = Define1;
            // Drops the trailing separator so a single attribute has no "|" after it.
            res = res.Trim(new char[] { '|' });
            return res;
        }
        private string NodeTextAttr(Microsoft.Office.Core.SmartArt sa, ref string msg)
        {
            // Define2 is a 1-based top-level node index that defaults to the first node;
            // non-numeric text makes Convert.ToInt32 throw.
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
                // Define3, when given, selects a 1-based child of that node; an index past the
                // child count returns empty text with a message naming both indexes.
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
            // For Define2 "2" and Define3 "1" the message starts "节点2-1："; without Define3 it is
            // "节点2：", and Define1 follows.
            msg = string.Format("节点{0}{1}：{2}", nodeIndex.ToString(), string.IsNullOrEmpty(Define3) ? "" : ("-" + Define3), Define1);
            text = text.Trim(new char[] { '|' });
            return text;
        }
    }
}
