/*
 * Represents an answer given as files in a directory. ParseValue records the directory path, and
 * UpdateReplyState scans it into an InteractionFileOperationReplyState using the interaction's
 * list of watched files and directories. Emptiness, change detection, string conversion and
 * signing all work on that cached State, so UpdateReplyState must run after ParseValue and before
 * those calls. The ByCompareDirect variants instead rescan the directory and compare it with a
 * stored state.
 */
using SYNETOR.Infrastructure.Basic;
using SYNETOR.Infrastructure.Configuration;
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.Infrastructure.IO;
using SYNETOR.Infrastructure.Office;
using SYNETOR.Infrastructure.XmlSerialization;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace SYNETOR.QB.DomainModel.Mark
{
    public class InteractionFileOperationReply : IInteractionReply
    {
        private InteractionFileOperation _interaction;
        /// <summary>
        /// 文档型交互作答区的目录位置
        /// </summary>
        public string Directory { get; set; }

        public InteractionFileOperationReply(InteractionFileOperation interaction)
        {
            this._interaction = interaction;
        }
        public IConcreteInteraction Interaction
        {
            get { return _interaction; }
        }
        public FileOperationType FileOperationType
        {
            get { return _interaction.FileOperationType; }
        }
        /// <summary>
        /// 根据作答区目录中文件信息获取的作答状态
        /// 这是文档型题目使用的数据
        /// </summary>
        public InteractionFileOperationReplyState State { get; set; }
        public string Data => this.Directory;

        [Obsolete]
        private static List<DetermineFileEntry> GetReplyStateDetermineFiles(IMarkStandard markStandard) 
        {
            if (markStandard == null)
            {
                return null;
            }
            if (markStandard is WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark.FileOperationMarkStandard)
            {
                var standard = (WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark.FileOperationMarkStandard)markStandard;
                return standard.GetReplyStateDetermineFiles();
            }
            else if (markStandard is ManualMarkStandard)
            {
                var standard = (ManualMarkStandard)markStandard;
                return standard.ReplyStateDetermineFiles;
            }
            else
            {
                throw new ArgumentException("调用参数IMarkStandard必须是FileOperationMarkStandard或ManualMarkStandard。");
            }
        }

        [Obsolete]
        public void UpdateReplyState(IMarkStandard markStandard)
        {
            var determineFileEntryList = GetReplyStateDetermineFiles(markStandard);
            this.State = InteractionFileOperationReplyState.GetReplyState(Directory, determineFileEntryList);
        }

        public void UpdateReplyState()
        {
            var determineFileEntryList = this._interaction.GetReplyStateDetermineFiles();
            this.State = InteractionFileOperationReplyState.GetReplyState(Directory, determineFileEntryList);
        }

        public string ConvertToString()
        {
            // Returns null until UpdateReplyState has produced a State.
            if(State != null)
                return State.ConvertToString();
            return null;
        }

        public bool IsEmpty()
        {
            // An answer counts as empty when its scanned state equals the interaction's initial
            // state, so untouched starting files are not taken as an answer.
            return this.State.IsSame(_interaction.InitialState);
        }

        /// <summary>
        /// 直接对比（慢速）
        /// 无论有无作答文件夹，都进行处理，效率较低
        /// 需要在完整环境中调用，才有效
        /// </summary>
        /// <returns></returns>
        public bool IsEmptyByCompareDirect()
        {
            var determineFileEntryList = this._interaction.GetReplyStateDetermineFiles();
            // Scans Data without file hashes, then IsSameState rehashes non-Office files and
            // checks them against the stored initial state.
            return InteractionFileOperationReplyState.IsSameState(Data, determineFileEntryList, this._interaction.InitialState);
        }

        public bool IsModified(IInteractionReply reply)
        {
            var target = (InteractionFileOperationReply)reply;
            return !this.State.IsSame(target.State);
        }

        /// <summary>
        /// 直接对比（慢速）
        /// 需要在完整环境中调用，才有效
        /// </summary>
        /// <param name="reply"></param>
        /// <returns></returns>
        public bool IsModifiedByCompareDirect(IInteractionReply reply)
        {
            var determineFileEntryList = this._interaction.GetReplyStateDetermineFiles();
            var target = (InteractionFileOperationReply)reply;
            // The current directory is rescanned and checked against the other reply's cached
            // State, not against its directory.
            return !InteractionFileOperationReplyState.IsSameState(Data, determineFileEntryList, target.State);
        }

        public void ParseValue(string data)
        {
            // Null or empty input is stored as an empty path. GetReplyState treats it as a missing
            // directory and returns an empty state.
            if (String.IsNullOrEmpty(data))
            {
                this.Directory = "";
                return;
            }

            this.Directory = data;
        }

        public string Sign(string salt)
        {
            // Signs the serialized State rather than the directory path, so the signature changes
            // with the files' sizes, hashes and attributes.
            return EncryptHelper.EncryptSHA1(this.State.ConvertToString() + salt);
        }
    }
}
