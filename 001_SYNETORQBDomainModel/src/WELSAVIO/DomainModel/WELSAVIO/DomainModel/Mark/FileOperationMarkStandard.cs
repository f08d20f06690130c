/*
 * Marks file-operation answers by delegating to a mark tool built from the marking files attached
 * to the owning ItemMarkStandard. InitializeMarkTool or InitializeMarkToolUsingFiles must run
 * first: GetFullScore, Mark and the determine-file queries all call through MarkTool, which stays
 * null until one of them assigns it. Both initializers need Owner set and derive a per-standard
 * work directory from Owner.Sid. They then hand the files to FileOperationMarkToolFactory, either
 * in memory or written to disk. For JSON, FileOperationType is the only public property that is
 * serialized.
 */
namespace WELSAVIO.DomainModel
{
    namespace WELSAVIO.DomainModel.Mark
    {
        using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
        using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext;
        using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
        using Newtonsoft.Json;
        using log4net;
        using System;
        using System.Collections.Generic;
        using System.Linq;
        using System.Threading;
        using SYNETOR.QB.DomainModel;
        using SYNETOR.QB.DomainModel.Entity;
        using SYNETOR.QB.DomainModel.Mark;
        using System.IO;
        using SYNETOR.QB.FileOperationItem.Mark.Ext.MarkInfImpl;

        public class FileOperationMarkStandard : IMarkStandard
        {
            private static readonly ILog log = LogManager.GetLogger(typeof(FileOperationMarkStandard));

            /// <summary>
            /// A live view of Owner.Resource, not a copy. Reading it needs Owner set, and edits
            /// reach the owner's list.
            /// </summary>
            [JsonIgnore]
            public List<Resource> MarkFiles
            {
                get { return Owner.Resource; }
            }

            [JsonIgnore]
            public MarkStandardType MarkStandardType
            {
                get { return MarkStandardType.FileOperation; }
            }

            [JsonIgnore]
            public ItemMarkStandard Owner { get; set; }

            [JsonIgnore]
            public IFileOperationMarkTool MarkTool { get; private set; }

            public FileOperationType FileOperationType { get; set; }

            public float GetFullScore()
            {
                return (float)MarkTool.GetFullScore();
            }

            /// <summary>
            /// Marks the directory held by the reply, the same as the string overload.
            /// </summary>
            public ScoreFeedBack Mark(InteractionFileOperationReply reply, out List<ScoringPointGroupResult> markResult,
                FileOperationMarkOption option = null, IProgress<string> progress = null,
                CancellationTokenSource cts = null)
            {
                return Mark(reply.Directory, out markResult, option, progress, cts);
            }

            public ScoreFeedBack Mark(string directory, out List<ScoringPointGroupResult> markResult,
                FileOperationMarkOption option = null, IProgress<string> progress = null, CancellationTokenSource cts = null)
            {
                // The tool's score is cast to float, and its return code becomes the decimal text
                // of the RcEnu enum value; for example, value 3 gives "3". The per-group results
                // pass straight through markResult.
                var result = MarkTool.Mark(directory, option, progress, cts, out markResult);
                return new ScoreFeedBack()
                {
                    Score = (float)result.Score,
                    MarkDescription = result.MarkDetails,
                    MarkReturnCode = ((int)result.RcEnu).ToString()
                };
            }

            public void SetResources(IEnumerable<Resource> resourceList)
            {
            }

            public void TidyMarkRule()
            {
            }

            /// <summary>
            /// Html and Text give the same text: each file's name plus extension, joined with ";".
            /// Any other type throws NotImplementedException.
            /// </summary>
            public string GetDescription(MarkStandardDescriptionType type)
            {
                if (type == MarkStandardDescriptionType.Html)
                {
                    return string.Join(";", MarkFiles.Select(x => x.FileName + x.FileExt));
                }
                if (type == MarkStandardDescriptionType.Text)
                {
                    return string.Join(";", MarkFiles.Select(x => x.FileName + x.FileExt));
                }
                throw new NotImplementedException("未实现的描述类型！");
            }

            public List<DetermineFileEntry> GetMarkDetermineFiles()
            {
                return MarkTool.GetMarkDetermineFiles();
            }

            public List<DetermineFileEntry> GetReplyStateDetermineFiles()
            {
                return MarkTool.GetReplyStateDetermineFiles();
            }

            public InteractionFileOperationReplyState GetReplyState(string directory)
            {
                return InteractionFileOperationReplyState.GetReplyState(directory, GetReplyStateDetermineFiles(), true);
            }

            public void InitializeMarkTool(string workDirectory = null,
                MarkTypeEnum markType = MarkTypeEnum.MarkToolDll)
            {
                // Each standard works in its own subfolder named by Owner.Sid, under the given
                // directory or under the system temp directory when none is given. The folder is
                // created before the file check below.
                workDirectory = Path.Combine(workDirectory ?? Path.GetTempPath(), Owner.Sid);

                if (!Directory.Exists(workDirectory))
                {
                    Directory.CreateDirectory(workDirectory);
                }
                // A null or empty file list throws, with a message naming the question sid from
                // Owner.Owner and this standard's Owner.Sid.
                if (MarkFiles == null || MarkFiles.Count == 0)
                {
                    throw new ArgumentNullException(string.Empty,
                        string.Format(
                            "FileOperationMarkStandard上的评分文件不能为空{0}试题：{1}{2}评分：{3}", Environment.NewLine, Owner.Owner.Sid,
                            Environment.NewLine, Owner.Sid));
                }

                // Files are keyed by name plus extension; two files with the same combined name
                // make Dictionary.Add throw an ArgumentException.
                var fileData = new Dictionary<string, byte[]>();
                MarkFiles.ForEach(x => { fileData.Add(x.FileName + x.FileExt, x.ResourceData.Data); });
                MarkTool = FileOperationMarkToolFactory.CreateMarkTool(workDirectory, FileOperationType, fileData,
                    markType);
            }

            public void InitializeMarkToolUsingFiles(string workDirectory = null)
            {
                workDirectory = Path.Combine(workDirectory ?? Path.GetTempPath(), Owner.Sid);

                if (!Directory.Exists(workDirectory))
                {
                    Directory.CreateDirectory(workDirectory);
                }
                // Only null is rejected here; an empty list passes and writes no files.
                if (MarkFiles == null)
                {
                    throw new Exception("FileOperationMarkStandard上的评分文件不能为空");
                }
                MarkFiles.ForEach(x => { x.SaveToFile(Path.Combine(workDirectory, x.FileName + x.FileExt)); });
                // The factory gets only the directory and the file operation type, with no
                // in-memory data or markType.
                MarkTool = FileOperationMarkToolFactory.CreateMarkTool(workDirectory, FileOperationType);
            }
        }
    }
}
