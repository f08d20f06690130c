/*
 * Compares a SubjectCode enum value with a code string by prefixing "N" and matching the member's
 * name exactly.
 */
using System.Web.UI.WebControls.WebParts;

namespace WELSAVIO.DomainModel
{
    public static class SubjectCodeExtension
    {
        public static bool Same(this SubjectCode enumSubjectCode, string subjectCode)
        {
            return string.Equals("N" + subjectCode, enumSubjectCode.ToString());
        }           
    }
}
