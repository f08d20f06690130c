/*
 * Checks a candidate's folder for one file-system fact and returns it as a KsAnswerOfString.
 * GetKsAnswer takes the folder path in obj, parses the inherited PropKey into an OperAndNetEnum
 * operation, and joins the optional RelativePath onto the folder. It then writes "true"/"false",
 * or a shortcut's target path, to KsAnswerTxt. Most failures are reported through ErrInfo on the
 * same answer object; a null or non-string obj is only logged and yields null. PropKey and
 * RelativePath must be set before GetKsAnswer is called.
 */
using System;
using System.IO;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System.Runtime.InteropServices;
using IWshRuntimeLibrary;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{
    public class OperParseParamOfFileSys: OperAndNetParseParamOfBase
    {
        #region 私有变量
        /// <summary>
        /// This class's own logger, separate from the base class's private one, so messages are
        /// tagged with this class name.
        /// </summary>
        ILogger log = LoggerClient.GetLogger("OperParseParamOfFileSys"); 
        #endregion
        #region 公共属性
        /// <summary>
        /// 相对路径
        /// </summary>
        public string RelativePath { get; set; } 
        #endregion
        public override DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The as-cast makes a non-string object, such as a DirectoryInfo, fail here just like
            // null does.
            if (obj == null || (obj as string) == null)
            {
                log.Fatal("目标文件为空，程序返回。");
                return null;
            }
            KsAnswerOfString kAns = new KsAnswerOfString();
            string filePath = obj.ToString();
           // obj must name an existing directory, not a file; otherwise only ErrInfo is set and
           // KsAnswerTxt stays unset.
           if ( !Directory.Exists(filePath))
           {
               kAns.ErrInfo = "考生文件夹不存在!";

               return kAns;
           }
           OperAndNetEnum ops = OperAndNetEnum.NotSupport;
           try
           {
               // Parsing ignores case, so "fileisexist" maps to FileIsExist; a null or unknown
               // PropKey throws, and the catch turns that into NotSupport.
               ops = (OperAndNetEnum)Enum.Parse(typeof(OperAndNetEnum), this.PropKey, true);
           }
           catch (Exception)
           {
               ops = OperAndNetEnum.NotSupport;
           }
           if (ops == OperAndNetEnum.NotSupport)
           {
               kAns.ErrInfo = "不支持的属性类型！";
               return kAns;
           }
           string target = filePath;
           if(!string.IsNullOrEmpty(this.RelativePath))
           {
               // For example, "D:\Ks" with "sub\a.txt" gives "D:\Ks\sub\a.txt"; a rooted
               // RelativePath replaces the folder entirely under Path.Combine's rules.
               target = Path.Combine(filePath, this.RelativePath);
           }
           if (ops == OperAndNetEnum.FolderIsExist)
           {
               // The two existence checks always produce "true" or "false" and never set ErrInfo.
               kAns.KsAnswerTxt = Directory.Exists(target) ? "true" : "false";
           }
           else if (ops == OperAndNetEnum.FileIsExist)
           {
               kAns.KsAnswerTxt = System.IO.File.Exists(target) ? "true" : "false";
           }
           else if (ops == OperAndNetEnum.FileIsReadOnly || ops == OperAndNetEnum.FileIsHidden || ops == OperAndNetEnum.FileIsArchive)
           {
               if (System.IO.File.Exists(target))
               {
                   FileInfo fi = new FileInfo(target);

                   if (ops == OperAndNetEnum.FileIsReadOnly)
                   {
                       kAns.KsAnswerTxt = fi.IsReadOnly ? "true" : "false";
                   }
                   else if (ops == OperAndNetEnum.FileIsHidden)
                   {
                       // Masks one bit so other attributes, such as ReadOnly, do not affect the
                       // result.
                       if ((fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                       {
                           kAns.KsAnswerTxt = "true";
                       }
                       else
                       {
                           kAns.KsAnswerTxt = "false";
                       }
                   }
                   else if (ops == OperAndNetEnum.FileIsArchive)
                   {
                       if ((fi.Attributes & FileAttributes.Archive) == FileAttributes.Archive)
                       {
                           kAns.KsAnswerTxt = "true";
                       }
                       else
                       {
                           kAns.KsAnswerTxt = "false";
                       }
                   }
               }
               else
               {
                   kAns.ErrInfo = "目标文件不存在";
               }
           }
           else if (ops == OperAndNetEnum.FileShortCut)
           {
               // The shell object opens the existing link file, and its TargetPath becomes the
               // answer; if the cast yields null, neither text nor error is set.
               if (System.IO.File.Exists(target))
               {
                   //仿照VB解决方法，但内容全在缓存中，不能记录
                       Type shell = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
                       WshShell wsObj = (WshShell)Activator.CreateInstance(shell);
                       IWshShortcut wsc = wsObj.CreateShortcut(target) as IWshShortcut;
                       if (wsc != null)
                       {
                           kAns.KsAnswerTxt = wsc.TargetPath;
                       }
               }
               else
               {
                   kAns.ErrInfo = "快捷方式不存在";
               }
           }
           else if (ops == OperAndNetEnum.FolderIsHidden)
           {
               if (Directory.Exists(target))
               {
                   DirectoryInfo fi = new DirectoryInfo(target);
                   if ((fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                   {
                       kAns.KsAnswerTxt = "true";
                   }
                   else
                   {
                       kAns.KsAnswerTxt = "false";
                   }
               }
               else
               {
                   kAns.ErrInfo = "目标文件夹不存在";
               }
           } 

           // An operation that none of the branches handle returns an answer with neither
           // KsAnswerTxt nor ErrInfo set.
           return kAns;
        }

        /// <summary>
        /// Replaces the base description with an exception, so callers must not ask this type for
        /// its parameter text.
        /// </summary>
        public override string GetFindParseParamToString()
        {
            throw new NotSupportedException();
        }
    }
}
