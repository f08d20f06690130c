/*
 * Wraps PaperUtil for string input and output. Each method deserialises a JSON paper, hands it to
 * PaperUtil and returns either a number or JSON array text.
 */
using System.Collections.Generic;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WELSAVIO.Business
{
    public class PaperUtilExport
    {
        public static readonly PaperUtilExport Instance = new PaperUtilExport();

        public double ComputePaperTotalScore(string paper)
        {
            // Null input returns 0 without deserialising anything.
            if (paper == null)
            {
                return 0;
            }

            Paper target = paper.Deserialize<Paper>();
            return PaperUtil.ComputePaperTotalScore(target);
        }

        public string GetPaperItemIds(string paper)
        {
            
            // Null input returns the text of an empty JSON array, the same form as a serialised
            // empty list.
            if (paper == null)
            {
                return "[]";
            }

            Paper target = paper.Deserialize<Paper>();
            List<string> list = PaperUtil.GetPaperItemIds(target);
            return  list.Serialize();
        }
    }
}
