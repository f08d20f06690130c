using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace WELSAVIO.Tests.Office
{
    /// <summary>
    /// J24: Word documents scored through OpenXml (ParseType 2) by OfficeParseQuestScoreXml and QuestOfOffice.Mark,
    /// one right and one wrong answer per parser.
    /// </summary>
    public class WordScoringTests : OfficeTestBase
    {
        private double MarkWord(string documentInnerXml, string wepType, string findParams, string std,
            System.Action<WordprocessingDocument> extra = null, int valueType = 0)
        {
            string dir = NewDir();
            OfficeKit.Docx(Path.Combine(dir, "答题.docx"), documentInnerXml, extra);
            var result = OfficeKit.Mark(dir, OfficeKit.ScoringXml(1, 2, "答题.docx", wepType, findParams, std, 0, valueType));
            Assert.Equal("Normal", OfficeKit.Details(result).SelectSingleNode("//ScorePoint/@Flag").Value);
            return result.Score;
        }

        [Theory]
        [InlineData(32, 2)]
        [InlineData(24, 0)]
        public void ParaFind_FontPointsOfTheFoundText(int halfPoints, double expected)
        {
            string body = "<w:body><w:p><w:r><w:rPr><w:sz w:val=\"" + halfPoints + "\"/></w:rPr><w:t>标题</w:t></w:r></w:p></w:body>";
            Assert.Equal(expected, MarkWord(body, "ParaFind", "Para=\"1\" Find=\"标题\" PropKey=\"Points\"", "16", valueType: 2));
        }

        [Theory]
        [InlineData("春天", 2)]
        [InlineData("秋天", 0)]
        public void PageSetup_BackgroundFrameTitle(string title, double expected)
        {
            string doc = "<w:background><v:background><v:fill type=\"frame\" o:title=\"" + title + "\"/></v:background></w:background><w:body><w:p/></w:body>";
            Assert.Equal(expected, MarkWord(doc, "PageSetup", "PropKey=\"BackgroundFrameTitle\"", "春天"));
        }

        [Theory]
        [InlineData("张三", 2)]
        [InlineData("李四", 0)]
        public void Document_PackageProperties(string creator, double expected)
        {
            Assert.Equal(expected, MarkWord("<w:body><w:p/></w:body>", "Document", "PropKey=\"PackageProperties\"", "作者：张三|标题：报告|主题：年度",
                doc =>
                {
                    doc.PackageProperties.Creator = creator;
                    doc.PackageProperties.Title = "报告";
                    doc.PackageProperties.Subject = "年度";
                }));
        }

        [Theory]
        [InlineData("销售额", 2)]
        [InlineData("利润", 0)]
        public void TableTestRowCol_FindTableInnerText(string cellText, double expected)
        {
            string body = "<w:body><w:tbl><w:tr><w:tc><w:p><w:r><w:t>" + cellText + "</w:t></w:r></w:p></w:tc></w:tr></w:tbl><w:p/></w:body>";
            Assert.Equal(expected, MarkWord(body, "TableTestRowCol", "TableNo=\"1\" Find=\"销售额\" Count=\"1\" PropKey=\"FindTableInnerText\"", "true"));
        }

        [Theory]
        [InlineData("TableGrid", 2)]
        [InlineData("LightShading", 0)]
        public void TableTest_TableStyle(string style, double expected)
        {
            string body = "<w:body><w:tbl><w:tblPr><w:tblStyle w:val=\"" + style + "\"/></w:tblPr><w:tr><w:tc><w:p/></w:tc></w:tr></w:tbl><w:p/></w:body>";
            Assert.Equal(expected, MarkWord(body, "TableTest", "TableNo=\"1\" PropKey=\"TableStyle\"", "TableGrid"));
        }

        [Theory]
        [InlineData(20, 2)]
        [InlineData(30, 0)]
        public void SmartArt_TextureImageSize(int width, double expected)
        {
            Assert.Equal(expected, MarkWord("<w:body><w:p/></w:body>", "SmartArt", "SmartArtNum=\"1\" PropKey=\"SmartArtTexture\"", "20*10;",
                doc =>
                {
                    var data = doc.MainDocumentPart.AddNewPart<DiagramDataPart>();
                    OfficeKit.Feed(data, "<dgm:dataModel" + OfficeKit.Ns + "><dgm:ptLst/></dgm:dataModel>");
                    var image = data.AddImagePart(ImagePartType.Png);
                    using (var bmp = new Bitmap(width, 10))
                    using (var stream = image.GetStream(FileMode.Create))
                    {
                        bmp.Save(stream, ImageFormat.Png);
                    }
                }));
        }

        [Theory]
        [InlineData(1800000, 2)]
        [InlineData(1440000, 0)]
        public void FormatPicture_WidthInCentimetres(long cx, double expected)
        {
            string body = "<w:body><w:p><w:r><w:drawing><wp:inline><wp:extent cx=\"" + cx + "\" cy=\"900000\"/><wp:docPr id=\"1\" name=\"图片 1\"/>" +
                "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic>" +
                "<pic:nvPicPr><pic:cNvPr id=\"0\" name=\"图片 1\"/><pic:cNvPicPr/></pic:nvPicPr><pic:blipFill><a:blip/></pic:blipFill>" +
                "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"" + cx + "\" cy=\"900000\"/></a:xfrm></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p></w:body>";
            Assert.Equal(expected, MarkWord(body, "FormatPicture", "PictureName=\"图片 1\" Define1=\"厘米\" PropKey=\"PicShpPropExtCx\"", "5.00"));
        }

        [Theory]
        [InlineData("Excel.Sheet.12", 2)]
        [InlineData("Word.Document.12", 0)]
        public void FormatPicture_ProgIdOfTheEmbeddedObject(string progId, double expected)
        {
            string body = "<w:body><w:p><w:r><w:object><v:shape id=\"_x0000_i1025\" style=\"width:100pt;height:50pt\"/>" +
                "<o:OLEObject Type=\"Embed\" ProgID=\"" + progId + "\" ShapeID=\"_x0000_i1025\" DrawAspect=\"Content\" ObjectID=\"_1\"/>" +
                "</w:object></w:r></w:p></w:body>";
            Assert.Equal(expected, MarkWord(body, "FormatPicture", "Define1=\"UpdateMode\" PropKey=\"EmbeddedObjectAttr\"", "ProgId：Excel.Sheet.12"));
        }

        [Theory]
        [InlineData("textArchUp", 2)]
        [InlineData("textWave1", 0)]
        public void TextFrameFind_PresetTextWrapOfTheFoundTextBox(string preset, double expected)
        {
            string body = "<w:body><w:p><w:r><mc:AlternateContent><mc:Choice Requires=\"wps\"><w:drawing><wp:inline><wp:extent cx=\"100\" cy=\"100\"/>" +
                "<wp:docPr id=\"1\" name=\"文本框 1\"/><a:graphic><a:graphicData uri=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\">" +
                "<wps:wsp><wps:cNvSpPr/><wps:spPr/><wps:txbx><w:txbxContent><w:p><w:r><w:t>艺术字</w:t></w:r></w:p></w:txbxContent></wps:txbx>" +
                "<wps:bodyPr><a:prstTxWarp prst=\"" + preset + "\"><a:avLst/></a:prstTxWarp></wps:bodyPr></wps:wsp>" +
                "</a:graphicData></a:graphic></wp:inline></w:drawing></mc:Choice><mc:Fallback/></mc:AlternateContent></w:r></w:p></w:body>";
            Assert.Equal(expected, MarkWord(body, "TextFrameFind", "Find=\"艺术字\" PropKey=\"PresetTextWrap\"", "textArchUp"));
        }

        [Theory]
        [InlineData("姓名", 2)]
        [InlineData("地址", 0)]
        public void Document_MergeFieldOfASimpleField(string field, double expected)
        {
            string body = "<w:body><w:p><w:fldSimple w:instr=\" MERGEFIELD " + field + " \"><w:r><w:t>«" + field + "»</w:t></w:r></w:fldSimple></w:p></w:body>";
            Assert.Equal(expected, MarkWord(body, "Document", "PropKey=\"InSertMERGEFIELD\"", "姓名,"));
        }

        [Theory]
        [InlineData(32, 2)]
        [InlineData(24, 0)]
        public void ParaFind_FontPointsInheritedFromTheParagraphStyle(int halfPoints, double expected)
        {
            string body = "<w:body><w:p><w:pPr><w:pStyle w:val=\"1\"/></w:pPr><w:r><w:t>标题</w:t></w:r></w:p></w:body>";
            Assert.Equal(expected, MarkWord(body, "ParaFind", "Para=\"1\" Find=\"标题\" PropKey=\"Points\"", "16",
                doc =>
                {
                    var styles = doc.MainDocumentPart.AddNewPart<StyleDefinitionsPart>();
                    OfficeKit.Feed(styles, "<w:styles" + OfficeKit.Ns + "><w:style w:type=\"paragraph\" w:styleId=\"1\"><w:name w:val=\"heading 1\"/>" +
                        "<w:rPr><w:sz w:val=\"" + halfPoints + "\"/></w:rPr></w:style></w:styles>");
                }, valueType: 2));
        }

        [Theory]
        [InlineData("2023", 2)]
        [InlineData("二〇二三", 0)]
        public void TableTestRowCol_FindTableInnerTextByADigitClass(string cellText, double expected)
        {
            string body = "<w:body><w:tbl><w:tr><w:tc><w:p><w:r><w:t>" + cellText + "</w:t></w:r></w:p></w:tc></w:tr></w:tbl><w:p/></w:body>";
            Assert.Equal(expected, MarkWord(body, "TableTestRowCol", "TableNo=\"1\" Find=\"\\d{4}\" Count=\"1\" PropKey=\"FindTableInnerText\"", "true"));
        }
    }
}
