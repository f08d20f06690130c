/*
 * Decides whether a file to be scored exceeds a per-type size limit in mebibytes read from
 * ParamCfgConst, and shortens long strings to their head and tail around "......". Files whose
 * extension matches none of the checked types are never reported as too large.
 */
using System;
using System.IO;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    public class ScoringUtils
    {
        /// <summary>
        /// 判断待打分文件是否超过允许解析的文件大小
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public static bool IsExceedFileSize(FileInfo fi)
        {
            string ext = fi.Extension;
            // Bytes divided by 1024 twice gives mebibytes, e.g. 5,242,880 bytes is 5.0; the
            // comparison is strict, so a file exactly at the limit passes.
            double size = fi.Length * 1.0 / 1024.0 / 1024.0;
            //Word文件格式
            if (".docx".Equals(ext, StringComparison.OrdinalIgnoreCase))
            {
                if (size > ParamCfgConst.GetMsOfficeWordFileSize())
                {
                    return true;
                }
            }  //Excel文件
            else if (".xlsx".Equals(ext, StringComparison.OrdinalIgnoreCase))
            {
                if (size > ParamCfgConst.GetMsOfficeExcelFileSize())
                {
                    return true;
                }
            }  //PowerPoint文件
            else if (".pptx".Equals(ext, StringComparison.OrdinalIgnoreCase))
            {
                if (size > ParamCfgConst.GetMsOfficePptFileSize())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断待打分文件是否超过允许解析的文件大小
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public static bool IsExceedFileSizeOfKs(FileInfo fi)
        {
            string ext = fi.Extension;
            double size = fi.Length * 1.0 / 1024.0 / 1024.0;
            //WPS文件格式
            if (".wps".Equals(ext, StringComparison.OrdinalIgnoreCase))
            {
                // The WPS, ET and DPS formats are checked against the same limits as Word, Excel
                // and PowerPoint files respectively.
                if (size > ParamCfgConst.GetMsOfficeWordFileSize())
                {
                    return true;
                }
            }  //ET文件
            else if (".et".Equals(ext, StringComparison.OrdinalIgnoreCase))
            {
                if (size > ParamCfgConst.GetMsOfficeExcelFileSize())
                {
                    return true;
                }
            }  //DPS文件
            else if (".dps".Equals(ext, StringComparison.OrdinalIgnoreCase))
            {
                if (size > ParamCfgConst.GetMsOfficePptFileSize())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 对字符串适当的缩减处理
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string OmitCharacter(string str)
        {
            int charSize = ParamCfgConst.GetScoringDescCharSize();
            // With a limit of 10, a 25-character string keeps its first 5 and last 5 characters
            // around "......", giving 16 characters. An odd limit such as 11 still keeps 5 and 5.
            // A null str throws here.
            if (str.Length <= charSize)
            {
                return str;
            }
            else
            {
                string retStr = str.Substring(0, charSize / 2);
                retStr += "......";
                retStr += str.Substring(str.Length - charSize / 2, charSize / 2);

                return retStr;
            }
        }
    }
}
