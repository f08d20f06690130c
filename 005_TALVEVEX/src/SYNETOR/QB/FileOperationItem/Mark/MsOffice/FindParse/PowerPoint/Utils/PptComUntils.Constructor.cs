/*
 * Gives the partial class PptComUntils a public parameterless constructor whose body runs no code
 * of its own.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.Bean;
using SYNETOR.QB.FileOperationItem.Mark.Interface.UntisFindParse;

using MSPpt = Microsoft.Office.Interop.PowerPoint;
using SYNETOR.QB.FileOperationItem.Mark.Bean;
using SYNETOR.QB.FileOperationItem.Mark.MsOffice.Bean;
using Microsoft.CSharp;

namespace SYNETOR.QB.FileOperationItem.Mark.MsOffice.FindParse.PowerPoint.Utils
{
    public partial class PptComUntils
    {
        /// <summary>
        /// The body is empty, so calling this constructor performs no setup.
        /// </summary>
        public PptComUntils()
        {

        }

    }
}
