/*
 * Reports whether a Word shape is a group whose members are all pictures; any other shape, a mixed
 * group or an error while reading members gives false.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;
    using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
    using System;

    public partial class WordParseParamOfFormatPictureCom : AbstractWordParseParamOfFormatPicture
    {
        private bool IsGroupPic(Shape s)
        {
            bool flag = false;
            if (s.Type == MsoShapeType.msoGroup)
            {
                // Assumed true until a member disproves it, so a group with no members counts as a
                // picture group.
                flag = true;
                try
                {
                    foreach (dynamic pic in s.GroupItems)
                    {
                        MsoShapeType picType = (MsoShapeType)pic.Type;
                        if (picType != MsoShapeType.msoPicture)
                        {
                            flag = false;
                            break;
                        }
                    }
                }
                catch
                {
                    // An exception while enumerating or reading a member's type overrides any
                    // partial true result.
                    flag = false;
                }
            }
            return flag;
        }
    }
}
