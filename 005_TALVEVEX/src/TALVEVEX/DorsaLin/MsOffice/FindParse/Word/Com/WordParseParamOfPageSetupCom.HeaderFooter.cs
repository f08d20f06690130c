namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfPageSetupCom : TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam.AbstractWordParseParamOfPageSetup
    {
        /// <summary>
        /// 页眉或页脚所在范围的页面布局属性：奇偶页不同、首页不同、页眉和页脚距边界的距离
        /// </summary>
        private string GetHeaderOrFooterProperties(Microsoft.Office.Interop.Word.Range range)
        {
            dynamic pageSetup = ((dynamic)range).PageSetup;
            return "奇偶页不同：" + pageSetup.OddAndEvenPagesHeaderFooter.ToString()
                + "|首页不同：" + pageSetup.DifferentFirstPageHeaderFooter.ToString()
                + "|页眉：" + pageSetup.HeaderDistance.ToString()
                + "|页脚：" + pageSetup.FooterDistance.ToString();
        }
    }
}
