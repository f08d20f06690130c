/*
 * Turns one scoring rule into a text answer taken from a candidate's folder. GetKsAnswer parses
 * the inherited PropKey, ignoring case, into an OperHttpEnum value. For file keys it then inspects
 * FileName inside the folder: text or Word content, existence, phrase containment or byte length.
 * Every other supported key loads the browser simulation XML through IeUtils and reads one element
 * or attribute. Results go into KsAnswerTxt as strings such as "true"/"false", joined names or raw
 * attribute values, and failures go into ErrInfo with an early return. FileName, PropKeyParam and
 * Define1 must be set before the call for the keys that read them.
 */
using System;
using System.Collections.Generic;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using Microsoft.Office.Interop.Word;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System.Xml.Linq;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{

    public class OperParseParamOfHttp : OperAndNetParseParamOfBase
    {
        /// <summary>
        /// Logs the fatal null-input case and any errors raised while opening or closing Word.
        /// </summary>
        private Log.ILogger log = Log.LoggerClient.GetLogger("OperParseParamOfHttp");
        /// <summary>
        /// Path relative to the candidate folder, combined with it in every file-based branch; the
        /// XML-based branches ignore it.
        /// </summary>
        private string fileName;

        public string FileName { get => fileName; set => fileName = value; }

        /// <summary>
        /// 按照解析参数类型 解析对应的值
        /// </summary>
        /// <param name="obj">一般传入考生文件夹,有些操作需要指定文件，那么传入完整路径</param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // A non-string argument is rejected as well as null, and the method returns null
            // rather than an answer object, so callers must handle a null result.
            if (obj == null || obj as string == null)
            {
                log.Fatal("目标文件为空，程序返回。");
                return null;
            }
            // One answer object serves every branch; each branch fills either KsAnswerTxt or
            // ErrInfo and returns this same instance.
            KsAnswerOfString ksStr = new KsAnswerOfString();
            string ksDir = obj.ToString();
            if (!Directory.Exists(ksDir))
            {
                ksStr.ErrInfo = "考生文件夹不存在!";
                return ksStr;
            }
            // Starts as NotSupport so that a parse failure, such as an unknown name or a null
            // PropKey throwing inside Enum.Parse, falls into the unsupported-type error below. A
            // case-insensitive parse means "filesize" maps to FileSize.
            OperHttpEnum fileProp = OperHttpEnum.NotSupport;
            try
            {
                fileProp = (OperHttpEnum)Enum.Parse(typeof(OperHttpEnum), PropKey, true);
            }
            catch (Exception) { fileProp = OperHttpEnum.NotSupport; }

            if (fileProp == OperHttpEnum.NotSupport)
            {
                ksStr.ErrInfo = "不支持的属性类型！";
                return ksStr;
            }

            string targetPath;
            // On success this branch does not return here but falls through to the final return at
            // the end of the method.
            if (fileProp == OperHttpEnum.ReadTxtFileContentString)//读取目标TXT文件内容
            {
                targetPath = Path.Combine(ksDir, FileName);
                if (File.Exists(targetPath))
                {
                    string txtContent = ReadFileUtils.ReadFileContent(targetPath);
                    ksStr.KsAnswerTxt = txtContent;
                }
                else
                {
                    ksStr.ErrInfo = "目标文件不存在";
                    return ksStr;
                }

            }
            else if (fileProp == OperHttpEnum.FileIsExist)//文件是否存在
            {
                targetPath = Path.Combine(ksDir, FileName);
                // Existence never produces ErrInfo; a missing file is a valid "false" answer.
                ksStr.KsAnswerTxt = File.Exists(targetPath) ? "true" : "false";
            }
            //读取DOC文件内容
            else if (fileProp == OperHttpEnum.ReadDocFileContentString)
            {
                targetPath = Path.Combine(ksDir, FileName);
                if (File.Exists(targetPath))
                {
                    // readDocContent returns an empty string when Word fails, so a failed read
                    // cannot be told apart from an empty document.
                    string docContent = readDocContent(targetPath);
                    ksStr.KsAnswerTxt = docContent;
                }
                else
                {
                    ksStr.ErrInfo = "目标文件不存在";
                    return ksStr;
                }

            }
            //文件内容是否包含指定文本
            else if (fileProp == OperHttpEnum.IsContainsInDocFile || fileProp == OperHttpEnum.IsContainsInTxtFile)
            {
                targetPath = Path.Combine(ksDir, FileName);
                if (File.Exists(targetPath))
                {
                    string fileContent = string.Empty;
                    if (fileProp == OperHttpEnum.IsContainsInDocFile)
                    {
                        fileContent = readDocContent(targetPath);
                    }
                    else if (fileProp == OperHttpEnum.IsContainsInTxtFile)
                    {
                        fileContent = ReadFileUtils.ReadFileContent(targetPath);
                    }
                    // Both sides are lower-cased, so the match ignores case. For example, content
                    // "Hello World" with PropKeyParam "WORLD" gives "true". Empty or null content
                    // always gives "false", while an empty PropKeyParam against non-empty content
                    // gives "true" because every string contains the empty string.
                    ksStr.KsAnswerTxt = !string.IsNullOrEmpty(fileContent) && fileContent.ToLower().Contains(PropKeyParam.ToLower()) ? "true" : "false";
                }
                else
                {
                    ksStr.ErrInfo = "目标文件不存在";
                    return ksStr;
                }
            }
            //文件大小
            else if (fileProp == OperHttpEnum.FileSize)
            {
                targetPath = Path.Combine(ksDir, FileName);
                if (File.Exists(targetPath))
                {
                    FileInfo fileInfo = new FileInfo(targetPath);
                    // Length is the size in bytes written as a decimal string, for example a 2 KB
                    // file gives "2048".
                    ksStr.KsAnswerTxt = fileInfo.Length.ToString();
                }
                else
                {
                    ksStr.ErrInfo = "目标文件不存在";
                    return ksStr;
                }
            }
            else
            {
                // Every supported key not handled above reads the simulated-browser XML answer
                // file, whose relative name comes from ParamCfgConst. A missing file is reported
                // with its full path.
                string auswerFile = ParamCfgConst.IESimulaXmlFile();
                targetPath = Path.Combine(ksDir, auswerFile);//获取ie模拟xml文件路径，这个ie文件夹是你放入考生答案的文件夹
                if (!File.Exists(targetPath))
                {
                    ksStr.ErrInfo = "未找到作答文件。" + targetPath;
                    return ksStr;
                }
                // IeUtils is constructed from the candidate folder, not from targetPath; every
                // FindNodes and GetAttributeVal call below queries through this one instance.
                IeUtils ieUt = new IeUtils(ksDir);

                // IsContainsInHistory 在历史记录中是否存在指定的uri
                if (fileProp == OperHttpEnum.IsContainsInHistoryXml || fileProp == OperHttpEnum.IsContainsInHistory)
                {
                    // Both history keys share this filter of the form "Url=<PropKeyParam>"; the
                    // answer is only whether at least one BrowseItem matched, and the description
                    // is set even when none did.
                    List<XElement> eles = ieUt.FindNodes("BrowseItem", string.Format("Url={0}", PropKeyParam));


                    ksStr.KsAnswerTxt = eles.Count == 0 ? "false" : "true";
                    ksStr.KsAnswerDescription = string.Format("网页‘{0}’是否被浏览过", PropKeyParam);
                    return ksStr;
                }
                else if (fileProp == OperHttpEnum.FavoritesUrlName)
                {
                    // An empty PropKeyParam produces an empty filter, which the FindNodes call
                    // below receives unchanged for every FavItem node. Otherwise the filter is
                    // built with the "$C$" marker, whose matching rule is applied inside
                    // FindNodes.
                    string nodeKeyVal = string.IsNullOrEmpty(PropKeyParam) ? "" : string.Format("UrlName=$C${0}", PropKeyParam);

                    List<XElement> eles = ieUt.FindNodes("FavItem", nodeKeyVal);

                    List<string> urlNames = new List<string>();
                    foreach (var ele in eles)
                    {
                        var itmEle = ele as XElement;
                        urlNames.Add(ieUt.GetAttributeVal(itmEle, "UrlName", ""));
                    }
                    // Names are joined with "、", so two matched favourites A and B give "A、B", and
                    // no match gives an empty answer rather than an error.
                    ksStr.KsAnswerTxt = string.Join("、", urlNames);
                    ksStr.KsAnswerDescription = "收藏夹名称";
                    return ksStr;
                }
                else if (fileProp == OperHttpEnum.FavoritesUrlAddress)
                {
                    // Same filtering as the name branch, but matching on and reporting the
                    // UrlAddress attribute instead.
                    string nodeKeyVal = string.IsNullOrEmpty(PropKeyParam) ? "" : string.Format("UrlAddress=$C${0}", PropKeyParam);

                    List<XElement> eles = ieUt.FindNodes("FavItem", nodeKeyVal);
                    List<string> urlNames = new List<string>();
                    foreach (var ele in eles)
                    {
                        var itmEle = ele as XElement;
                        urlNames.Add(ieUt.GetAttributeVal(itmEle, "UrlAddress", ""));
                    }
                    ksStr.KsAnswerTxt = string.Join("、", urlNames);
                    ksStr.KsAnswerDescription = "收藏夹地址";
                    return ksStr;
                }
                //Internet选项-主页
                else if (fileProp == OperHttpEnum.HomePageUrl || fileProp == OperHttpEnum.IsDelViewHistoryWhenQuit)
                {

                    // Home page and the delete-on-quit flag live on the same element, and only the
                    // first matched element is read. The error text below is shared by both keys.
                    List<XElement> eles = ieUt.FindNodes("InternetOptionsGeneral", "");

                    if (eles.Count == 0)
                    {
                        ksStr.ErrInfo = "未设置Internet选项-主页";
                        return ksStr;
                    }

                    if (fileProp == OperHttpEnum.HomePageUrl)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "HomePageUrl", "");
                        ksStr.KsAnswerDescription = "Internet选项-主页";
                    }
                    else if (fileProp == OperHttpEnum.IsDelViewHistoryWhenQuit)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "IsDelViewHistoryWhenQuit", "");
                        ksStr.KsAnswerDescription = "Internet选项-退出时删除浏览历史记录";
                    }
                    return ksStr;
                }
                //Internet选项-网站数据（Internet临时文件、历史记录、网站缓存和数据库）
                else if (fileProp == OperHttpEnum.CheckPageNewVerIndex ||
                    fileProp == OperHttpEnum.UseDiskSpace ||
                    fileProp == OperHttpEnum.SaveWebDays ||
                    fileProp == OperHttpEnum.chbAllUseCacheAndDb)
                {
                    List<XElement> eles = ieUt.FindNodes("BrowseHistoryRecSetting", "");
                    if (eles.Count == 0)
                    {
                        ksStr.ErrInfo = "未设置Internet选项-网站数据（Internet临时文件、历史记录、网站缓存和数据库）";
                        return ksStr;
                    }
                    if (fileProp == OperHttpEnum.CheckPageNewVerIndex)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "CheckPageNewVerIndex", "");
                        ksStr.KsAnswerDescription = "Internet临时文件-检查存储记录的较新版本";
                    }
                    else if (fileProp == OperHttpEnum.UseDiskSpace)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "UseDiskSpace", "");
                        ksStr.KsAnswerDescription = "Internet临时文件-使用磁盘空间*MB";
                    }
                    else if (fileProp == OperHttpEnum.SaveWebDays)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "SaveWebDays", "");
                        ksStr.KsAnswerDescription = "历史记录保存网页的天数";
                    }
                    else if (fileProp == OperHttpEnum.chbAllUseCacheAndDb)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "chbAllUseCacheAndDb", "");
                        ksStr.KsAnswerDescription = "是否允许使用网站缓存和数据库";
                    }

                }
                //Internet选项-浏览历史记录的操作
                else if (fileProp == OperHttpEnum.CookieAndWebSiteData ||
                    fileProp == OperHttpEnum.HistoryRecord ||
                    fileProp == OperHttpEnum.FormData ||
                    fileProp == OperHttpEnum.DownloadHistory)
                {
                    // Each attribute read here reports one option of a single delete-history
                    // operation; no element at all means the operation was never performed.
                    List<XElement> eles = ieUt.FindNodes("DelBrowseHistoryOper", "");
                    if (eles.Count == 0)
                    {
                        ksStr.ErrInfo = "未执行删除浏览历史记录操作（Cookie 和网站数据、历史记录、表单数据）";
                        return ksStr;
                    }
                    if (fileProp == OperHttpEnum.CookieAndWebSiteData)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "CookieAndWebSiteData", "");
                        ksStr.KsAnswerDescription = "删除 Cookie 和网站数据";
                    }
                    else if (fileProp == OperHttpEnum.HistoryRecord)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "HistoryRecord", "");
                        ksStr.KsAnswerDescription = "删除历史记录";
                    }
                    else if (fileProp == OperHttpEnum.FormData)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "FormData", "");
                        ksStr.KsAnswerDescription = "删除表单数据";
                    }
                    else if (fileProp == OperHttpEnum.DownloadHistory)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "DownloadHistory", "");
                        ksStr.KsAnswerDescription = "删除下载历史记录";
                    }

                }
                // Internet选项-选项卡浏览操作
                else if (fileProp == OperHttpEnum.NewOptionPage ||
                    fileProp == OperHttpEnum.PopWindow ||
                    fileProp == OperHttpEnum.OpenTheLinkPos)
                {
                    // Tab-browsing settings are read from the first InternetTab element only, with
                    // each key selecting one attribute.
                    List<XElement> eles = ieUt.FindNodes("InternetTab", "");
                    if (eles.Count == 0)
                    {
                        ksStr.ErrInfo = "未设置Internet选项-选项卡浏览操作（在打开新选项卡后，打开页面、遇到弹出窗口时、打开来自其他程序的链接位置）";
                        return ksStr;
                    }
                    if (fileProp == OperHttpEnum.NewOptionPage)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "NewOptionPage", "");
                        ksStr.KsAnswerDescription = "在打开新选项卡后，打开页面";
                    }
                    else if (fileProp == OperHttpEnum.PopWindow)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "PopWindow", "");
                        ksStr.KsAnswerDescription = "遇到弹出窗口时";
                    }
                    else if (fileProp == OperHttpEnum.OpenTheLinkPos)
                    {
                        ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], "OpenTheLinkPos", "");
                        ksStr.KsAnswerDescription = "打开来自其他程序的链接位置";
                    }
                }
                else if (fileProp == OperHttpEnum.InternetOpt_SecurityLevel)
                {
                    List<XElement> eles = ieUt.FindNodes("InternetOptionsSecurity", "");

                    if (eles.Count == 0)
                    {
                        ksStr.ErrInfo = "未设置Internet选项-安全 选项卡相关操作";
                        return ksStr;
                    }
                    // Define1 picks the security zone whose slider level is reported. Empty gives
                    // "0" and the TrackBarInternetLvl attribute; "1" selects Intranet, "2" Trusted
                    // and "3" Restricted. Any other value, such as "5", also falls back to
                    // TrackBarInternetLvl. This branch sets no KsAnswerDescription.
                    string regionTb = string.IsNullOrEmpty(Define1) ? "0" : Define1;
                    string regionKey = "TrackBarInternetLvl";
                    if ("1".Equals(regionTb))
                    {
                        regionKey = "TrackBarIntranetLvl";
                    }
                    else if ("2".Equals(regionTb))
                    {
                        regionKey = "TrackBarTrustedLvl";
                    }
                    else if ("3".Equals(regionTb))
                    {
                        regionKey = "TrackBarRestrictedLvl";
                    }
                    ksStr.KsAnswerTxt = ieUt.GetAttributeVal(eles[0], regionKey, "");
                }

                // Reached by the XML branches that did not return early, including a supported key
                // that matched none of the inner conditions.
                return ksStr;
            }
            // Reached by the file-based branches after a successful read.
            return ksStr;
        }

        #region 私有方法
        //读取word文件
        private string readDocContent(string docFile)
        {
            object filepath = docFile;
            // Missing.Value fills every optional COM parameter so Word applies its own default for
            // it.
            object Nullobj = System.Reflection.Missing.Value;
            object missing = true;
            // This value is passed in the twelfth position of Documents.Open, which Word takes as
            // Visible, so the document opens hidden.
            object readOnly = false;
            Microsoft.Office.Interop.Word._Application wordApp = null;
            Microsoft.Office.Interop.Word._Document wordDoc = null;
            try
            {
                // A new COM instance is created from the class id on every call, cast to the Word
                // application interface, and shut down in the finally block.
                wordApp = (Microsoft.Office.Interop.Word._Application)Activator
                    .CreateInstance(Marshal.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                wordDoc = wordApp.Documents.Open(ref filepath, ref Nullobj,
                    ref Nullobj, ref Nullobj, ref Nullobj, ref Nullobj,
                    ref Nullobj, ref Nullobj, ref Nullobj, ref Nullobj,
                    ref Nullobj, ref readOnly, ref Nullobj, ref Nullobj,
                    ref Nullobj, ref Nullobj);
                wordDoc.Activate();
                // Content.Text is the full body as one string, with paragraphs separated by
                // carriage returns.
                return wordDoc.Content.Text;
            }
            catch (Exception ex)
            {
                log.Error("读取word内容时出错。错误信息:"+ex.Message);
                return string.Empty;
            }
            finally
            {
                // Cleanup runs whether reading succeeded or not. The document is closed without
                // saving so the candidate's file stays unchanged, then Word is quit. Errors here
                // are logged at Info level and swallowed so they never replace the value already
                // being returned.
                try
                {
                    if (wordDoc != null)
                    {
                        object saveChanges = (object)WdSaveOptions.wdDoNotSaveChanges;
                        wordDoc.Close(ref saveChanges, ref Nullobj, ref Nullobj);
                        wordDoc = null;
                    }

                    wordApp.Quit(ref Nullobj, ref Nullobj, ref Nullobj);
                }
                catch (Exception ex)
                {
                    log.Info("关闭word时出错，出错信息:" + ex.Message);
                }
            }

        }

        /// <summary>
        /// 读取历史记录文件（index.dat是浏览器的历史记录、收藏等信息文件）
        /// 创建方法： REGEDIT4
        ///         [HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders]
        ///         "Cache"= "E:\\~Basic~\\1212.dat" //存储位置
        /// </summary>
        /// <param name="historyFile"></param>
        private string readHistoryContent(string historyFile)
        {
            // Joins the lines that IeUtils.ReadFileBase64Decode returns for the file with CRLF
            // into one string.
            return string.Join("\r\n", IeUtils.ReadFileBase64Decode(historyFile));
        }
        #endregion
    }
}
