using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Mark;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Xunit;
using static WELSAVIO.Tests.DomainModel.DomainKit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J15: the reply state of a candidate folder; J20: reply signing.</summary>
    public class ReplyStateTests
    {
        [Fact]
        public void ReplyState_RoundTripsAsStringAndNoticesAChangedFile()
        {
            var dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "b");

            var state = InteractionFileOperationReplyState.GetReplyState(dir, null);
            Assert.Equal(new[] { "a.txt", "sub", "sub\\b.txt" }, state.EntryStates.Select(x => x.FullName).OrderBy(x => x));
            var copy = InteractionFileOperationReplyState.CreateFromString(state.ConvertToString());
            Assert.True(copy.IsSame(state));
            Assert.True(InteractionFileOperationReplyState.IsSameState(dir, null, copy));

            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "c");
            Assert.False(InteractionFileOperationReplyState.IsSameState(dir, null, copy));
            Assert.False(InteractionFileOperationReplyState.GetReplyState(dir, null).IsSame(state));
        }

        [Fact]
        public void ReplyState_KeepsOnlyTheDetermineEntries_AndIsEmptyForAMissingFolder()
        {
            var dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "a.doc"), "d");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            var determine = new List<DetermineFileEntry> { new DetermineFileEntry { FullName = "*.txt", FileEntryType = DetermineFileEntry.EntryType.File } };

            Assert.Equal(new[] { "a.txt" }, InteractionFileOperationReplyState.GetReplyState(dir, determine).EntryStates.Select(x => x.FullName));
            Assert.Equal(new[] { "a.txt" }, InteractionFileOperationReplyState.GetReplyState(dir + Path.DirectorySeparatorChar, determine).EntryStates.Select(x => x.FullName));
            Assert.Empty(InteractionFileOperationReplyState.GetReplyState(Path.Combine(dir, "none"), null).EntryStates);
        }

        [Fact]
        public void FileOperationReply_IsEmptyUntilTheMaterialsChange_AndItsSignFollowsTheState()
        {
            var material = ZipResource("a.txt", "a", "sub/b.txt", "b");
            var fileOperation = new InteractionFileOperation
            {
                Owner = new Interaction { InteractionType = InteractionType.InteractionFileOperation, Owner = new SubItem { Resource = new List<Resource> { material } } }
            };
            var work = TempDir();
            fileOperation.InitializeState(work);
            Assert.Empty(Directory.GetFileSystemEntries(work));

            var ks = TempDir();
            material.ExtractToPath(ks);
            var reply = (InteractionFileOperationReply)fileOperation.CreateReply(ks);
            reply.UpdateReplyState();
            Assert.True(reply.IsEmpty());
            Assert.True(fileOperation.IsEmpty(ks));
            var sign = reply.Sign("salt");

            File.AppendAllText(Path.Combine(ks, "a.txt"), "!");
            reply.UpdateReplyState();
            Assert.False(reply.IsEmpty());
            Assert.False(fileOperation.IsEmpty(ks));
            Assert.NotEqual(sign, reply.Sign("salt"));
        }

        [Fact]
        public void ChoiceReply_SortsTheAnswerAndSignsItWithTheSalt()
        {
            var choice = new InteractionChoice { OptionList = new List<HtmlResource> { new HtmlResource(), new HtmlResource(), new HtmlResource() } };
            var reply = choice.CreateReply("CA");

            Assert.Equal("AC", reply.Data);
            Assert.Equal(choice.CreateReply("AC").Sign("s1"), reply.Sign("s1"));
            Assert.NotEqual(reply.Sign("s1"), reply.Sign("s2"));
            Assert.Throws<SYNETOR.QB.DomainModel.Exception.QBException>(() => choice.CreateReply("AD"));
            Assert.Throws<SYNETOR.QB.DomainModel.Exception.QBException>(() => new InteractionChoice { MaxSelectCount = 1, OptionList = choice.OptionList }.CreateReply("AB"));
        }
    }
}
