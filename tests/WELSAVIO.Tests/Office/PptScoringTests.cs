using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace WELSAVIO.Tests.Office
{
    /// <summary>
    /// J26: PowerPoint presentations scored through OpenXml (ParseType 2; the parsers get the file path) by
    /// OfficeParseQuestScoreXml and QuestOfOffice.Mark, one right and one wrong answer per parser.
    /// </summary>
    public class PptScoringTests : OfficeTestBase
    {
        private double MarkPpt(string slideInnerXml, string wepType, string findParams, string std, Action<SlidePart> extra = null)
        {
            string dir = NewDir();
            OfficeKit.Pptx(Path.Combine(dir, "答题.pptx"), slideInnerXml, extra);
            var result = OfficeKit.Mark(dir, OfficeKit.ScoringXml(3, 2, "答题.pptx", wepType, "SlideNum=\"1\" " + findParams, std));
            Assert.Equal("Normal", OfficeKit.Details(result).SelectSingleNode("//ScorePoint/@Flag").Value);
            return result.Score;
        }

        private static string Timing(string inner)
        {
            return "<p:timing>" + inner + "</p:timing>";
        }

        [Theory]
        [InlineData(2, 2)]
        [InlineData(3, 0)]
        public void SlideFind_ColumnCountOfTheFoundText(int columns, double expected)
        {
            string slide = OfficeKit.SpTree(OfficeKit.SlideShape("目录", "<a:bodyPr numCol=\"" + columns + "\"/>"));
            Assert.Equal(expected, MarkPpt(slide, "SlideFind", "TextCharactor=\"目录\" PropKey=\"ParagraphColumnCount\"", "2"));
        }

        [Fact]
        public void SlideFind_ColumnCountWithoutNumCol_IsOne()
        {
            Assert.Equal(2, MarkPpt(OfficeKit.SpTree(OfficeKit.SlideShape("目录")), "SlideFind", "TextCharactor=\"目录\" PropKey=\"ParagraphColumnCount\"", "1"));
        }

        [Theory]
        [InlineData(true, 2)]
        [InlineData(false, 0)]
        public void Body_SlideHasBackground(bool background, double expected)
        {
            string bg = background ? "<p:bg><p:bgPr><a:solidFill><a:srgbClr val=\"FF0000\"/></a:solidFill><a:effectLst/></p:bgPr></p:bg>" : "";
            string slide = "<p:cSld>" + bg + "<p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/></p:spTree></p:cSld>";
            Assert.Equal(expected, MarkPpt(slide, "Body", "PropKey=\"HasBackgroundPr\"", "true"));
        }

        [Theory]
        [InlineData("<a:path path=\"circle\"/>", 2)]
        [InlineData("<a:lin ang=\"0\" scaled=\"0\"/>", 0)]
        public void Transition_BackgroundGradientPath(string shade, double expected)
        {
            string slide = "<p:cSld><p:bg><p:bgPr><a:gradFill><a:gsLst><a:gs pos=\"0\"><a:srgbClr val=\"FFFFFF\"/></a:gs><a:gs pos=\"100000\"><a:srgbClr val=\"0000FF\"/></a:gs></a:gsLst>" +
                shade + "</a:gradFill><a:effectLst/></p:bgPr></p:bg><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/></p:spTree></p:cSld>";
            Assert.Equal(expected, MarkPpt(slide, "Transition", "PropKey=\"GradientPath\"", "Circle"));
        }

        [Theory]
        [InlineData("asst", 2)]
        [InlineData("node", 0)]
        public void SmartArt_NodeTypeFoundByText(string type, double expected)
        {
            Assert.Equal(expected, MarkPpt(OfficeKit.SpTree(""), "SmartArt", "Find=\"助理\" PropKey=\"SmartArtNodeIsAssistantByText\"", "asst",
                slide => OfficeKit.Feed(slide.AddNewPart<DiagramDataPart>(), "<dgm:dataModel" + OfficeKit.Ns + "><dgm:ptLst>" +
                    "<dgm:pt modelId=\"{00000000-0000-0000-0000-000000000001}\" type=\"" + type + "\"><dgm:prSet/><dgm:spPr/>" +
                    "<dgm:t><a:bodyPr/><a:p><a:r><a:t>助理</a:t></a:r></a:p></dgm:t></dgm:pt></dgm:ptLst></dgm:dataModel>")));
        }

        // A node linked to a web address (an external relationship of the diagram data part, no action)
        [Theory]
        [InlineData("SmartArt", "Find=\"官网\" PropKey=\"SmartArthlinkClickUri\"")]
        [InlineData("SlideFind", "TextCharactor=\"官网\" PropKey=\"SmartArtHyperlinkAddress\"")]
        public void SmartArt_NodeWebLinkAddress(string wepType, string findParams)
        {
            Assert.Equal(2, MarkPpt(OfficeKit.SpTree(""), wepType, findParams, "http://example.com/", slide =>
            {
                var data = slide.AddNewPart<DiagramDataPart>();
                data.AddHyperlinkRelationship(new Uri("http://example.com/"), true, "rIdH");
                OfficeKit.Feed(data, "<dgm:dataModel" + OfficeKit.Ns + "><dgm:ptLst><dgm:pt modelId=\"{00000000-0000-0000-0000-000000000001}\"><dgm:prSet/><dgm:spPr/>" +
                    "<dgm:t><a:bodyPr/><a:p><a:r><a:rPr><a:hlinkClick r:id=\"rIdH\"/></a:rPr><a:t>官网</a:t></a:r></a:p></dgm:t></dgm:pt></dgm:ptLst></dgm:dataModel>");
            }));
        }

        [Theory]
        [InlineData("fade", 2)]
        [InlineData("wipe(down)", 0)]
        public void AnimationSetting_EffectFilter(string filter, double expected)
        {
            string slide = OfficeKit.SpTree(OfficeKit.SlideShape("要点")) + Timing(
                "<p:tnLst><p:par><p:cTn id=\"1\" dur=\"indefinite\" nodeType=\"tmRoot\"><p:childTnLst>" +
                "<p:animEffect transition=\"in\" filter=\"" + filter + "\"><p:cBhvr><p:cTn id=\"2\" dur=\"500\"/><p:tgtEl><p:spTgt spid=\"2\"/></p:tgtEl></p:cBhvr></p:animEffect>" +
                "</p:childTnLst></p:cTn></p:par></p:tnLst>");
            Assert.Equal(expected, MarkPpt(slide, "AnimationSetting", "PropKey=\"AnimEffectFilter\"", "fade"));
        }

        [Theory]
        [InlineData(" build=\"p\"", 2)]
        [InlineData("", 0)]
        public void TextEffect_ParagraphBuildOfTheFoundText(string build, double expected)
        {
            string slide = OfficeKit.SpTree(OfficeKit.SlideShape("要点")) + Timing("<p:bldLst><p:bldP spid=\"2\" grpId=\"0\"" + build + "/></p:bldLst>");
            Assert.Equal(expected, MarkPpt(slide, "TextEffect", "TextCharactor=\"要点\" PropKey=\"ShapeAnimEffect_Options\"", "Paragraph"));
        }

        [Theory]
        [InlineData(true, 2)]
        [InlineData(false, 0)]
        public void ShapePicExist_PictureBackgroundRemoved(bool removed, double expected)
        {
            string ext = removed
                ? "<a:extLst><a:ext uri=\"{BEBA8EAE-BF5A-486C-A8C5-ECC9F3942E4B}\"><a14:imgProps><a14:imgLayer><a14:imgEffect>" +
                  "<a14:backgroundRemoval t=\"0\" b=\"100000\" l=\"0\" r=\"100000\"/></a14:imgEffect></a14:imgLayer></a14:imgProps></a:ext></a:extLst>"
                : "";
            string pic = "<p:pic><p:nvPicPr><p:cNvPr id=\"3\" name=\"图片 2\"/><p:cNvPicPr/><p:nvPr/></p:nvPicPr><p:blipFill><a:blip>" + ext +
                "</a:blip></p:blipFill><p:spPr/></p:pic>";
            Assert.Equal(expected, MarkPpt(OfficeKit.SpTree(pic), "ShapePicExist", "PicFrame=\"1\" PropKey=\"IsPicBackgroundRemoval\"", "true"));
        }

        [Theory]
        [InlineData("<p:bldAsOne/>", 2)]
        [InlineData("<p:bldSub><a:bldChart bld=\"series\"/></p:bldSub>", 0)]
        public void Chart_AnimationSequence(string build, double expected)
        {
            string slide = OfficeKit.SpTree("") + Timing("<p:bldLst><p:bldGraphic spid=\"4\" grpId=\"0\">" + build + "</p:bldGraphic></p:bldLst>");
            Assert.Equal(expected, MarkPpt(slide, "Chart", "ChartNum=\"1\" PropKey=\"ChartAnimationEffectOptions_Sequence\"", "作为一个对象"));
        }
    }
}
