/*
 * JSON shape for a reply record: a type plus a list of files, each given by URL, file name and a
 * CRC-64 checksum kept as text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELSAVIO.Business.Entity
{
    public class ItemReplyRecord
    {
        [JsonProperty("type")]
        public Type Type { get; set; }

        [JsonProperty("data")]
        public List<ItemReplyRecordData> Data { get; set; }
    }
    
    public class ItemReplyRecordData
    {
        [JsonProperty("url")]
        public string Url { get; set; }
        
        [JsonProperty("crc64")]
        public string Crc64 { get; set; }
        
        [JsonProperty("fileName")]
        public string FileName { get; set; }
    }
}
