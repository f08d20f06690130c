using System;
using System.IO;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using TALVEVEX.DorsaLin.Welsavio12Quest;
using P = DocumentFormat.OpenXml.Presentation;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace WELSAVIO.Tests.Office
{
    /// <summary>Gives each test a candidate folder under the temp folder and deletes it afterwards.</summary>
    public abstract class OfficeTestBase : IDisposable
    {
        private readonly System.Collections.Generic.List<string> dirs = new System.Collections.Generic.List<string>();

        protected string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "office-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            dirs.Add(dir);
            return dir;
        }

        public void Dispose()
        {
            foreach (string dir in dirs)
            {
                Directory.Delete(dir, true);
            }
        }
    }

    /// <summary>
    /// Makes the candidate documents (docx/xlsx/pptx from raw part XML) and the scoring XML the tests mark.
    /// </summary>
    internal static class OfficeKit
    {
        public const string Ns =
            " xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"" +
            " xmlns:x=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"" +
            " xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"" +
            " xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"" +
            " xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"" +
            " xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\"" +
            " xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"" +
            " xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\"" +
            " xmlns:dgm=\"http://schemas.openxmlformats.org/drawingml/2006/diagram\"" +
            " xmlns:v=\"urn:schemas-microsoft-com:vml\"" +
            " xmlns:o=\"urn:schemas-microsoft-com:office:office\"" +
            " xmlns:mc=\"http://schemas.openxmlformats.org/markup-compatibility/2006\"" +
            " xmlns:wps=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\"" +
            " xmlns:a14=\"http://schemas.microsoft.com/office/drawing/2010/main\"";


        /// <summary>A docx whose w:document holds the given XML (w:body and what goes before it).</summary>
        public static void Docx(string path, string documentInnerXml, Action<WordprocessingDocument> extra = null)
        {
            using (var doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new W.Document("<w:document" + Ns + ">" + documentInnerXml + "</w:document>");
                extra?.Invoke(doc);
            }
        }

        /// <summary>An xlsx with one sheet (part id rId1) whose x:worksheet holds the given XML.</summary>
        public static void Xlsx(string path, string sheetName, string worksheetInnerXml, string workbookTail = "",
            Action<WorkbookPart, WorksheetPart> extra = null)
        {
            using (var doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                var ws = wb.AddNewPart<WorksheetPart>("rId1");
                ws.Worksheet = new S.Worksheet("<x:worksheet" + Ns + ">" + worksheetInnerXml + "</x:worksheet>");
                wb.Workbook = new S.Workbook("<x:workbook" + Ns + "><x:sheets><x:sheet name=\"" + sheetName +
                    "\" sheetId=\"1\" r:id=\"rId1\"/></x:sheets>" + workbookTail + "</x:workbook>");
                extra?.Invoke(wb, ws);
            }
        }

        /// <summary>A pptx with one slide whose p:sld holds the given XML.</summary>
        public static void Pptx(string path, string slideInnerXml, Action<SlidePart> extra = null)
        {
            using (var doc = PresentationDocument.Create(path, PresentationDocumentType.Presentation))
            {
                var pres = doc.AddPresentationPart();
                var slide = pres.AddNewPart<SlidePart>("rId2");
                slide.Slide = new P.Slide("<p:sld" + Ns + ">" + slideInnerXml + "</p:sld>");
                pres.Presentation = new P.Presentation("<p:presentation" + Ns +
                    "><p:sldIdLst><p:sldId id=\"256\" r:id=\"rId2\"/></p:sldIdLst></p:presentation>");
                extra?.Invoke(slide);
            }
        }

        /// <summary>A slide shape (id 2) with one paragraph of text.</summary>
        public static string SlideShape(string text, string bodyPr = "<a:bodyPr/>")
        {
            return "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"文本框 1\"/><p:cNvSpPr/><p:nvPr/></p:nvSpPr><p:spPr/>" +
                "<p:txBody>" + bodyPr + "<a:p><a:r><a:t>" + text + "</a:t></a:r></a:p></p:txBody></p:sp>";
        }

        public static string SpTree(string shapes)
        {
            return "<p:cSld><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>" +
                shapes + "</p:spTree></p:cSld>";
        }

        public static void Feed(OpenXmlPart part, string xml)
        {
            using (var writer = new StreamWriter(part.GetStream(FileMode.Create)))
            {
                writer.Write(xml);
            }
        }

        /// <summary>
        /// Scoring XML of one group (file, office type, parse type) with one score point of one rule worth 2:
        /// the FindParams attributes, the compare type (OperatorParam) and the standard answer.
        /// </summary>
        public static XmlDocument ScoringXml(int officeType, int parseType, string fileName, string wepType,
            string findParams, string stdAnswer, int operType = 0, int valueType = 0)
        {
            var xml = new XmlDocument();
            xml.LoadXml("<RootNodeName QuestCode=\"Q1\"><Group FileName=\"" + fileName + "\" OfficeType=\"" + officeType +
                "\" ParseType=\"" + parseType + "\" PassWord=\"\"><ScorePoint WepName=\"p1\" WepType=\"" + wepType + "\">" +
                "<MarkRuleGroup LogicOper=\"And\" FullScore=\"2\"><MarkRule FullScore=\"2\"><FindParams " + findParams + "/>" +
                "<OperatorParam ValueType=\"" + valueType + "\">" + operType + "</OperatorParam>" +
                "<StdAnswer><Value>" + stdAnswer + "</Value></StdAnswer></MarkRule></MarkRuleGroup></ScorePoint></Group></RootNodeName>");
            return xml;
        }

        /// <summary>Parses the scoring XML with OfficeParseQuestScoreXml and marks the candidate folder.</summary>
        public static FileOperationMarkResult Mark(string dir, XmlDocument scoringXml)
        {
            Quest quest = new OfficeParseQuestScoreXml().ParseXml(scoringXml);
            return quest.Mark(dir, dir, new FileOperationMarkOption(), new NoProgress(), null);
        }

        public static XmlDocument Details(FileOperationMarkResult result)
        {
            var xml = new XmlDocument();
            xml.LoadXml(result.MarkDetails);
            return xml;
        }

        private class NoProgress : IProgress<string>
        {
            public void Report(string value)
            {
            }
        }
    }
}
