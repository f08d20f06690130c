/*
 * A manually marked standard that holds the resource files attached to it. When one of them is the
 * reply-state configuration file, it reads from that file the files and directories that decide an
 * answer's state. All public members are excluded from JSON, and the description and tidy
 * operations do nothing.
 */
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace SYNETOR.QB.DomainModel.Mark
{
    public class ManualMarkStandard : IMarkStandard
    {
        [JsonIgnore]
        private const string ReplyStateDetermineConfig = "ReplyStateDetermineConfig.xml";
        [JsonIgnore]
        public SYNETOR.QB.DomainModel.Entity.MarkStandardType MarkStandardType
        {
            get
            {
                return MarkStandardType.Manual;
            }
        }
        [JsonIgnore]
        public ItemMarkStandard Owner
        {
            get; set;
        }

        /// <summary>
        /// 评分标准关联的文件资源
        /// </summary>
        [JsonIgnore]
        public List<Resource> Files { get; set; }

        /// <summary>
        /// 判断作答区状态的文件/目录列表
        /// </summary>
        [JsonIgnore]
        public List<DetermineFileEntry> ReplyStateDetermineFiles { get;private set; }
        private void ParseReplyStateDetermineConfig(byte[] data)
        {
            // The list is rebuilt on each parse. File entries are added before directory entries,
            // each taken from an Entry element's Name attribute, and a missing attribute gives an
            // empty name.
            ReplyStateDetermineFiles = new List<DetermineFileEntry>();
            XmlDocument xmlDoc = new XmlDocument();
            // The resource bytes are read as UTF-8 text, so a malformed document makes LoadXml
            // throw.
            xmlDoc.LoadXml(Encoding.UTF8.GetString(data));        
            foreach (XmlElement el in xmlDoc.SelectNodes("/ReplyState/Files/Entry"))
            {
                ReplyStateDetermineFiles.Add(new DetermineFileEntry()
                {
                    FileEntryType = DetermineFileEntry.EntryType.File,
                    FullName = el.GetAttribute("Name")
                });
            }

            foreach (XmlElement el in xmlDoc.SelectNodes("/ReplyState/Dirs/Entry"))
            {
                ReplyStateDetermineFiles.Add(new DetermineFileEntry()
                {
                    FileEntryType = DetermineFileEntry.EntryType.Directory,
                    FullName = el.GetAttribute("Name")
                });
            }
        }

        public void SetResources(IEnumerable<Resource> resourceList)
        {
            // A null list clears both the files and the watched entries.
            if (resourceList == null)
            {
                this.Files = null;
                this.ReplyStateDetermineFiles = null;
                return;
            }

            // The configuration resource is found by joining FileName and FileExt, so FileExt must
            // include the dot to match "ReplyStateDetermineConfig.xml".
            this.Files = resourceList.ToList();
            //评分脚本中ReplyState的处理逻辑
            //ReplyState中的文件和目录信息
            Resource replyState = this.Files.FirstOrDefault(x => x.FileName + x.FileExt == ReplyStateDetermineConfig);
            // Without that resource, the existing watch list is left unchanged.
            if (replyState != null)
            {
                ParseReplyStateDetermineConfig(replyState.ResourceData.Data);
            }
        }


        public void TidyMarkRule()
        {
             
        }

        public string GetDescription(MarkStandardDescriptionType type)
        {
            return "";
        }
    }
}
