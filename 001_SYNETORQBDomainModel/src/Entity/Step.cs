/*
 * Describes one step of an item with its order, title and full points, its marking standards, and
 * resource and answer resource lists.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class Step
    {
        public string Sid { get; set; }
        public int Seq { get; set; }
        public string Title { get; set; }
        public decimal FullPoints { get; set; }

        public List<ItemMarkStandard> MarkStandardList { get; set; }
        /// <summary>
        /// Serialized under the lowercase names resource and answerResource.
        /// </summary>
        [JsonProperty("resource")]
        public List<Resource> ResourceList { get; set;}
        [JsonProperty("answerResource")]
        public List<Resource> AnswerResourceList { get; set; }
    }
}
