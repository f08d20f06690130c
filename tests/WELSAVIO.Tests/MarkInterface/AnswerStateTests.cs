using System;
using System.IO;
using System.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.AnswerState;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Xunit;

namespace WELSAVIO.Tests.MarkInterface
{
    public class AnswerStateTests
    {
        [Fact]
        public void StateDetermine_SavesLoads_AndConvertsToScoringDetermine()
        {
            var state = new WELSAVIO12MKAnswerStateDetermine();
            state.AddFileEntry(@"考生\a&b<1>.docx");
            state.AddDirectoryEntry("sub dir");

            var loaded = WELSAVIO12MKAnswerStateDetermine.LoadFromXML(WELSAVIO12MKAnswerStateDetermine.SaveToXML(state));
            var scoring = ScoringStateConvertor.ConvertStateToScoringDetermine(loaded);
            var scoringLoaded = WELSAVIO12MKAnswerScoringDetermine.LoadFromXML(WELSAVIO12MKAnswerScoringDetermine.SaveToXML(scoring));

            Assert.Equal(new[] { @"考生\a&b<1>.docx", "sub dir" }, scoringLoaded.Entries.Select(x => x.Value));
            Assert.Equal(new[] { WELSAVIO12MKAnswerScoringDetermine.EntryValueType.File, WELSAVIO12MKAnswerScoringDetermine.EntryValueType.Directory },
                scoringLoaded.Entries.Select(x => x.ValueType).ToArray());
            Assert.Empty(ScoringStateConvertor.ConvertStateToScoringDetermine(null).Entries);
        }

        [Fact]
        public void GetScoringXml_FindsTheOneFile_AndRefusesNoneOrSeveral()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Assert.Throws<IllegalMarkParamException>(() => ScoringXmlFileUtils.GetScoringXml(Path.Combine(dir, "none"), FileOperationType.Word));
                Assert.Throws<IllegalMarkParamException>(() => ScoringXmlFileUtils.GetScoringXml(dir, FileOperationType.Word));

                File.WriteAllText(Path.Combine(dir, "score.xml"), "<x/>");
                File.WriteAllText(Path.Combine(dir, "ps.ini"), "");
                Assert.Equal(Path.Combine(dir, "score.xml"), ScoringXmlFileUtils.GetScoringXml(dir, FileOperationType.Excel));
                Assert.Equal(Path.Combine(dir, "ps.ini"), ScoringXmlFileUtils.GetScoringXml(dir, FileOperationType.Photoshop));

                File.WriteAllText(Path.Combine(dir, "other.xml"), "<x/>");
                Assert.Throws<IllegalMarkParamException>(() => ScoringXmlFileUtils.GetScoringXml(dir, FileOperationType.Excel));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Theory]
        [InlineData(@"Sub\*.DOCX", "sub/Report.docx", true)]
        [InlineData("a?.txt", "ab.txt", true)]
        [InlineData("a.txt", "abtxt", false)]
        [InlineData("程序(1).cpp", "程序(1).cpp", true)]
        [InlineData("c++.txt", "c++.txt", true)]
        [InlineData("c++.txt", "ccc.txt", false)]
        public void DetermineFileEntry_Match(string pattern, string name, bool expected)
        {
            var entry = new DetermineFileEntry { FullName = pattern, FileEntryType = DetermineFileEntry.EntryType.File };
            Assert.Equal(expected, entry.Match(name));
        }
    }
}
