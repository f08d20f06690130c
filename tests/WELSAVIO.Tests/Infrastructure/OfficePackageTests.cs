using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using SYNETOR.Infrastructure.Office;
using Xunit;

namespace WELSAVIO.Tests.Infrastructure
{
    public class OfficePackageTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pkg-" + Guid.NewGuid().ToString("N"));
        private static readonly DateTime Saved = new DateTime(2023, 5, 6, 7, 8, 9);

        public OfficePackageTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string MakeDocx()
        {
            var path = Path.Combine(_dir, "a.docx");
            using (var doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text("hello")))));
                doc.PackageProperties.Modified = Saved;
            }
            return path;
        }

        [Fact]
        public void SupportFile_TakesTheThreeOpenXmlExtensionsInAnyCase()
        {
            Assert.True(OpenXMLPkgSignService.SupportFile(@"C:\a\b.DOCX"));
            Assert.True(OpenXMLPkgSignService.SupportFile("b.xlsx"));
            Assert.True(OpenXMLPkgSignService.SupportFile("b.pptx"));
            Assert.False(OpenXMLPkgSignService.SupportFile("b.doc"));
            Assert.False(OpenXMLPkgSignService.SupportFile("docx"));
        }

        [Fact]
        public void GetLastSavedTime_ReadsTheCoreModifiedProperty()
        {
            var path = MakeDocx();
            Assert.Equal(Saved.ToString(), OpenXMLPkgSignService.GetLastSavedTime(path));
            Assert.Equal(string.Empty, OpenXMLPkgSignService.GetLastSavedTime(Path.Combine(_dir, "missing.docx")));
        }

        [Fact]
        public void Sign_AndCustomProperties_AreWrittenReplacedAndReadBack()
        {
            var path = MakeDocx();
            Assert.Equal(string.Empty, OpenXMLPkgSignService.GetSign(path));

            OpenXMLPkgSignService.AddSign(path, "sign-1");
            Assert.True(OpenXMLPkgSignService.AddCustomPropertyToMsOffice(path, "owner", "张三"));
            OpenXMLPkgSignService.AddSign(path, "sign-2");

            Assert.Equal("sign-2", OpenXMLPkgSignService.GetSign(path));
            Assert.Equal("张三", OpenXMLPkgSignService.GetCustomPropertiesOfMsOffice(path, "owner"));
            Assert.Equal(string.Empty, OpenXMLPkgSignService.GetCustomPropertiesOfMsOffice(path, "none"));
            using (var doc = WordprocessingDocument.Open(path, false))
            {
                Assert.Equal(2, doc.CustomFilePropertiesPart.Properties.ChildElements.Count);
            }
            Assert.False(OpenXMLPkgSignService.AddCustomPropertyToMsOffice(Path.Combine(_dir, "missing.docx"), "k", "v"));
        }
    }
}
