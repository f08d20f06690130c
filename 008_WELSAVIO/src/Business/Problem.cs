/*
 * Describes one problem found for an item: its type, item ID and sequence number, a description
 * and a process name.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace WELSAVIO.Business
{
    public class Problem
    {
        public ProblemType Type { get; set; }
        public string ItemId { get; set; }
        public int ItemSeq { get; set; }
        public string Description { get; set; }

        public string ProcessName { get; set; }
    }
}
