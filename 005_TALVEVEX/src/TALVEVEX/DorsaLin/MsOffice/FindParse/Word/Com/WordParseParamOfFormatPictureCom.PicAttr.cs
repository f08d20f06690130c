/*
 * Renders one picture attribute of a Word shape as text for matching. The requested enum picks
 * width, height, both, or position. Define3 supplies the number format for sizes, and Define1
 * picks which position parts to include. Sizes pass through MsOfficeConvert.PToCm and end with a
 * pipe, while position parts are joined by hashes.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;

using System;
using System.Linq;


namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfFormatPictureCom:AbstractWordParseParamOfFormatPicture 
    {
        string PicAttr(dynamic s, WordFormatPictureEnum wordFPEnu)
        {
            string keyTypeValue = "";
            // An empty format leaves ToString with its default numeric output; otherwise it holds
            // the text after the size-format marker up to the first "####", so "0.00" renders 3.5
            // as "3.50".
            string ajust = "";
            if (this.Define3.Contains("尺寸格式："))
            {
                string strTemp = this.Define3.Substring(this.Define3.IndexOf("尺寸格式：") + "尺寸格式：".Length);
                ajust = (strTemp.Split(new string[] { "####" }, StringSplitOptions.RemoveEmptyEntries)[0]);
            }
            if (wordFPEnu == WordFormatPictureEnum.PicWidth_CM)
            {
                keyTypeValue = (string)(keyTypeValue +
                    MsOfficeConvert.PToCm(s.Width).ToString(ajust) + "|");
            }
            else if (wordFPEnu == WordFormatPictureEnum.PicHeight_CM)
            {
                keyTypeValue = (string)(keyTypeValue +
                    MsOfficeConvert.PToCm(s.Height).ToString(ajust) + "|");
            }
            else if (wordFPEnu == WordFormatPictureEnum.PicSize_CM)
            {
                // Width and height join as width*height with one shared format, for example
                // "3.50*2.00|".
                keyTypeValue = (string)(keyTypeValue + string.Format("{0}*{1}|",
                    MsOfficeConvert.PToCm(s.Width).ToString(ajust),
                    MsOfficeConvert.PToCm(s.Height).ToString(ajust)));
            }
            else
                if (wordFPEnu == WordFormatPictureEnum.PicAlignment)
                {
                    // Each part is added only when its marker appears in Define1, so the order is
                    // fixed: the vertical and horizontal anchors, then the horizontal offset, then
                    // the vertical offset.
                    if(this.Define1.Contains("相对于"))
                    {
                        keyTypeValue = keyTypeValue + ((Microsoft.Office.Interop.Word.WdRelativeVerticalPosition)s.RelativeVerticalPosition).ToString() + "#";
                        keyTypeValue = keyTypeValue + ((Microsoft.Office.Interop.Word.WdRelativeHorizontalPosition)s.RelativeHorizontalPosition).ToString() + "#";

                    }
                    if(this.Define1.Contains("水平对齐"))
                    {
                        keyTypeValue = ((string)keyTypeValue + (s.Left - s.LeftRelative).ToString() + "#");
                    }
                    if (this.Define1.Contains("垂直对齐"))
                    {
                        // Unlike the earlier parts, this one gets no trailing "#".
                        keyTypeValue = ((string)keyTypeValue + (s.Top - s.TopRelative).ToString());
                    }
                }

            // Returns an empty string when the enum matches none of the four handled cases.
            return keyTypeValue;
        }
    }
}
