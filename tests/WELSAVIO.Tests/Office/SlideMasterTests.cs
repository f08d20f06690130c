using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace WELSAVIO.Tests.Office
{
    /// <summary>
    /// J26: slide master, layouts, header/footer and watermark of a .pptx scored through OpenXml (ParseType 2,
    /// PptParseParamOfSlideMasterEffectXml) by OfficeParseQuestScoreXml and QuestOfOffice.Mark; each key is marked
    /// with a right answer (full score) and a wrong one (none).
    /// </summary>
    public class SlideMasterTests : OfficeTestBase
    {
        private const string TxBox = "<p:sp><p:nvSpPr><p:cNvPr id=\"{0}\" name=\"文本框\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr><p:spPr>" +
            "<a:xfrm rot=\"{1}\"><a:off x=\"0\" y=\"0\"/><a:ext cx=\"3000000\" cy=\"600000\"/></a:xfrm></p:spPr><p:txBody><a:bodyPr/>" +
            "<a:p><a:r><a:rPr lang=\"zh-CN\"/><a:t>{2}</a:t></a:r></a:p></p:txBody></p:sp>";

        private static string Ph(int id, string ph, string paragraph, string xfrm = "")
        {
            return "<p:sp><p:nvSpPr><p:cNvPr id=\"" + id + "\" name=\"占位符 " + id + "\"/><p:cNvSpPr/><p:nvPr>" + ph + "</p:nvPr></p:nvSpPr>" +
                "<p:spPr>" + xfrm + "</p:spPr><p:txBody><a:bodyPr/><a:lstStyle/><a:p>" + paragraph + "</a:p></p:txBody></p:sp>";
        }

        /// <summary>
        /// One master ("Office 主题": title/body/date/footer/number placeholders, a watermark text box turned 315°), its
        /// layouts "标题幻灯片" and "标题和内容" (the latter with a text box "草稿" turned 30°; neither typed if untyped), one slide on each layout.
        /// </summary>
        private static void Deck(string path, bool untyped = false)
        {
            string master = "<p:sldMaster" + OfficeKit.Ns + ">" + OfficeKit.SpTree(
                Ph(2, "<p:ph type=\"title\"/>", "<a:r><a:rPr lang=\"zh-CN\" b=\"1\"><a:solidFill><a:schemeClr val=\"tx2\"/></a:solidFill>" +
                    "<a:ea typeface=\"+mj-ea\"/></a:rPr><a:t>单击此处编辑母版标题样式</a:t></a:r>",
                    "<a:xfrm><a:off x=\"457200\" y=\"274638\"/><a:ext cx=\"8229600\" cy=\"1143000\"/></a:xfrm>") +
                Ph(3, "<p:ph type=\"body\" idx=\"1\"/>", "<a:r><a:rPr lang=\"zh-CN\"/><a:t>单击此处编辑母版文本样式</a:t></a:r>") +
                Ph(4, "<p:ph type=\"dt\" sz=\"half\" idx=\"2\"/>", "<a:fld id=\"{B0000000-0000-0000-0000-000000000001}\" type=\"datetime4\"><a:rPr lang=\"zh-CN\"/><a:t>2024年5月1日</a:t></a:fld>") +
                Ph(5, "<p:ph type=\"ftr\" sz=\"quarter\" idx=\"3\"/>", "<a:r><a:rPr lang=\"zh-CN\"/><a:t>第一章</a:t></a:r>") +
                Ph(6, "<p:ph type=\"sldNum\" sz=\"quarter\" idx=\"4\"/>", "<a:fld id=\"{B0000000-0000-0000-0000-000000000002}\" type=\"slidenum\"><a:t>‹#›</a:t></a:fld>") +
                string.Format(TxBox, 7, 18900000, "机密")) +
                "<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\"" +
                " accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>" +
                "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rIdL1\"/><p:sldLayoutId id=\"2147483650\" r:id=\"rIdL2\"/></p:sldLayoutIdLst>" +
                "<p:hf hdr=\"0\"/><p:txStyles><p:titleStyle><a:lvl1pPr><a:defRPr sz=\"4400\"><a:latin typeface=\"+mj-lt\"/></a:defRPr></a:lvl1pPr></p:titleStyle>" +
                "<p:bodyStyle><a:lvl1pPr><a:defRPr sz=\"2800\"><a:latin typeface=\"+mn-lt\"/></a:defRPr></a:lvl1pPr></p:bodyStyle><p:otherStyle/></p:txStyles></p:sldMaster>";
            string theme = "<a:theme" + OfficeKit.Ns + " name=\"Office 主题\"><a:themeElements><a:clrScheme name=\"Office\">" +
                "<a:dk1><a:sysClr val=\"windowText\" lastClr=\"000000\"/></a:dk1><a:lt1><a:sysClr val=\"window\" lastClr=\"FFFFFF\"/></a:lt1>" +
                "<a:dk2><a:srgbClr val=\"1F497D\"/></a:dk2><a:lt2><a:srgbClr val=\"EEECE1\"/></a:lt2><a:accent1><a:srgbClr val=\"4F81BD\"/></a:accent1>" +
                "<a:accent2><a:srgbClr val=\"C0504D\"/></a:accent2><a:accent3><a:srgbClr val=\"9BBB59\"/></a:accent3><a:accent4><a:srgbClr val=\"8064A2\"/></a:accent4>" +
                "<a:accent5><a:srgbClr val=\"4BACC6\"/></a:accent5><a:accent6><a:srgbClr val=\"F79646\"/></a:accent6><a:hlink><a:srgbClr val=\"0000FF\"/></a:hlink>" +
                "<a:folHlink><a:srgbClr val=\"800080\"/></a:folHlink></a:clrScheme><a:fontScheme name=\"Office\">" +
                "<a:majorFont><a:latin typeface=\"Arial Black\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/><a:font script=\"Hans\" typeface=\"黑体\"/></a:majorFont>" +
                "<a:minorFont><a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/><a:font script=\"Hans\" typeface=\"宋体\"/></a:minorFont>" +
                "</a:fontScheme><a:fmtScheme name=\"Office\"><a:fillStyleLst/><a:lnStyleLst/><a:effectStyleLst/><a:bgFillStyleLst/></a:fmtScheme></a:themeElements></a:theme>";
            string layout1 = "<p:sldLayout" + OfficeKit.Ns + (untyped ? "" : " type=\"title\"") + "><p:cSld name=\"标题幻灯片\"><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/>" +
                "</p:nvGrpSpPr><p:grpSpPr/>" + Ph(2, "<p:ph type=\"ctrTitle\"/>", "") + "</p:spTree></p:cSld></p:sldLayout>";
            string layout2 = "<p:sldLayout" + OfficeKit.Ns + (untyped ? "" : " type=\"obj\"") + "><p:cSld name=\"标题和内容\"><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/>" +
                "</p:nvGrpSpPr><p:grpSpPr/>" + Ph(2, "<p:ph type=\"title\"/>", "") + Ph(3, "<p:ph idx=\"1\"/>", "") + string.Format(TxBox, 4, 1800000, "草稿") +
                "</p:spTree></p:cSld></p:sldLayout>";
            string slide = "<p:sld" + OfficeKit.Ns + ">" + OfficeKit.SpTree("") + "</p:sld>";

            using (var doc = PresentationDocument.Create(path, PresentationDocumentType.Presentation))
            {
                var pres = doc.AddPresentationPart();
                var masterPart = pres.AddNewPart<SlideMasterPart>("rIdM");
                OfficeKit.Feed(masterPart.AddNewPart<ThemePart>("rIdT"), theme);
                var layoutParts = new[] { masterPart.AddNewPart<SlideLayoutPart>("rIdL1"), masterPart.AddNewPart<SlideLayoutPart>("rIdL2") };
                for (int i = 0; i < 2; i++)
                {
                    layoutParts[i].AddPart(masterPart, "rId1");
                    OfficeKit.Feed(layoutParts[i], i == 0 ? layout1 : layout2);
                    var slidePart = pres.AddNewPart<SlidePart>("rIdS" + (i + 1));
                    slidePart.AddPart(layoutParts[i], "rId1");
                    OfficeKit.Feed(slidePart, slide);
                }
                OfficeKit.Feed(masterPart, master);
                OfficeKit.Feed(pres, "<p:presentation" + OfficeKit.Ns + " showSpecialPlsOnTitleSld=\"0\"><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rIdM\"/>" +
                    "</p:sldMasterIdLst><p:sldIdLst><p:sldId id=\"256\" r:id=\"rIdS1\"/><p:sldId id=\"257\" r:id=\"rIdS2\"/></p:sldIdLst>" +
                    "<p:sldSz cx=\"9144000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            }
        }

        private double Mark(string findParams, string std, bool untyped = false)
        {
            string dir = NewDir();
            Deck(Path.Combine(dir, "答题.pptx"), untyped);
            var result = OfficeKit.Mark(dir, OfficeKit.ScoringXml(3, 2, "答题.pptx", "SlideMasterEffect", findParams, std));
            Assert.Equal("Normal", OfficeKit.Details(result).SelectSingleNode("//ScorePoint/@Flag").Value);
            return result.Score;
        }

        private void RightAndWrong(string findParams, string right, string wrong)
        {
            Assert.Equal(2, Mark(findParams, right));
            Assert.Equal(0, Mark(findParams, wrong));
        }

        // Title: latin from the title style's theme font, East Asian from the theme's Simplified Chinese font, colour tx2 -> dk2
        [Theory]
        [InlineData("ShapeNum=\"1\" Define1=\"母版标题\" PropKey=\"SlideMasterTitleFontName\"", "Arial Black", "Calibri")]
        [InlineData("ShapeNum=\"1\" Define1=\"母版标题\" PropKey=\"SlideMasterTitleFontNameFarEast\"", "黑体", "宋体")]
        [InlineData("ShapeNum=\"1\" Define1=\"母版标题\" PropKey=\"SlideMasterTitleFontBold\"", "true", "false")]
        [InlineData("ShapeNum=\"1\" Define1=\"母版标题\" PropKey=\"SlideMasterFontColor\"", "8210719", "0")]
        [InlineData("ShapeNum=\"1\" Define1=\"ppPlaceholderBody\" Define3=\"Name字体,字号\" PropKey=\"SlideMasterShapeAttr\"", "Calibri|28", "Calibri|32")]
        public void MasterTitleAndBodyFonts(string findParams, string right, string wrong)
        {
            RightAndWrong(findParams, right, wrong);
        }

        [Theory]
        [InlineData("Define1=\"Office主题\" PropKey=\"SlideMasterCustomLayoutAllByDesignName\"", "标题幻灯片;标题和内容;", "标题幻灯片;")]
        [InlineData("Define1=\"Office 主题\" Define2=\"2\" PropKey=\"SlideMasterCustmoLayoutIndexNameByDesignName\"", "标题和内容", "标题幻灯片")]
        [InlineData("ShapeNum=\"2\" PropKey=\"MasterLayoutName\"", "Office 主题", "标题和内容")]
        [InlineData("PropKey=\"DeleteUnUsedMaster\"", "True", "False")]
        public void LayoutsAndTheirUse(string findParams, string right, string wrong)
        {
            RightAndWrong(findParams, right, wrong);
        }

        // Two layouts without a type, both used: each layout counts, not each type
        [Fact]
        public void DeleteUnUsedMaster_UntypedLayoutsAllUsed()
        {
            Assert.Equal(2, Mark("PropKey=\"DeleteUnUsedMaster\"", "True", true));
        }

        [Theory]
        [InlineData("PropKey=\"SlideNumberIsShowOfHeaderFooter\"", "true", "false")]
        [InlineData("PropKey=\"FirstIsShowOfHeaderFooter\"", "false", "true")]
        [InlineData("PropKey=\"DateAndTimeUseFormatOfHeaderFooter\"", "true", "false")]
        [InlineData("PropKey=\"DateAndTimeFormatOfHeaderFooter\"", "ppDateTimeMMMMdyyyy", "ppDateTimeMdyy")]
        [InlineData("PropKey=\"HeaderFooter_FooterText\"", "第一章", "第二章")]
        [InlineData("Define1=\"Office主题\" PropKey=\"MstChkFooterByMstName\"", "true", "false")]
        public void HeaderAndFooter(string findParams, string right, string wrong)
        {
            RightAndWrong(findParams, right, wrong);
        }

        [Theory]
        [InlineData("Define1=\"Office 主题\" Define2=\"机密\" Define3=\"IsExists\" PropKey=\"MasterTextShapeAttri\"", "true", "false")]
        [InlineData("Define1=\"Office 主题\" Define2=\"机密\" Define3=\"Rotation\" PropKey=\"MasterTextShapeAttri\"", "315", "0")]
        [InlineData("ShapeNum=\"-1\" WatermarkText=\"草稿\" PropKey=\"EffectTextCharactor\"", "true", "false")]
        [InlineData("ShapeNum=\"2\" WatermarkText=\"草稿\" PropKey=\"EffectRotation\"", "30", "0")]
        public void WatermarkTextBox(string findParams, string right, string wrong)
        {
            RightAndWrong(findParams, right, wrong);
        }

        // A key the file format has no counterpart for (a WordArt gallery style), and an unknown key
        [Theory]
        [InlineData("ShapeNum=\"1\" Define1=\"母版标题\" PropKey=\"SlideMasterTitleArtStyle\"")]
        [InlineData("PropKey=\"NoSuchKey\"")]
        public void UnsupportedKey_ScoresZero_WithTheReason(string findParams)
        {
            string dir = NewDir();
            Deck(Path.Combine(dir, "答题.pptx"));
            var result = OfficeKit.Mark(dir, OfficeKit.ScoringXml(3, 2, "答题.pptx", "SlideMasterEffect", findParams, "msoTextEffect1"));
            Assert.Equal(0, result.Score);
            Assert.Contains("不支持的属性类型", OfficeKit.Details(result).SelectSingleNode("//ScorePoint").InnerText);
        }
    }
}
