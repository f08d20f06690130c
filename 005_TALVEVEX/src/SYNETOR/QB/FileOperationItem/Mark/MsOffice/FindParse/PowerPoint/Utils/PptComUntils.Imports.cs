using System.Linq.Expressions;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint ;
namespace SYNETOR.QB.FileOperationItem.Mark.MsOffice.FindParse.PowerPoint.Utils
{
    public partial class PptComUntils
    {
    }
}
