/*
 * Models a file-operation interaction that has no JSON parameters, no adaptive shuffling and no
 * resource references. Its real work is recording a baseline of the material files.
 * InitializeState either extracts each resource of the owning sub-item into a temporary folder or
 * reads an already extracted folder, computes InitialState through the mark standard, and deletes
 * any temporary folder afterwards. IsEmpty later compares a working directory against that
 * baseline using the same determine-file list, so InitializeState must run first.
 * FileOperationType reads the type from the owning SubItemFileOperation.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using SYNETOR.Infrastructure.IO;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.DomainModel.Mark;
using SYNETOR.QB.DomainModel.Entity;

using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using System.IO;


namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 文件操作交互。
    /// </summary>
    public class InteractionFileOperation : IConcreteInteraction
    {
        /// <summary>
        /// 所属交互。
        /// </summary>
        public Interaction Owner { get; set; }

        /// <summary>
        /// Baseline file state captured by InitializeState; IsEmpty compares against it, and it
        /// stays null until initialization or when the standard type is unrecognized.
        /// </summary>
        public InteractionFileOperationReplyState InitialState { get; set; }

        /// <summary>
        /// 标准。
        /// </summary>
        public IMarkStandard MarkStandard { get; set; }

        /// <summary>
        /// 调整顺序
        /// 此操作一般发生在作答初始化之后
        /// 对应Adaptive(bool doAdaptiveAction = true) 不为null的情况
        /// </summary>
        /// <param name="adaptiveParams">自适应参数</param>
        public void Adjust(List<IAdaptiveParameter> adaptiveParams)
        {

        }

        /// <summary>
        /// 获得自适应参数
        /// </summary>
        /// <param name="doAdaptiveAction">是否真实调整组合顺序如果为true需要调用Adjust(IList<IAdaptiveParameter> adaptiveParams)方法</param>
        /// <returns>自适应参数</returns>
        public List<IAdaptiveParameter> Adaptive(bool doAdaptiveAction = true)
        {
            // Returning null means there is nothing to shuffle, and Adjust has nothing to apply.
            return null;
        }

        /// <summary>
        /// 检查数据的合法性
        /// </summary>
        public void CheckData()
        {

        }
        /// <summary>
        /// 构建Param
        /// </summary>
        /// <returns></returns>
        public string ConvertConcreteParams()
        {
            // An empty anonymous object serializes to "{}", because this interaction stores no
            // parameters.
            var param = new { };
            return JsonConvert.SerializeObject(param);
        }

        /// <summary>
        /// 复制一个交互参数，替换材料Sid
        /// </summary>
        /// <param name="sidMapping">Key是旧的材料Sid</param>
        /// <returns></returns>
        public string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping)
        {
            // With no stored parameters there are no Sids to remap, so the mapping is ignored.
            return ConvertConcreteParams();
        }

        /// <summary>
        /// 构造一个交互的自适应参数
        /// </summary>
        /// <param name="args">
        /// 如果为string则是AnswerText；
        /// </param>
        /// <returns>一个交互的自适应参数</returns>
        public IInteractionReply CreateReply(params object[] args)
        {
            // A reply is created even with no arguments, and then stays unparsed. One string or
            // null is parsed, and anything else throws QBException.
            InteractionFileOperationReply reply = new InteractionFileOperationReply(this);
            if (args.Length > 1)
            {
                throw new QBException(QBErrorInfoManager.GetError("{84FBF7A6-DD3B-45DA-A253-852DA5F792E3}", "无效的调用参数"));
            }
            if (args.Length == 1)
            {
                if (!(args[0] is string || args[0] == null))
                {
                    throw new QBException(QBErrorInfoManager.GetError("{84FBF7A6-DD3B-45DA-A253-852DA5F792E3}", "无效的调用参数"));
                }
                else
                {
                    reply.ParseValue((string)args[0]);
                }
            }
            return reply;
        }

        /// <summary>
        /// 判断是否引用
        /// </summary>
        /// <returns></returns>
        public bool HasRef(Resource resource)
        {
            // Reports no reference for any resource, HTML or otherwise.
            return false;
        }

        /// <summary>
        /// 设置每个材料资源
        /// </summary>
        /// <param name="resourceList"></param>
        public void SetResources(IEnumerable<Resource> resourceList)
        {
        }

        /// <summary>
        /// 文件操作类型。
        /// SubItem 已经快要过时了，对文件操作题的支持也不用前进了，以后用 Item，有 Item 之后就无需 BoundedSubItem 了。
        /// </summary>
        public FileOperationType FileOperationType
        {
            get
            {
                // Without an owner, the type cannot be looked up, so Undefined is returned instead
                // of dereferencing null.
                if (this.Owner == null)
                {
                    return FileOperationType.Undefined;
                }
                // The cast throws InvalidCastException if the owning sub-item is not a
                // SubItemFileOperation.
                return ((SubItemFileOperation)Owner.Owner.ConcreteSubItem).FileOperationType;
            }
        }
        /// <summary>
        /// 初始化状态。
        /// SubItem 已经快要过时了，对文件操作题的支持也不用前进了。
        /// </summary>
        /// <param name="markStandard">标准，实际上就是 FileOperationMarkStandard。如果找到 ReplyStateDetermineFiles，就按 ReplyType.Count 来；否则按 HasAnySubDirectory 为 true 来。</param>
        /// <param name="directory"></param>
        /// <param name="unZipMaterialFile"></param>
        [Obsolete]
        public void InitializeState(IMarkStandard markStandard, string directory, bool unZipMaterialFile = true)
        {
            // A null standard is allowed and falls back to a determine list of null. Any type
            // other than the two known standards is rejected before any files are touched.
            if (markStandard != null && !(markStandard is FileOperationMarkStandard || markStandard is ManualMarkStandard))
            {
                throw new ArgumentException("调用参数IMarkStandard必须是FileOperationMarkStandard或ManualMarkStandard。");
            }
            // 这实际上是试做时用的。目前，凡是应用文件操作交互的地方，都没有用到本方法。此处 directory 实际是试做目录。
            if (unZipMaterialFile)
            {
                // 解压材料操作。有必要。practice 目录里并没有材料文件，所以必须解压。
                //  但是我们需要一个临时的目录来解压材料文件。
                string tempDir = Path.Combine(directory, Guid.NewGuid().ToString("N"));
                // The folder is named by a new GUID inside directory, so repeated calls never
                // collide.
                Directory.CreateDirectory(tempDir);
                // The finally block deletes the temporary folder even when extraction or state
                // reading throws.
                try
                {
                // 对所有材料，解压到临时目录。注意，如果材料文件不存在。就不解压了（甚至会报错（YesFileNotExistReport=QBErrorIgnore.Throw 的情况下））。
                if (Owner.Owner.Resource != null)
                {
                    foreach (var r in Owner.Owner.Resource)
                    {
                        // Every resource is extracted with all options into the same folder, so
                        // later files can overwrite earlier ones with the same name.
                        r.ExtractToPath(tempDir, MaterialExtractOption.All);
                    }
                }

                if (markStandard != null)
                {
                    if (markStandard is FileOperationMarkStandard)
                    {
                        // The file-operation standard computes the reply state itself from the
                        // extracted folder.
                        InitialState = ((FileOperationMarkStandard)markStandard).GetReplyState(tempDir);
                    }
                    else
                    {
                        // The manual standard has no state logic of its own, so its
                        // ReplyStateDetermineFiles list is passed to the shared helper.
                        InitialState = InteractionFileOperationReplyState.GetReplyState(tempDir, ((ManualMarkStandard)markStandard).ReplyStateDetermineFiles);
                    }
                }
                else
                {
                    // With no standard, the helper is given a null determine list.
                    InitialState = InteractionFileOperationReplyState.GetReplyState(tempDir, null);
                }

                }
                finally
                {
                // 删除临时目录。
                FileUtils.EnsureDirectoryDeleted(tempDir, true);
                }
            }
            else
            {
                // 不要解压材料，则 directory 应该是已解压的材料目录。
                if (markStandard != null)
                {
                    if (markStandard is FileOperationMarkStandard)
                    {
                        // The same three cases as above, but read straight from directory, which
                        // must already hold the extracted materials.
                        InitialState = ((FileOperationMarkStandard)markStandard).GetReplyState(directory);
                    }
                    else
                    {
                        InitialState = InteractionFileOperationReplyState.GetReplyState(directory, ((ManualMarkStandard)markStandard).ReplyStateDetermineFiles);
                    }
                }
                else
                {
                    InitialState = InteractionFileOperationReplyState.GetReplyState(directory, null);
                }
            }
        }

        /// <summary>
        /// 返回初始化 ReplyState 的依据。
        /// </summary>
        /// <returns></returns>
        public List<DetermineFileEntry> GetReplyStateDetermineFiles()
        {
            // Returns the same determine list that InitializeState uses, so IsEmpty compares with
            // the basis the baseline was built on.
            if (MarkStandard == null)
            {
                return null;
            }
            if (MarkStandard is FileOperationMarkStandard)
            { 
                return ((FileOperationMarkStandard)MarkStandard).GetReplyStateDetermineFiles();
            }
            if (MarkStandard is ManualMarkStandard)
            {
                return ((ManualMarkStandard)MarkStandard).ReplyStateDetermineFiles;
            }
            // Unlike the current InitializeState, which sets InitialState to null for an unknown
            // standard, this method throws.
            throw new ArgumentException("IMarkStandard必须是FileOperationMarkStandard或ManualMarkStandard。");
        }

        /// <summary>
        /// 初始化状态。将用于检查对练过程中文件是否被修改过。
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="unZipMaterialFile"></param>
        public void InitializeState(string directory, bool unZipMaterialFile = true)
        {
            // Same flow as the obsolete overload, but it uses the MarkStandard property rather
            // than a parameter.
            if (unZipMaterialFile)
            {
                // 解压材料操作。有必要。practice 目录里并没有材料文件，所以必须解压。
                //  但是我们需要一个临时的目录来解压材料文件。
                string tempDir = Path.Combine(directory, Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(tempDir);
                try
                {
                // 对所有材料，解压到临时目录。注意，如果材料文件不存在。就不解压了（甚至会报错（YesFileNotExistReport=QBErrorIgnore.Throw 的情况下））。
                if (Owner.Owner.Resource != null)
                foreach (var r in Owner.Owner.Resource)
                {
                    // Null entries in the resource list are skipped instead of failing the
                    // extraction.
                    r?.ExtractToPath(tempDir, MaterialExtractOption.All);
                }

                if (MarkStandard != null)
                {
                    if (MarkStandard is FileOperationMarkStandard)
                    {
                        InitialState = ((FileOperationMarkStandard)MarkStandard).GetReplyState(tempDir);
                    }
                    else if (MarkStandard is ManualMarkStandard)
                    {
                        InitialState = InteractionFileOperationReplyState.GetReplyState(tempDir, ((ManualMarkStandard)MarkStandard).ReplyStateDetermineFiles);
                    }
                    else
                    {
                        // An unrecognized standard leaves no baseline rather than throwing.
                        InitialState = null;
                    }
                }
                else
                {
                    InitialState = InteractionFileOperationReplyState.GetReplyState(tempDir, null);
                }

                }
                finally
                {
                // 删除临时目录。
                FileUtils.EnsureDirectoryDeleted(tempDir, true);
                }
            }
            else
            {
                // 不要解压材料，则 directory 应该是已解压的材料目录。
                if (MarkStandard == null)
                {
                    // Without extraction, directory itself is read; the case order here matches
                    // the extraction branch above.
                    InitialState = InteractionFileOperationReplyState.GetReplyState(directory, null);
                }
                else if (MarkStandard is FileOperationMarkStandard)
                {
                        InitialState = ((FileOperationMarkStandard)MarkStandard).GetReplyState(directory);
                }
                else if (MarkStandard is ManualMarkStandard)
                {
                    InitialState = InteractionFileOperationReplyState.GetReplyState(directory, ((ManualMarkStandard)MarkStandard).ReplyStateDetermineFiles);
                }
                else
                {
                    InitialState = null;
                }
            }
        }

        /// <summary>
        /// 检查文件是否是空的（用户在做空操作）。注意，有个参数是 hasAnySubDirectory。如果为 true，则全空 或者 多了目录 都算空。如果为 false，则目录不重要。
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public bool IsEmpty(string directory)
        {
            // InitialState must already be set by InitializeState; the directory is compared with
            // that baseline using the standard's determine list.
            List<DetermineFileEntry> determineList = GetReplyStateDetermineFiles();
            return InteractionFileOperationReplyState.IsSameState(directory, determineList, InitialState, true);
        }

        public string GenerateReplySample()
        {
            // 这道题是没法得到正确作答的。甚至生成正确的作答示例的字符串，都有困难。所以只能返回 null
            // 因此我这里返回「null」，让界面按钮无效。
            return null;
        }
    }
}
