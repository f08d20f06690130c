/*
 * Describes the JSON used to restore an exam in progress as one list of answered items per
 * category. Word, Excel and PowerPoint entries share FileOpItem and carry their uploaded files,
 * while choice entries carry the answer and a scoring detail. JSON keys differ from property
 * names: for example, "xml" fills Excel and "work" fills Word.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELSAVIO.Business.Entity
{
    public class ExamRecoveryInfo
    {
        /// <summary>
        /// One uploaded file that belongs to a file-operation item, located by DataUrl.
        /// </summary>
        public class FileOpItemResource
        {
            [JsonProperty("dataUrl")]
            public string DataUrl { get; set; }

            [JsonProperty("fileName")]
            public string FileName { get; set; }
           
            [JsonProperty("resourceDataId")]
            public string ResourceDataId { get; set; }
        }
        
        public class FileOpItem
        {
            [JsonProperty("itemId")]
            public string ItemId { get; set; }


            /// <summary>
            /// Scores are kept as strings, so any numeric use needs parsing by the caller.
            /// </summary>
            [JsonProperty("score")]
            public string Score { get; set; }
            
            [JsonProperty("useAnswer")]
            public string UseAnswer { get; set; }

            [JsonProperty("resourceArray")]
            public List<FileOpItemResource> ResourceList { get; set; }
        }

        public class ChoiceItem
        {
            [JsonProperty("itemId")]
            public string ItemId { get; set; }

            
            [JsonProperty("score")]
            public string Score { get; set; }
           
            [JsonProperty("useAnswer")]
            public string UserAnswer { get; set; }

            [JsonProperty("evaluaScore")]
            public string ScoringDetail { get; set; }
        }
        
        [JsonProperty("work")]
        public List<FileOpItem> Word { get; set; }

        [JsonProperty("xml")]
        public List<FileOpItem> Excel { get; set; }

        [JsonProperty("choose")]
        public List<ChoiceItem> Choice { get; set; }

        [JsonProperty("ppt")]
        public List<FileOpItem> PowerPoint { get; set; }
    }
}
