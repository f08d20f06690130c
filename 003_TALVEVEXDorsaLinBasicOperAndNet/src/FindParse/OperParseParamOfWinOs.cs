/*
 * Turns a candidate's simulated-desktop answer file into one answer record for one requested
 * setting. GetKsAnswer is the single entry point. It checks the candidate-folder argument, parses
 * the inherited PropKey into a WinOsEnum value and confirms the answer XML exists. It then walks
 * several chains of branches; each branch locates one or two element types through WinOsUtils and
 * copies or translates their attributes into KsAnswerTxt and KsAnswerDescription. A step the
 * candidate never did is reported through ErrInfo, not an exception. RelativePath, Find and the
 * inherited PropKey, Define1 and Define2 must be set on the instance before the call, and the
 * private helpers at the end turn stored codes into display text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.WinOsParses;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse {
    /// <summary>
    /// Holds the parameters of one grading query as properties and answers it in GetKsAnswer. The
    /// file branches overwrite RelativePath with its normalised uppercase form, so a reused
    /// instance sees the rewritten value rather than the one first assigned.
    /// </summary>
    public class OperParseParamOfWinOs : OperAndNetParseParamOfBase {
        /// <summary>
        /// Logger used only when the argument is not a string; every other failure in this class is
        /// reported to the caller through ErrInfo and is not logged.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("OperParseParamOfWinOs");
    
        /// <summary>
        /// Folder-bound helper that every lookup below goes through. GetKsAnswer replaces it at the
        /// start of each call, so all FindNodes and GetAttributeVal calls read the candidate folder
        /// of the current call and never the previous one's.
        /// </summary>
        private WinOsUtils winOsUtils=null;

        /// <summary>
        /// 资源路径
        /// </summary>
        public string RelativePath { get; set; }
        /// <summary>
        /// 要查询的子节点名称，以‘，’分隔
        /// </summary>
        public string NodeNames { get; set; }
        /// <summary>
        /// 其值要等的属性名称，以‘，’分隔
        /// </summary>
        public string ProKeys { get; set; }
        /// <summary>
        /// -获取的属性名称
        /// </summary>
        public string Find { get; set; }
        /// <summary>
        /// 通知区域数量
        /// </summary>
        public int Count {get;set;}

        /// <summary>  
        /// 获得引擎查找操作和网络操作结点后的返回值
        /// </summary> 
        /// <param name="obj">内存对象实例</param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // A null argument also fails the type test, so one check covers both cases. This is
            // the only exit that returns null instead of an answer object, so callers must handle
            // a null result as well as a filled ErrInfo.
            if ((obj == null)||!(obj is string)){
                log.Error("目标文件为空，程序返回。");
                return null; 
            }

            // Every later exit returns this one object. Failure fills ErrInfo and leaves
            // KsAnswerTxt unset, success fills KsAnswerTxt and usually KsAnswerDescription, and a
            // few branches deliberately return a 'false' or '0' answer instead of an error.
            KsAnswerOfString ksAnswer = new KsAnswerOfString();

            //刷新模拟器中的考生文件数据，以使其实时有效
            string csFolder = (string)obj;
            // The helper is built before the folder check; when the folder is missing the method
            // returns right after, so no lookup ever runs against it.
            winOsUtils = new WinOsUtils(csFolder);
            // Checked before the key is parsed, so a missing folder is reported even when the key
            // is also invalid.
            if (!Directory.Exists(csFolder))
            {
                ksAnswer.ErrInfo = "考生文件夹不存在!";
                return ksAnswer;
            }

            // Starts as NotSupport so that a failed parse and an explicit NotSupport key end in
            // the same rejection just below.
            WinOsEnum winOsEnu= WinOsEnum.NotSupport;

            try
            { 
                // The inherited PropKey is matched against the enum names without regard to case,
                // so 'fileisexist' selects FileIsExist. Any exception from Enum.Parse, for example
                // an unknown name or a null key, is swallowed and turned into NotSupport.
                winOsEnu = (WinOsEnum)Enum.Parse(typeof(WinOsEnum), PropKey, true);
            }
            catch (Exception)
            { 
                winOsEnu = WinOsEnum.NotSupport;
            }

            // Unsupported keys stop here with an error, so every branch below can rely on holding
            // a real enum value.
            if (winOsEnu == WinOsEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }

            // The answer file name comes from configuration and is always looked for directly
            // inside the candidate folder, never in a subfolder.
            string scoringFile = ParamCfgConst.OsSimulaXmlFile();
            string osCfgXmlFilePath = Path.Combine(csFolder, scoringFile);
            // A missing answer file means the candidate saved no settings at all, so no branch is
            // tried. The message includes the full path to show exactly where the file was
            // expected.
            if (!System.IO.File.Exists(osCfgXmlFilePath))
            {
                ksAnswer.ErrInfo = "未找到作答文件。" + osCfgXmlFilePath;
                return ksAnswer;
            }

            XElement winOsCfgXml = null;

            // XElement.Load reads the whole file into memory and throws on malformed XML; nothing
            // here catches that, so such an exception leaves this method.
            winOsCfgXml = XElement.Load(osCfgXmlFilePath);

            // Shared scratch list for the FindNodes result of whichever branch runs; each branch
            // assigns it before reading it.
            List<XElement> releasedNodes;

            // Explorer-wide options (folder options, panes, search behaviour, text word wrap) are
            // all attributes of one ResourceManager element, so those keys take the else branch.
            // Every other key enters this block, where only the file-level keys do work; the rest
            // pass through untouched to the chains further down.
            if (winOsEnu != WinOsEnum.IsOpenFolderOptions && winOsEnu != WinOsEnum.OpenDFolderInDWindow
                && winOsEnu != WinOsEnum.HideExtensions && winOsEnu != WinOsEnum.IsShowHideFolder
                && winOsEnu != WinOsEnum.IsShowDriverNumber && winOsEnu != WinOsEnum.IsShowMenuBar
                && winOsEnu != WinOsEnum.IsDisplayFileIconOnThumbnail   && winOsEnu != WinOsEnum.IsShowAllFolders  
                && winOsEnu != WinOsEnum.AutoExtendToCurrentFolder
                && winOsEnu != WinOsEnum.MousePointDisplayPromptMessage && winOsEnu != WinOsEnum.HideProtectOperaSysFile 
                && winOsEnu != WinOsEnum.IsSearchFileNameAndContent && winOsEnu != WinOsEnum.IsSearchIncludesSubFolders
                && winOsEnu != WinOsEnum.IsSearchPartMatch            && winOsEnu != WinOsEnum.IsSearchUseNaturalLanguage
                && winOsEnu != WinOsEnum.IsSearchNoIndex              && winOsEnu != WinOsEnum.IsSearchIncludeSystemDir
                && winOsEnu != WinOsEnum.IsSearchIncludeZipFile       && winOsEnu != WinOsEnum.IsShowDetailsPane
                && winOsEnu != WinOsEnum.IsShowPreviewPane            && winOsEnu != WinOsEnum.IsShowNavigationPane  
                 && winOsEnu != WinOsEnum.DispFileIconAndNeverDispThumbnail && winOsEnu != WinOsEnum.DisplayFileSizeInfoInFolderPrompts
                && winOsEnu != WinOsEnum.TitleBarShowsFullPath && winOsEnu != WinOsEnum.IsShowStatusBar
                 && winOsEnu != WinOsEnum.TxtWordWrap
                )
            {
                // File-level keys share one lookup: find the Resource element whose full simulated
                // path equals RelativePath. Each key then reads a different attribute from the
                // first match. Keys not listed here do nothing in this block.
                if(winOsEnu == WinOsEnum.FileIsExist||winOsEnu ==WinOsEnum. FileShortCut || winOsEnu == WinOsEnum.FileIsReadOnly || winOsEnu == WinOsEnum.FileIsHidden
                    || winOsEnu == WinOsEnum.FileIsArchive || winOsEnu == WinOsEnum.ShareIsExist || winOsEnu == WinOsEnum.ShareName  || winOsEnu == WinOsEnum.ShareProperites 
                    ||winOsEnu ==WinOsEnum.FileView || winOsEnu == WinOsEnum.TxtIsInsertDateTime||winOsEnu ==WinOsEnum. TxtIsInsertDate 
                    ||winOsEnu ==WinOsEnum. TxtIsInsertTime||winOsEnu ==WinOsEnum. TxtContent || winOsEnu == WinOsEnum.SortOrder
                    )
                {
                    // Normalising to backslashes and uppercase lets paths written with either
                    // separator or in any case compare equal to the simulated tree. The property
                    // itself is overwritten, so 'docs/a.txt' becomes 'DOCS\A.TXT' and later
                    // descriptions show that form.
                    RelativePath =  RelativePath.Replace("/", "\\").ToUpper();

                    // GetFileType derives a numeric type code from the path. The code becomes the
                    // Type filter of the Resource search, which keeps a file and a folder that
                    // share a name from being confused.
                    int winOsEntryType = Convert.ToInt32(winOsUtils.GetFileType(RelativePath));

                    string type = winOsEntryType.ToString();

                    // pt is the comparison key for the requested path: the path after RemoveKzm
                    // and FormatStrToUpper. It is compared below with each node's own name and
                    // then with its joined ancestor path.
                    string pt = winOsUtils.FormatStrToUpper(winOsUtils.RemoveKzm( RelativePath)); //用于存放对应文件路径下考生文件所在模拟系统的路径；

                    // Shortcut paths are searched with no Type filter, because the Type attribute
                    // of a shortcut node describes its target (see the FileShortCut branch). Every
                    // other path must match the derived type code.
                    string sv = RelativePath.ToLower().Contains(".lnk") ? "" : string.Format("Type={0}", type);

                    // Pulls every Resource element of the wanted type from the whole answer file;
                    // the path test below narrows them to the requested one.
                    List<XElement> allResourcesList = winOsUtils.FindNodes("Resource", sv);

                    List<XElement> matchList = new List<XElement>();
                    // Two-stage filter: a cheap containment test on the node's own name rejects
                    // most nodes, and only the survivors pay for building their full ancestor
                    // path.
                    foreach (XElement xe in allResourcesList)
                    {
                        string spth = winOsUtils.FormatStrToUpper(winOsUtils.GetAttributeVal(xe, "ResourceName", ""));
                        // Containment rather than equality, because pt is a full path while spth
                        // here is a single node name. For pt 'A\B.TXT', a node named 'B.TXT'
                        // passes and a node named 'C.TXT' is skipped.
                        if (pt.Contains(spth))
                        {
                            // The names returned by GetParentAttributeVal are joined with
                            // backslashes to give the node's place in the simulated tree. That
                            // path may begin at a drive or computer root rather than at the
                            // candidate folder, hence the several accepted forms below.
                            List<string> surceNames = winOsUtils.GetParentAttributeVal(xe, "ResourceName");//父结点名称后面需要需要判断桌面；

                           spth = winOsUtils.FormatStrToUpper(string.Join("\\", surceNames));

                            // Accepts the node when its tree path equals pt, or equals pt placed
                            // under one of three fixed roots for the candidate folder on drive C.
                            // For pt 'A\B.TXT', joined paths '考生\A\B.TXT' and
                            // '计算机\本地磁盘(C:)\考生\A\B.TXT' match, while a path under any other root
                            // does not.
                            if (spth.Equals(pt) ||
                                spth.Equals(
                                   string.Format("本地磁盘(C:)\\考生\\{0}", pt))
                                || spth.Equals(string.Format("考生\\{0}", pt)) || spth.Equals(string.Format("计算机\\本地磁盘(C:)\\考生\\{0}", pt))
                                )
                            {
                                // For shortcuts a path match is not enough: only nodes with a
                                // non-blank LinkTarget are kept, so a plain node whose name merely
                                // ends in .lnk does not count as a shortcut.
                                if (RelativePath.ToLower().Contains(".lnk"))
                                {
                                    string linkTarget = winOsUtils.GetAttributeVal(xe, "LinkTarget", "");

                                    if (!string.IsNullOrWhiteSpace(linkTarget))
                                    {
                                        matchList.Add(xe);
                                    }
                                }
                                else
                                {
                                    matchList.Add(xe);
                                }

                            }
                        }
                    }

                    // Any dot in the path makes it a 'file' in the messages; a path without a dot
                    // is called a 'folder'. The choice only affects the wording.
                    string fileType = RelativePath.Contains(".") ? "文件" : "文件夹";

                    // Existence is the one file key that answers a missing match as 'false'
                    // instead of an error, so it returns before the shared no-match guard.
                    if (winOsEnu == WinOsEnum.FileIsExist)
                    {
                        if (matchList.Count == 0)
                        {
                            ksAnswer.KsAnswerTxt = "false";
                            ksAnswer.KsAnswerDescription = string.Format("{0}‘{1}’不存在", fileType, RelativePath);
                        }
                        else
                        {
                            ksAnswer.KsAnswerTxt = "true";
                            ksAnswer.KsAnswerDescription = string.Format("{0}‘{1}’存在", fileType, RelativePath);
                        }
                        // Returning here keeps the guard below limited to the keys that must read
                        // attributes from a node.
                        return ksAnswer;
                    }
                    
                    // Every other file key needs a matching node. With none, ErrInfo carries the
                    // same wording the existence check would use, and KsAnswerTxt stays unset.
                    if (matchList.Count == 0) {
                        ksAnswer.ErrInfo = string.Format("{0}‘{1}’不存在", fileType, RelativePath);
                        return ksAnswer;
                    }

                    // Holds the state word that the attribute branches append to the description.
                    string info = "";

                    if (winOsEnu == WinOsEnum.FileShortCut)
                    {
                        // All file keys below read only the first match; if several nodes matched,
                        // the order returned by FindNodes decides which one is used.
                        string linkTarget = winOsUtils.GetAttributeVal(matchList[0], "LinkTarget", "");

                        // The Type attribute of the shortcut node, 0 when absent, is turned into
                        // an extension name by GetFileTypeExtName.
                        string linkTargetType =
                             winOsUtils.GetFileTypeExtName(
                                 Convert.ToInt32(winOsUtils.GetAttributeVal(matchList[0], "Type", "0")));

                        // The extension name is appended to the link target, so target and kind
                        // are compared together as one string.
                        ksAnswer.KsAnswerTxt = linkTarget + (linkTargetType);
                        
                        ksAnswer.KsAnswerDescription =string.Format( "快捷方式‘{0}’的对象", RelativePath);


                    }
                    else if (winOsEnu == WinOsEnum.FileIsReadOnly || winOsEnu == WinOsEnum.FileIsHidden
                        || winOsEnu == WinOsEnum.FileIsArchive)
                    {
                        // Properites holds the attribute flags as one text list. Uppercasing both
                        // the value and each probe makes the tests below case-insensitive.
                        string Properites = winOsUtils.GetAttributeVal(matchList[0], "Properites", "").ToUpper(); //将属性统一为大写

                        if (winOsEnu == WinOsEnum.FileIsReadOnly)
                        {
                            // The probe includes the leading comma, so the flag is matched as a
                            // list entry after a separator. For 'Normal,ReadOnly' the uppercased
                            // value contains ',READONLY' and the answer is 'true'.
                            if (Properites.Contains(",ReadOnly".ToUpper()))
                            {
                                ksAnswer.KsAnswerTxt = "true";
                                info = "只读";
                            }
                            else
                            {
                                ksAnswer.KsAnswerTxt = "false";
                                info = "未只读";
                            }

                        }
                        else if (winOsEnu == WinOsEnum.FileIsHidden)
                        {
                            // Same comma-prefixed match as the read-only test, applied to the
                            // hidden flag.
                            if (Properites.Contains(",Hide".ToUpper()))
                            {
                                ksAnswer.KsAnswerTxt = "true";
                                info = "隐藏";
                            }
                            else
                            {
                                ksAnswer.KsAnswerTxt = "false";
                                info = "未隐藏";
                            }
                        }
                        else if (winOsEnu == WinOsEnum.FileIsArchive)
                        {
                            // Same comma-prefixed match, applied to the archive flag.
                            if (Properites.Contains(",Archive".ToUpper()))
                            {
                                ksAnswer.KsAnswerTxt = "true";
                                info = "存档";
                            }
                            else
                            {
                                ksAnswer.KsAnswerTxt = "false";
                                info = "未存档";
                            }
                        }
                        // The description pairs the normalised path with the state word chosen
                        // above, e.g. 'DOCS\A.TXT 只读'.
                        ksAnswer.KsAnswerDescription = string.Format("{0} {1}", RelativePath, info);
                    }
                    else if (winOsEnu == WinOsEnum.ShareIsExist || winOsEnu == WinOsEnum.ShareName
                                             || winOsEnu == WinOsEnum.ShareProperites)
                    {
                        // The Share attribute holds every share of this resource in one string.
                        // Uppercasing it lets the name test below compare against an uppercased
                        // Define1 regardless of case.
                        string share = winOsUtils.GetAttributeVal(matchList[0], "Share", "").ToUpper();

                        // Any non-blank Share value counts as shared; the three share keys branch
                        // on this flag.
                        bool exist = !string.IsNullOrWhiteSpace(share);

                        // Starts empty so the name and property branches can append with +=;
                        // ShareIsExist overwrites it straight away.
                        ksAnswer.KsAnswerTxt = "";

                        if (winOsEnu == WinOsEnum.ShareIsExist)
                        {
                            // bool.ToString yields 'True' or 'False' with a leading capital,
                            // unlike the lowercase literals used by the existence branches
                            // elsewhere.
                            ksAnswer.KsAnswerTxt = exist.ToString();
                            if (exist)
                            {
                                info = "已共享";
                            }
                            else
                            {
                                info = "未共享";
                            }
                            ksAnswer.KsAnswerDescription = string.Format("{0} {1}", RelativePath, info);
                        }
                        else if (winOsEnu == WinOsEnum.ShareName)
                        {
                            if (exist)
                            {
                                // Share records are split on a fixed marker; each record is then
                                // split on '|', and field 0 is treated as the share name.
                                string[] shareArray =
                                    share.Split(new string[] { "####Share####" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string singleShare in shareArray)
                                {
                                    string[] shareDetails = singleShare.Split('|');
                                    string temp = shareDetails[0];
                                    // Keeps only records whose name contains Define1, uppercased
                                    // to match the uppercased attribute, and appends just that
                                    // name followed by '|'.
                                    if (temp.Contains(Define1.ToUpper()))
                                    {
                                        ksAnswer.KsAnswerTxt += (temp + "|");
                                    }
                                }
                            }
                            else
                            {
                                // Name and property queries on an unshared resource are errors,
                                // while ShareIsExist reports the same situation as a plain false.
                                ksAnswer.ErrInfo =RelativePath + " 未共享";
                            }
                        }
                        else if (winOsEnu == WinOsEnum.ShareProperites)
                        {
                            if (exist)
                            {
                                string[] shareArray =
                                    share.Split(new string[] { "####Share####" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string singleShare in shareArray)
                                {
                                    string[] shareDetails = singleShare.Split('|');
                                    string temp = shareDetails[0];
                                    if (temp.Contains(Define1.ToUpper()))
                                    {
                                        // Unlike the name branch, the whole record is appended, so
                                        // the answer keeps every '|'-separated field of each
                                        // matching share.
                                        ksAnswer.KsAnswerTxt += (singleShare + "|");
                                    }
                                }
                            }
                            else
                            {
                                ksAnswer.ErrInfo = RelativePath + " 未共享";
                            }
                        }
                        // Removes the separator left at the end by the append loops. When nothing
                        // matched, the answer is an empty string and no error is set.
                        ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim('|');
                    }
                    else if (winOsEnu == WinOsEnum.FileView)
                    {
                        // The View attribute is returned unchanged; the path match alone decides
                        // which resource it comes from.
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(matchList[0], "View", "");
                        ksAnswer.KsAnswerDescription = string.Format("‘{0}’视图方式", RelativePath);
                    }
                    else if (winOsEnu == WinOsEnum.TxtIsInsertDateTime ||
                             winOsEnu == WinOsEnum.TxtIsInsertDate || winOsEnu == WinOsEnum.TxtIsInsertTime)
                    {
                        // The simulated editor records whether its insert-date command was used.
                        // The pattern checks only run when that flag reads 'true', so a date the
                        // candidate typed by hand is scored as false.
                        string IsInsertDate = winOsUtils.GetAttributeVal(matchList[0], "IsInsertDate", "");

                        // An element's Value is its concatenated text, which here is the saved
                        // document content.
                        string txtContent =( matchList[0].Value) != null ? matchList[0].Value.ToString() : "";

                        // Stays false when the insert flag is missing or not 'true'; in that case
                        // no description is set either.
                        bool isInsert = false;

                        // The comparison ignores case, so 'True' and 'TRUE' also enable the
                        // pattern checks.
                        if (IsInsertDate.Equals("true", StringComparison.OrdinalIgnoreCase))
                        {
                            Regex match = null;
                            if (winOsEnu == WinOsEnum.TxtIsInsertDateTime)
                            {
                                // The date-time pattern needs hours and minutes, then one space,
                                // then a four-digit year with slash-separated month and day,
                                // matching the order in which the insert command writes them. The
                                // hour alternatives accept 20 to 23 as well as any value starting
                                // with 0 or 1.
                                match= new Regex(@"((20|21|22|23|[0-1]+\d):[0-5]+\d) (\d{4}\/[0-1]+\d\/[0-3]+\d)");
                                isInsert = match.IsMatch(txtContent);
                                ksAnswer.KsAnswerDescription = string.Format("‘{0}’文档中是否插入系统日期时间", RelativePath);
                            }
                            else if (winOsEnu == WinOsEnum.TxtIsInsertDate)
                            {
                                // Date-only pattern: four digits, slash, month, slash, day.
                                // IsMatch searches the whole text, so the date may sit anywhere in
                                // the document.
                                match = new Regex(@"(\d{4}\/[0-1]+\d\/[0-3]+\d)");
                                ksAnswer.KsAnswerDescription = string.Format("‘{0}’文档中是否插入系统日期", RelativePath);
                                isInsert = match.IsMatch(txtContent);
                            }
                            else if (winOsEnu == WinOsEnum.TxtIsInsertTime)
                            {
                                // Time-only pattern: an hour, a colon, then minutes, so '14:05'
                                // anywhere in the content is enough.
                                match = new Regex(@"((20|21|22|23|[0-1]+\d):[0-5]+\d)");
                                isInsert = match.IsMatch(txtContent);
                                ksAnswer.KsAnswerDescription = string.Format("‘{0}’文档中是否插入系统时间", RelativePath);
                            }
                        }

                        // Written as 'True' or 'False' by bool.ToString, whichever of the three
                        // keys ran.
                        ksAnswer.KsAnswerTxt = isInsert.ToString();
                    }
                    else if (winOsEnu == WinOsEnum.TxtContent)
                    {
                        // Returns the full text content of the matched document for direct
                        // comparison with the expected text.
                        ksAnswer.KsAnswerTxt = (matchList[0].Value) != null ? matchList[0].Value.ToString() : "";
                        ksAnswer.KsAnswerDescription = string.Format("‘{0}’文档内容", RelativePath);
                    }
                    else if (winOsEnu == WinOsEnum.SortOrder)
                    {
                        // Sort field and direction are stored as codes and are translated into the
                        // wording used in expected answers.
                        string sortType = winOsUtils.GetAttributeVal(matchList[0], "SortType", "");
                        string sortOrder = winOsUtils.GetAttributeVal(matchList[0], "SortOrder", "");
                        // Codes 1 to 3 mean modified date, type and size. Code 0, a missing
                        // attribute or any other value falls through to sorting by name.
                        switch (sortType)
                        {
                            case "1":
                               sortType="修改日期";
                                break;
                            case "2":
                              sortType="类型";
                                break;
                            case "3":
                               sortType="大小";
                                break;
                            case "0":
                            default:
                               sortType="名称";
                                break;
                        }
                        // Only code 1 means descending; anything else, including a missing
                        // attribute, is ascending.
                        switch (sortOrder)
                        {
                            case "1":
                                sortOrder="递减";
                                break;
                            case "0":
                            default:
                                    sortOrder="递增";
                                break;
                   
                        }
                        // For SortType 2 and SortOrder 1 this yields '按类型递减'; with both attributes
                        // missing it yields '按名称递增'.
                        ksAnswer.KsAnswerTxt = string.Format("按{0}{1}", sortType, sortOrder);
                        ksAnswer.KsAnswerDescription = string.Format("‘{0}’排序方式", RelativePath);
                    }
                    
                }
            }
            else
            {
                // Every Explorer option key reads one ResourceManager element; without it the
                // candidate never changed any Explorer setting.
                releasedNodes = winOsUtils.FindNodes("ResourceManager", "");

                // No Explorer key can be answered without the element, so all of them stop here
                // with the same message.
                if(releasedNodes.Count==0)
                {
                    ksAnswer.ErrInfo = "未作答-资源管理器";
                    return ksAnswer;
                }

                // Only the first ResourceManager element is consulted, even if the file holds
                // several.
                XElement rmElment = releasedNodes.ElementAt(0);

                if (winOsEnu == WinOsEnum.IsOpenFolderOptions)
                {
                    // 'false' is passed as the fallback value here, so a dialog that was never
                    // opened can be scored as a plain false.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsOpenFolderOptions", "false");
                    ksAnswer.KsAnswerDescription = "是否打开“文件夹选项”对话框";
                }
                else if (winOsEnu == WinOsEnum.DispFileIconAndNeverDispThumbnail)
                {
                    // From here on, most Explorer options pass an empty string as the fallback
                    // value, unlike the folder-options flag above.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "DispFileIconAndNeverDispThumbnail", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 始终显示图标，从不显示缩略图";
                }
                else if (winOsEnu == WinOsEnum.DisplayFileSizeInfoInFolderPrompts)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "DisplayFileSizeInfoInFolderPrompts", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 在文件夹提示中显示文件大小信息";
                }
                else if (winOsEnu == WinOsEnum.OpenDFolderInDWindow)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "OpenDFolderInDWindow", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 在不同窗口打开不同文件夹";
                }
                else if (winOsEnu == WinOsEnum.HideExtensions)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "HideExtensions", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 隐藏已知文件类型的扩展名";
                }
                else if (winOsEnu == WinOsEnum.TitleBarShowsFullPath)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "TitleBarShowsFullPath", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 在标题栏显示完整路径";
                }
                else if (winOsEnu == WinOsEnum.IsShowHideFolder)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowHideFolder", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 显示隐藏的文件、文件夹或驱动器";
                }
                else if (winOsEnu == WinOsEnum.IsShowDriverNumber)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowDriverNumber", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 显示驱动器号";
                }
                else if (winOsEnu == WinOsEnum.IsShowMenuBar)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowMenuBar", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 显示菜单栏";
                }
                else if (winOsEnu == WinOsEnum.IsDisplayFileIconOnThumbnail)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsDisplayFileIconOnThumbnail", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 在缩略图上显示文件图标";
                }
                else if (winOsEnu == WinOsEnum.MousePointDisplayPromptMessage)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "MousePointDisplayPromptMessage", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 鼠标指向文件夹和桌面项时显示提示信息";
                }
                else if (winOsEnu == WinOsEnum.HideProtectOperaSysFile)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "HideProtectOperaSysFile", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 隐藏受保护的操作系统文件(推荐)";
                }
                else if (winOsEnu == WinOsEnum.IsShowAllFolders)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowAllFolders", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 显示所有文件夹";
                }
                else if (winOsEnu == WinOsEnum.AutoExtendToCurrentFolder)
                {
                    // This attribute name comes from OsSimulatorConst rather than from a literal,
                    // so it stays tied to that constant if the constant changes.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, OsSimulatorConst.AutoExtendToCurrentFolder, "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 自动扩展到当前文件夹";
                }
                else if (winOsEnu == WinOsEnum.IsSearchFileNameAndContent)
                {

                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsSearchFileNameAndContent", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 搜索文件名和内容";
                }
                else if (winOsEnu == WinOsEnum.IsSearchIncludesSubFolders)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsSearchIncludesSubFolders", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 搜索方式（在搜文件夹时在搜索结果中包括子文件夹）";
                }
                else if (winOsEnu == WinOsEnum.IsSearchPartMatch)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsSearchPartMatch", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 搜索方式（查找部分匹配）";
                }
                else if (winOsEnu == WinOsEnum.IsSearchUseNaturalLanguage)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsSearchUseNaturalLanguage", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 搜索方式（在文件夹中搜索系统文件时不使用索引）";
                }
                else if (winOsEnu == WinOsEnum.IsSearchNoIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsSearchNoIndex", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 搜索方式（在文件夹中搜索系统文件时不使用索引）";
                }
                else if (winOsEnu == WinOsEnum.IsSearchIncludeSystemDir)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsSearchIncludeSystemDir", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 在搜索没有索引的位置时（包括系统目录）";
                }
                else if (winOsEnu == WinOsEnum.IsSearchIncludeZipFile)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsSearchIncludeZipFile", "");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 在搜索没有索引的位置时（包括压缩文件）";
                }

                 else if (winOsEnu == WinOsEnum.IsShowDetailsPane)
                {
                    // The pane and status-bar options pass 'true' as their fallback value, so an
                    // untouched setting is read as shown.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowDetailsPane", "true");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 细节窗格";
                }
                 else if (winOsEnu == WinOsEnum.IsShowPreviewPane)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowPreviewPane", "true");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 预览窗格";
                }
                 else if (winOsEnu == WinOsEnum.IsShowNavigationPane) 
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowNavigationPane", "true");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 导航窗格";
                }
                 else if (winOsEnu == WinOsEnum.IsShowStatusBar)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "IsShowStatusBar", "true");
                    ksAnswer.KsAnswerDescription = "资源管理器 - 查看 - 状态栏";
                }
                else if (winOsEnu ==WinOsEnum. TxtWordWrap)
                {
                    // The text editor's word-wrap flag is stored on the same ResourceManager
                    // element, which is why TxtWordWrap appears in the Explorer key list above.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(rmElment, "TxtWordWrap", "");
                    ksAnswer.KsAnswerDescription = "TXT - 自动换行";
                }
            }

            // A new chain starts here, independent of the block above. Each key reaches at most
            // one branch across all the chains, so only the matching branch fills the answer.
            if (winOsEnu == WinOsEnum.CaclViewType || winOsEnu == WinOsEnum.ViewOther)
            {
                // Calculator settings live on the first Cacl element; no element means the
                // calculator was never configured.
                releasedNodes = winOsUtils.FindNodes("Cacl", "");

                if (releasedNodes.Count == 0)
                {
                    // Both calculator keys share this early return.
                    ksAnswer.ErrInfo = "对计算器未做任何设置！";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.CaclViewType)
                {
                    
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ViewType", "");
                    ksAnswer.KsAnswerDescription = "计算器-查看类型";
                }
                else if (winOsEnu == WinOsEnum.ViewOther)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ViewOther", "");
                    ksAnswer.KsAnswerDescription = "计算器-查看";
                }
            }

            else if (winOsEnu == WinOsEnum.DateResult)
            {
                // Without Define1 the query is unfiltered and returns every DateResult element.
                // With it, only elements whose Result matches the $C$-marked value are returned;
                // FindNodes handles that filter form.
                string find = string.IsNullOrWhiteSpace(Define1) ? "" :
                     string.Format("{0}=$C${1}", "Result", Define1);
               
                releasedNodes = winOsUtils.FindNodes("DateResult", find);
                if (releasedNodes.Count == 0)
                {
                    // The message names the operation requested in Define1.
                    ksAnswer.ErrInfo = string.Format("计算器-未执行日期计算‘{0}’操作！", Define1);
                    return ksAnswer;
                }

                // All matching results are joined with commas in document order, so three results
                // give 'r1,r2,r3' once Trim removes the final comma.
                foreach (XElement releaseNode in releasedNodes)
                {
                    ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releaseNode, "Result", "") + ",";
                }
                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(',');
                ksAnswer.KsAnswerDescription = "计算器-日期计算结果";
            }
            else if (winOsEnu == WinOsEnum.DateProcess)  //日期过程
            {
                // Same lookup as the result key, but this filter and the values read below use the
                // DateProcess attribute of DateResult elements.
                string find = string.IsNullOrWhiteSpace(Define1) ? "" :
                       string.Format("{0}=$C${1}", "DateProcess", Define1);

                releasedNodes = winOsUtils.FindNodes("DateResult", find);
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = string.Format("计算器-未执行日期计算‘{0}’操作！",Define1);
                    return ksAnswer;
                }

                // Process texts are joined exactly like the results above.
                foreach (XElement releaseNode in releasedNodes)
                {
                    ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releaseNode, "DateProcess", "") + ",";
                }
                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(',');
                ksAnswer.KsAnswerDescription = "计算器-日期过程";
            }

            // Account queries go through UserAccountParse instead of winOsUtils. This if stands
            // apart from the chains above and below, so the account keys are handled here alone.
            if (winOsEnu == WinOsEnum.IsExistAccountName || winOsEnu == WinOsEnum.AccountType ||
                     winOsEnu == WinOsEnum.AccountPwd || winOsEnu == WinOsEnum.AccountPwdTips ||
                     winOsEnu == WinOsEnum.AccountPicIndex
                )
            {
                // The parser reads account data from the candidate folder on its own,
                // independently of winOsUtils.
                UserAccountParse accountParse = new UserAccountParse(csFolder);

                // A null model means no account carries the name in Define1.
                XeNodeModel nodeModel = accountParse.FindAccountByName(Define1);

                if (winOsEnu == WinOsEnum.IsExistAccountName)
                {
                    // Existence answers lowercase 'true' or 'false' and sets no description.
                    ksAnswer.KsAnswerTxt = nodeModel == null ? "false" : "true";
                }
                else
                {
                    if (nodeModel == null)
                    {
                        ksAnswer.ErrInfo = "未找到指定的帐户名！";
                    }
                    else
                    {
                        // OsConfigXmlUtils maps the enum to the property key to read, so a new
                        // account key needs an entry in that mapping rather than a new branch
                        // here.
                        ksAnswer.KsAnswerTxt = nodeModel.GetNodePropVal(OsConfigXmlUtils.GetNodeKeyNameByEnu(winOsEnu));
                    }

                }
            }
           
            if (winOsEnu == WinOsEnum.IsParentCtrl || winOsEnu == WinOsEnum.PcTimeControlRange || winOsEnu == WinOsEnum.IsAllowPlayGame)
            {
                // Parental control is a two-step join: find the account by Name, take its SID,
                // then find the ParentCtrl element whose ParentID equals that SID.
                releasedNodes = winOsUtils.FindNodes("UserAccount", string.Format("Name={0}", Define1));
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = string.Format("未找到指定的帐户‘{0}’！",Define1);
                    return ksAnswer;
                }

                // The SID comes from the first account with that name; accounts that share a name
                // are not told apart.
                string id = winOsUtils.GetAttributeVal(releasedNodes[0], "SID", "");

                // The account's SID links it to its ParentCtrl record; with no record the account
                // has no parental control and the method stops.
                releasedNodes = winOsUtils.FindNodes("ParentCtrl", string.Format("ParentID={0}", id));
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = string.Format("帐户‘{0}’未设置家长控制！" ,Define1);
                    return ksAnswer;
                }

                // All three parental-control keys read the same first ParentCtrl element found
                // above.
                if (winOsEnu == WinOsEnum.IsParentCtrl)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "IsEnable", "");
                    ksAnswer.KsAnswerDescription = string.Format("帐户‘{0}’是否启用家长控制", Define1);
                }
                else if (winOsEnu == WinOsEnum.PcTimeControlRange)
                {
                    string fullTimePCControlVal = winOsUtils.GetAttributeVal(releasedNodes[0], "PcTimeControlRange", "");
                    // Define2 lists the weekday numbers to extract, separated by commas; 7 is
                    // treated as Sunday and mapped to 0.
                    string[] allowDays = Define2.Split(',');//表示指定的天数
                    // String.Split always returns at least one element, so the per-day branch runs
                    // whenever the stored range is non-blank; a blank range is returned unchanged.
                    if (allowDays.Count() > 0 && !string.IsNullOrWhiteSpace(fullTimePCControlVal))
                    {
                        foreach (string allowDay in allowDays)
                        {
                            //Sunday =0 ,Monday=1,Tuesday=2,Wednesday=3,Thursday=4,Friday=5,Saturday=6;意味着0对应周日
                            int dayIndex = Convert.ToInt32(allowDay.Replace("7", "0"));
                            ksAnswer.KsAnswerTxt += fullTimePCControlVal.Substring(dayIndex * 24, 24) + ",";
                        }
                        ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(',');
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = fullTimePCControlVal;
                    }
                    ksAnswer.KsAnswerDescription = string.Format("帐户‘{0}’家长控制-时间控制" ,Define1);
                }
                else if (winOsEnu == WinOsEnum.IsAllowPlayGame)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "AllowPlayGame", "");
                    ksAnswer.KsAnswerDescription = string.Format("帐户‘{0}’允许玩游戏",Define1);
                }

            }

            // This chain runs to the end of the method. The game-rating keys use the same
            // account-then-SID join as parental control, but against GameLimit elements.
            if (winOsEnu == WinOsEnum.IsUngradedGames || winOsEnu == WinOsEnum.HighestGrade ||
                     winOsEnu == WinOsEnum.BlockedGameDesc)
            {
                releasedNodes = winOsUtils.FindNodes("UserAccount", string.Format("Name={0}", Define1));

                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = string.Format("未找到指定的帐户‘{0}’！", Define1);
                    return ksAnswer;
                }

                string id = winOsUtils.GetAttributeVal(releasedNodes[0], "SID", "");

                // GameLimit records are tied to accounts through ParentID, just as ParentCtrl
                // records are.
                releasedNodes = winOsUtils.FindNodes("GameLimit", string.Format("ParentID={0}", id));

                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = string.Format("帐户‘{0}’未设置游戏分级！" ,Define1);
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.IsUngradedGames)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "IsUngradedGames", "");
                    ksAnswer.KsAnswerDescription = string.Format("帐户‘{0}’是否允许玩未分级的游戏" , Define1);
                }
                else if (winOsEnu == WinOsEnum.HighestGrade)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "HighestGrade", "");
                    ksAnswer.KsAnswerDescription = string.Format("帐户‘{0}’允许玩游戏的最高分级" ,Define1);
                }
                else if (winOsEnu == WinOsEnum.BlockedGameDesc)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "BlockedGameDesc", "");
                    ksAnswer.KsAnswerDescription = string.Format("帐户‘{0}’阻止的游戏描述", Define1);
                }
            }

            else if (winOsEnu == WinOsEnum.ThemeType || winOsEnu == WinOsEnum.ThemeNameIndex ||
                     winOsEnu == WinOsEnum.SysBgImgPosIndex
                     || winOsEnu == WinOsEnum.SysBgImgTimeInterval ||
                     winOsEnu == WinOsEnum.SysBgImgDisorderedPlay
                     || winOsEnu == WinOsEnum.IsAddedClock ||
                     winOsEnu == WinOsEnum.ClockStyle || winOsEnu == WinOsEnum.IsShowSecondOfClock)
            {
                // These personalization keys are resolved generically: OsConfigXmlUtils maps the
                // enum to a node name and a key name, and OsScoringXmlQry finds the node in the
                // candidate folder.
                OsScoringXmlQry qry = new OsScoringXmlQry(csFolder);

                XeNodeModel nodeModel = qry.FindNodeValueByKey(new XeNodeModel()
                {
                    NodeName = OsConfigXmlUtils.GetNodeNameByEnu(winOsEnu)
                }
                );
                // A null model means the node never appears in the answer file; no description is
                // set on this path.
                if (nodeModel == null)
                {
                    ksAnswer.ErrInfo = "考生未作答！";
                    return ksAnswer;
                }

                // The value is read by the mapped key name, so these keys never need their own
                // branch.
                ksAnswer.KsAnswerTxt = nodeModel.GetNodePropVal(
                    OsConfigXmlUtils.GetNodeKeyNameByEnu(winOsEnu));
            }
            else if (winOsEnu == WinOsEnum.Theme)
            {
                // The theme answer joins the stored ThemeType with a description taken from
                // ThemeIndex or, for a custom theme, from the desktop background record.
                releasedNodes = winOsUtils.FindNodes("SysTheme", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-主题";
                }
                else
                {
                    // ThemeType selects which table below applies, and ThemeIndex selects the
                    // entry; the custom-theme path ignores ThemeIndex.
                    string themeType = winOsUtils.GetAttributeVal(releasedNodes[0], "ThemeType", "");
                    string themeIndex = winOsUtils.GetAttributeVal(releasedNodes[0], "ThemeIndex", "");
                    string themeDesc = "";
                    // Lowercased only for matching; the answer keeps ThemeType exactly as stored.
                    // An unrecognised type leaves the description empty.
                    switch (themeType.ToLower())
                    {

                        case "mytheme":
                            {
                                // A custom theme is described by its background. With no
                                // background record the switch breaks out with an empty
                                // description, so the answer ends in a bare '-'.
                                releasedNodes = winOsUtils.FindNodes("SysDesktopBgImg", "");
                                if (releasedNodes.Count == 0)
                                {
                                    break;
                                }
                                string windowTheme = winOsUtils.GetAttributeVal(releasedNodes[0], "ImgLocationIndex", "");

                                // ImgLocationIndex selects the background source; a value outside
                                // 0 to 4 leaves the description empty.
                                switch (windowTheme)
                                {
                                    case "0":
                                        {
                                            themeDesc = "Windows桌面背景";
                                            // A comma is appended so that every index, the last
                                            // included, is comma-terminated and can be removed by
                                            // the group tokens below.
                                            string codeLis = winOsUtils.GetAttributeVal(releasedNodes[0], "PicIndexs", "")+",";

                                            // Each test strips every token of one picture group,
                                            // and an empty remainder means all chosen pictures
                                            // belong to that group. For PicIndexs '2,4', the
                                            // string '2,4,' loses '2,' and '4,' in the 1-to-6 test
                                            // and gives 场景. For '2,9' no single group empties the
                                            // string, so the else branch gives 'Windows桌面背景-2,9'.
                                            if (MultipleReplace(codeLis,new string[]{"0,"}).Equals(""))  //windows7
                                            {
                                                themeDesc = "Windows 7";
                                            }
                                            else if (MultipleReplace(codeLis, new string[]{"1,","2,","3,","4,","5,","6,"}).Equals(""))
                                            {
                                                themeDesc = "场景";
                                            }
                                            else if (MultipleReplace(codeLis,new string[] {"7,","8,","9,","10,","11,","12,"}).Equals(""))
                                            {
                                                themeDesc = "风景";
                                            }
                                            else if (MultipleReplace(codeLis,
                                               new string[] { "13,", "14,", "15,", "16,", "17,", "18," }).Equals(""))
                                            {
                                                themeDesc = "建筑";
                                            }
                                            else if (MultipleReplace(codeLis,
                                                new string[] { "19,", "20,", "21,", "22,", "23,", "24," }).Equals(""))
                                            {
                                                themeDesc = "人物";
                                            }
                                            else if (MultipleReplace(codeLis,
                                                new string[] { "25,", "26,", "27,", "28,", "29,", "30," }).Equals(""))
                                            {
                                                themeDesc = "中国";
                                            }
                                            else if (MultipleReplace(codeLis,
                                                 new string[] { "31,", "32,", "33,", "34,", "35,", "36," }).Equals(""))
                                            {
                                                themeDesc = "自然";
                                            }
                                            else
                                            {
                                                // A mixed or unrecognised selection keeps its index
                                                // list, minus the trailing comma, in the
                                                // description.
                                                themeDesc = string.Format("Windows桌面背景-{0}",codeLis.Trim(','));
                                            }
                                            break;
                                        }
                                    case "1":
                                        themeDesc = "图片库";
                                        break;
                                    case "2":
                                        themeDesc = "顶级照片";
                                        break;
                                    case "3":
                                        {
                                            // For solid colours the raw PicIndexs value is
                                            // appended, so the answer carries the chosen colour
                                            // indexes.
                                            string codeList = winOsUtils.GetAttributeVal(releasedNodes[0], "PicIndexs", "");
                                            themeDesc = string.Format("纯色-{0}", codeList);
                                            break;
                                        }
                                    case "4":
                                        themeDesc = "其它";
                                        break;
                                }
                                break;
                            }
                        case "aerotheme":
                            {

                                // Aero themes map ThemeIndex 0 to 6 to fixed names; any other
                                // index leaves the description empty.
                                switch (themeIndex)
                                {
                                    case "0":
                                        themeDesc = "Windows 7";
                                        break;
                                    case "1":
                                        themeDesc = "建筑";
                                        break;
                                    case "2":
                                        themeDesc = "人物";
                                        break;
                                    case "3":
                                        themeDesc = "风景";
                                        break;
                                    case "4":
                                        themeDesc = "自然";
                                        break;
                                    case "5":
                                        themeDesc = "场景";
                                        break;
                                    case "6":
                                        themeDesc = "中国";
                                        break;
                                }

                                break;
                            }
                        case "hctheme":
                            {

                                // Basic and high-contrast themes use their own table for indexes 0
                                // to 5; other indexes leave the description empty.
                                switch (themeIndex)
                                {
                                    case "0":
                                        themeDesc = "Windows7 Basic";
                                        break;
                                    case "1":
                                        themeDesc = "Windows经典";
                                        break;
                                    case "2":
                                        themeDesc = "高对比度 #1";
                                        break;
                                    case "3":
                                        themeDesc = "高对比度 #2";
                                        break;
                                    case "4":
                                        themeDesc = "高对比黑色";
                                        break;
                                    case "5":
                                        themeDesc = "高对比白色";
                                        break;
                                }

                                break;
                            }
                    }

                    // Always the stored ThemeType, a hyphen, then the description; an aero theme
                    // stored as 'aerotheme' with index 3 gives 'aerotheme-风景'.
                    ksAnswer.KsAnswerTxt =string.Format( "{0}-{1}" ,themeType, themeDesc);
                    ksAnswer.KsAnswerDescription = "主题";
                }
            }
            else if (winOsEnu == WinOsEnum.SysBgPicIndex)
            {
                // Returns the raw PicIndexs list of the background record, without the grouping
                // done for custom themes.
                releasedNodes = winOsUtils.FindNodes("SysDesktopBgImg", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-个性化桌面背景";
                }
                else
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PicIndexs", "");
                    ksAnswer.KsAnswerDescription ="个性化桌面背景图片";
                }
            }

            else if (winOsEnu == WinOsEnum.IsAddedCalendar || winOsEnu == WinOsEnum.CalendarStyle     //日历
                || winOsEnu == WinOsEnum.CalendarTransparency || winOsEnu == WinOsEnum.CalendarFrontDisplay)
            {
                // For the desktop gadget keys, the existence key treats a missing element as an
                // answer of '0', while the detail keys below require the element.
                releasedNodes = winOsUtils.FindNodes("Calendar", "");
                
                if (winOsEnu == WinOsEnum.IsAddedCalendar)
                {
                    // With the element present, its IsOnDesktop attribute is returned as it
                    // stands.
                    ksAnswer.KsAnswerTxt = releasedNodes.Count == 0 ? "0" : winOsUtils.GetAttributeVal(releasedNodes[0], "IsOnDesktop", "");
                    ksAnswer.KsAnswerDescription ="在桌面上是否显示日历";
                }
                else
                {
                    // Detail keys without a calendar gadget stop with an error, unlike the
                    // existence key above.
                    if (releasedNodes.Count == 0)
                    {
                        ksAnswer.ErrInfo =  "桌面未添加-日历小工具" ;
                        return ksAnswer;
                    }

                    if (winOsEnu == WinOsEnum.CalendarStyle)
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "StyleIndex", "");
                        ksAnswer.KsAnswerDescription = "桌面日历-尺寸";
                    }
                    else if (winOsEnu == WinOsEnum.CalendarTransparency)
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Transparency", "");
                        ksAnswer.KsAnswerDescription ="桌面日历-不透明比例";
                    }
                    else if (winOsEnu == WinOsEnum.CalendarFrontDisplay)
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "FrontDisplay", "");
                        ksAnswer.KsAnswerDescription = "桌面日历-前端显示";
                    }
                }
            }
            else if (winOsEnu == WinOsEnum.IsAddedCpuDashboard ||         //CPU仪表盘
                winOsEnu == WinOsEnum.CpuDashboardStyle || winOsEnu == WinOsEnum.CpuDashboardTransparency
                || winOsEnu == WinOsEnum.CpuDashboardFrontDisplay)
            {

                // Same pattern as the calendar gadget: existence answers '0' when the element is
                // missing, and the other keys need the element.
                releasedNodes = winOsUtils.FindNodes("CpuDashboard", "");
                if (winOsEnu == WinOsEnum.IsAddedCpuDashboard)
                {
                    ksAnswer.KsAnswerTxt = releasedNodes.Count == 0 ? "0" : winOsUtils.GetAttributeVal(releasedNodes[0],"IsOnDesktop","") ;
                    ksAnswer.KsAnswerDescription ="在桌面上是否显示CPU仪表盘";
                }
                else
                {
                    if (releasedNodes.Count == 0)
                    {
                        ksAnswer.ErrInfo = "未添加-CPU仪表盘" ;
                        return ksAnswer;
                    }

                    if (winOsEnu == WinOsEnum.CpuDashboardStyle)
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "StyleIndex", "");
                        ksAnswer.KsAnswerDescription = "CPU仪表盘-尺寸";
                    }
                    else if (winOsEnu == WinOsEnum.CpuDashboardTransparency)
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Transparency", "");
                        ksAnswer.KsAnswerDescription = "CPU仪表盘-不透明比例";
                    }
                    else if (winOsEnu == WinOsEnum.CpuDashboardFrontDisplay)
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "FrontDisplay", "");
                        ksAnswer.KsAnswerDescription = "CPU仪表盘-前端显示";
                    }
                }
            }
            else if (winOsEnu == WinOsEnum.IsAddedSlideShow || winOsEnu == WinOsEnum.SlideShowSetting)
            {
                releasedNodes = winOsUtils.FindNodes("SlideShow", "");
                if (winOsEnu == WinOsEnum.IsAddedSlideShow)
                {
                    // The slide-show gadget follows the same rule, answering '0' when no element
                    // exists.
                    ksAnswer.KsAnswerTxt = releasedNodes.Count == 0 ? "0" : winOsUtils.GetAttributeVal(releasedNodes[0],"IsOnDesktop","");
                    ksAnswer.KsAnswerDescription ="在桌面上是否显示幻灯片放映小工具";
                }
                else
                {
                    if (releasedNodes.Count == 0)
                    {
                        ksAnswer.ErrInfo = "未添加-幻灯片放映小工具" ;
                        return ksAnswer;
                    }

                    // The attribute to read comes from Find rather than being fixed per key, so
                    // SlideShowSetting covers every slide-show option; the switch below only
                    // builds the description.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], Find, "");

                    string desKey = "";
                    // Known attribute names get a readable label; an unknown name is used as its
                    // own label, so the description never comes out empty.
                    switch (Find)
                    {
                        case "StyleIndex":
                            desKey = "尺寸";
                            break;
                        case "Transparency":
                            desKey = "不透明比例";
                            break;
                        case "FrontDisplay":
                            desKey = "前端显示";
                            break;
                        case "Folder":
                            desKey = "文件夹位置";
                            break;
                        case "IsContainFolder":
                            desKey = "包括子文件夹";
                            break;
                        case "DisplayTime":
                            desKey = "每张图片显示的时间";
                            break;
                        case "PicConvert":
                            desKey = "图片之间转换";
                            break;
                        case "IsRandom":
                            desKey = "随机显示图片";
                            break;
                        default: desKey = Find;
                            break;
                    }
                    // The description always has the form '幻灯片放映-' followed by the label.
                    ksAnswer.KsAnswerDescription = string.Format("幻灯片放映-{0}", desKey);
                }
            }
            else if (winOsEnu == WinOsEnum.ComputerName || //计算机名和域
                winOsEnu == WinOsEnum.ComputerDesc || winOsEnu == WinOsEnum.ComputerDomain
                || winOsEnu == WinOsEnum.WorkGroup)
            {
                // Computer name, description, domain and workgroup are all attributes of one
                // SysPropCmptName element, so one missing-element check covers all four keys.
                releasedNodes = winOsUtils.FindNodes("SysPropCmptName", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未作答-计算机系统属性";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.ComputerName)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CmptName", "");
                    ksAnswer.KsAnswerDescription = "计算机名";
                }
                else if (winOsEnu == WinOsEnum.ComputerDesc)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CmptDesc", "");
                    ksAnswer.KsAnswerDescription = "计算机描述";
                }
                else if (winOsEnu == WinOsEnum.ComputerDomain)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Domain", "");
                    ksAnswer.KsAnswerDescription = "计算机所属域";
                }
                else if (winOsEnu == WinOsEnum.WorkGroup)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "WorkGroup", "");
                    ksAnswer.KsAnswerDescription = "计算机工作组";
                }
            }
            else if (winOsEnu == WinOsEnum.RemoteHelp || winOsEnu == WinOsEnum.RemoteDesktop) //远程
            {
                // Both remote settings are read from the first SysPropRemote element.
                releasedNodes = winOsUtils.FindNodes("SysPropRemote", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未作答-远程";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.RemoteHelp)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "RemoteHelp", "");
                    ksAnswer.KsAnswerDescription ="远程访问";
                }
                else if (winOsEnu == WinOsEnum.RemoteDesktop)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "RemoteDesktop", "");
                    ksAnswer.KsAnswerDescription ="远程桌面";
                }
            }
            else if (winOsEnu == WinOsEnum.ScreenResolution || winOsEnu == WinOsEnum.DisplayZoomIndex) //屏幕分辨率
            {
                // Resolution is returned as the selected display text rather than as an index, so
                // expected answers must use the same text.
                releasedNodes = winOsUtils.FindNodes("ScreenResln", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-屏幕分辨率";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.ScreenResolution)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "SelectedText", "");
                    ksAnswer.KsAnswerDescription = "屏幕分辨率";
                }
                else if (winOsEnu == WinOsEnum.DisplayZoomIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "DisplayZoomIndex", "");
                    ksAnswer.KsAnswerDescription = "屏幕分辨率-文本大小";
                }
            }
            else if (winOsEnu == WinOsEnum.WindowColor || winOsEnu == WinOsEnum.TransparentEffect
                || winOsEnu == WinOsEnum.ColorConcentration) //窗口颜色
            {
                // Window colour settings come from the first WindowColor element, and the colour
                // itself is stored as an index.
                releasedNodes = winOsUtils.FindNodes("WindowColor", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-窗口颜色" ;
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.WindowColor)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "SelectedIndex", "");
                    ksAnswer.KsAnswerDescription ="窗口颜色";
                }
                else if (winOsEnu == WinOsEnum.TransparentEffect)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "TransparentEffect", "");
                    ksAnswer.KsAnswerDescription = "窗口颜色-透明效果";
                }
                else if (winOsEnu == WinOsEnum.ColorConcentration)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ColorConcentration", "");
                    ksAnswer.KsAnswerDescription = "窗口颜色-颜色浓度";
                }
            }
            else if (winOsEnu == WinOsEnum.PowerPlan || winOsEnu == WinOsEnum.PowerPlanSelState
                || winOsEnu == WinOsEnum.CloseScreenTime || winOsEnu == WinOsEnum.SleepTime) //电源计划
            {
                // Which plan is queried depends on the key: the current plan is the one flagged
                // Selected=1, while the other keys look up the plan whose PowerType equals
                // Define1.
                releasedNodes = new List<XElement>();

                if (winOsEnu == WinOsEnum.PowerPlan)
                {
                    // If several plans carry the flag, the first one in document order is
                    // reported.
                    releasedNodes = winOsUtils.FindNodes("PowerPlanSetting", "Selected=1");
                }
                else
                {
                    // Selection state, display-off time and sleep time all refer to the plan named
                    // in Define1.
                    releasedNodes = winOsUtils.FindNodes("PowerPlanSetting", string.Format("PowerType={0}",Define1));
                }

                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未作答-电源计划";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.PowerPlan)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Name", "");
                    ksAnswer.KsAnswerDescription = "当前选择电源计划";
                }
                else if (winOsEnu == WinOsEnum.PowerPlanSelState)
                {
                    // Selection flag of the plan named in Define1, returned as stored.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Selected", "");
                    ksAnswer.KsAnswerDescription = "电源计划选中状态";
                }
                else if (winOsEnu == WinOsEnum.CloseScreenTime)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CloseScreenTime", "");
                    ksAnswer.KsAnswerDescription = "关闭显示器时间";
                }
                else if (winOsEnu == WinOsEnum.SleepTime)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "SleepTime", "");
                    ksAnswer.KsAnswerDescription = "睡眠时间";
                }
            }
            else if (winOsEnu == WinOsEnum.PressPowerButton) //电源计划
            {
                releasedNodes = new List<XElement>();

                // Advanced power settings are kept per plan and found by PowerType equal to
                // Define1.
                releasedNodes = winOsUtils.FindNodes("PowerAdvancedSet", string.Format("PowerType={0}", Define1));


                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未作答-电源计划-高级设置";
                    return ksAnswer;
                }

                // The power-button action is stored under the attribute ctl8 and returned as
                // stored.
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ctl8", "");
                ksAnswer.KsAnswerDescription = "按电源按钮时";
            }
            else if (winOsEnu == WinOsEnum.ScreenSaver || winOsEnu == WinOsEnum.WaitMinute ||
                winOsEnu == WinOsEnum.ShowLoginScreenWhenRestore) //显示器属性-屏保属性
            {
                // Screen saver choice, wait time and the resume option are read from the first
                // ScreenSaver element.
                releasedNodes = winOsUtils.FindNodes("ScreenSaver", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-窗口颜色";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.ScreenSaver)
                {
                    // The screen saver choice is an index into its list, returned as stored.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "SelectedIndex", "");
                    ksAnswer.KsAnswerDescription = "屏幕保护程序";
                }
                else if (winOsEnu == WinOsEnum.WaitMinute)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "WaitMinute", "");
                    ksAnswer.KsAnswerDescription = "屏保-等待时间";
                }
                else if (winOsEnu == WinOsEnum.ShowLoginScreenWhenRestore)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShowLoginScreenWhenRestore", "");
                    ksAnswer.KsAnswerDescription = "屏保-在恢复时是否显示屏幕登录";
                }
            }
            else if (winOsEnu == WinOsEnum.TextType || winOsEnu == WinOsEnum.CustomText ||  //三维文字属性
               winOsEnu == WinOsEnum.CustomTextFont || winOsEnu == WinOsEnum.CustomTextFontStyle
               || winOsEnu == WinOsEnum.RotateTypeIndex || winOsEnu == WinOsEnum.SurfaceStyle
               || winOsEnu == WinOsEnum.ChkMirrorHighlighted)
            {
                // All options of the 3D text screen saver are attributes of one element, so one
                // check covers the seven keys.
                releasedNodes = winOsUtils.FindNodes("ScreenSaverThreeDimText", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-屏保-三维文字";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.TextType)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "TextType", "");
                    ksAnswer.KsAnswerDescription ="屏保-三维文本类型";
                }
                else if (winOsEnu == WinOsEnum.CustomText)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CustomText", "");
                    ksAnswer.KsAnswerDescription = "屏保-三维文字";
                }
                else if (winOsEnu == WinOsEnum.CustomTextFont)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CustomTextFont", "");
                    ksAnswer.KsAnswerDescription = "屏保-三维文字字体";
                }
                else if (winOsEnu == WinOsEnum.CustomTextFontStyle)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CustomTextFontStyle", "");
                    ksAnswer.KsAnswerDescription ="屏保-三维文字字形";
                }
                else if (winOsEnu == WinOsEnum.RotateTypeIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "RotateTypeIndex", "");
                    ksAnswer.KsAnswerDescription ="屏保-三维旋转类型";
                }
                else if (winOsEnu == WinOsEnum.SurfaceStyle)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "SurfaceStyle", "");
                    ksAnswer.KsAnswerDescription = "屏保-三维表面样式";
                }
                else if (winOsEnu == WinOsEnum.ChkMirrorHighlighted)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkMirrorHighlighted", "");
                    ksAnswer.KsAnswerDescription = "屏保-三维镜面是否高亮显示";
                }
            }
            else if (winOsEnu == WinOsEnum.SoundPlanIndex || winOsEnu == WinOsEnum.ChkPlayStartupSound
                || winOsEnu == WinOsEnum.OtherSound) //个性化-声音
            {
                // Sound scheme, start-up sound and the saved custom scheme share the first
                // WindowsSound element.
                releasedNodes = winOsUtils.FindNodes("WindowsSound", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-个性化-声音";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.SoundPlanIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "SoundPlanIndex", "");
                    ksAnswer.KsAnswerDescription = "声音方案";
                }
                else if (winOsEnu == WinOsEnum.ChkPlayStartupSound)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkPlayStartupSound", "");
                    ksAnswer.KsAnswerDescription ="播放Windows启动声音";
                }
                else if (winOsEnu == WinOsEnum.OtherSound)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "OtherSound", "");
                    ksAnswer.KsAnswerDescription = "自定义（另存为）的声音方案";
                }
            }
            else if (winOsEnu == WinOsEnum.ProgEventSound) //个性化-声音
            {
                // Program event sounds are stored per scheme, and Find names the scheme to match
                // on Name.
                releasedNodes = winOsUtils.FindNodes("ProgEventSound", string.Format("Name={0}",Find));
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = string.Format("未设置'{0}'方案的程序事件声音",Find);
                    return ksAnswer;
                }

                // The Sounds attribute is returned as one string for the whole scheme.
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Sounds", "");
                ksAnswer.KsAnswerDescription =string.Format("'{0}'方案的程序事件声音",Find);
            }
            else if (winOsEnu == WinOsEnum.ReduceVolType) //个性化-声音-通信
            {
                // Communication settings have their own element, separate from the general sound
                // settings.
                releasedNodes = winOsUtils.FindNodes("WindowsSoundComm", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-个性化-声音-通信";
                    return ksAnswer;
                }
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ReduceVolType", "");
                ksAnswer.KsAnswerDescription ="当 Windows 检测到声音活动时";
            }

            else if (winOsEnu == WinOsEnum.MyComputeIcon || winOsEnu == WinOsEnum.RecycleBinIcon
                || winOsEnu == WinOsEnum.ControlPanelIcon) //桌面图标
            {
                // The three desktop icon switches are attributes of one DesktopIcon element.
                releasedNodes = winOsUtils.FindNodes("DesktopIcon", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-桌面图标（我的电脑、回收站、控制面板）";
                    return ksAnswer;
                }
                if (winOsEnu == WinOsEnum.MyComputeIcon)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "MyCompute", "");
                    ksAnswer.KsAnswerDescription ="桌面上是否显示‘我的电脑’图标";
                }
                else if (winOsEnu == WinOsEnum.RecycleBinIcon)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "RecycleBin", "");
                    ksAnswer.KsAnswerDescription ="桌面上是否显示‘回收站’图标";
                }
                else if (winOsEnu == WinOsEnum.ControlPanelIcon)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ControlPanel", "");
                    ksAnswer.KsAnswerDescription ="桌面上是否显示‘控制面板’图标";
                }
            }
            else if (winOsEnu == WinOsEnum.KeyCfg || winOsEnu == WinOsEnum.DoubleClickSpeed
                || winOsEnu == WinOsEnum.ClickLocked) //鼠标键
            {
                // Mouse button settings come from the first MouseKey element.
                releasedNodes = winOsUtils.FindNodes("MouseKey", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-鼠标键";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.KeyCfg)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "KeyCfg", "");
                    ksAnswer.KsAnswerDescription=  "鼠标键-是否切换主要和次要按钮（将右按钮设成如选择和拖放等主要性能使用)";
                }
                else if (winOsEnu == WinOsEnum.DoubleClickSpeed)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "DoubleClickSpeed", "");
                    ksAnswer.KsAnswerDescription= "鼠标双击速度";
                }
                else if (winOsEnu == WinOsEnum.ClickLocked)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ClickLocked", "");
                    ksAnswer.KsAnswerDescription= "鼠标键-是否启用单击锁定";
                }
            }
            else if (winOsEnu == WinOsEnum.PointerThemeIndex || winOsEnu == WinOsEnum.PointerShadow ||
                     winOsEnu == WinOsEnum.AllowThemeChg) //鼠标指针
            {
                // Pointer scheme, shadow and theme-change permission share the first MousePointer
                // element.
                releasedNodes = winOsUtils.FindNodes("MousePointer", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-鼠标指针";
                    return ksAnswer;
                }


                if (winOsEnu == WinOsEnum.PointerThemeIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PointerThemeIndex", "");
                    ksAnswer.KsAnswerDescription =  "鼠标指针-方案";
                }
                else if (winOsEnu == WinOsEnum.PointerShadow)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PointerShadow", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针-是否启用指针阴影";
                }
                else if (winOsEnu == WinOsEnum.AllowThemeChg)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "AllowThemeChg", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针-是否允许主题更改鼠标指针";
                }
            }
            else if (winOsEnu == WinOsEnum.PointerSpeed || winOsEnu == WinOsEnum.PointerPrecision
                || winOsEnu == WinOsEnum.AutoMoveDefault || winOsEnu == WinOsEnum.ShowPointerTrack
                || winOsEnu == WinOsEnum.PointerTrackVal || winOsEnu == WinOsEnum.HideWhenTyping
                || winOsEnu == WinOsEnum.ShowPosWhenCtrlPressed) //鼠标指针选项
            {
                // All pointer option keys read the first MousePointerOpt element, so one
                // missing-element check covers all seven.
                releasedNodes = winOsUtils.FindNodes("MousePointerOpt", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-鼠标指针选项";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.PointerSpeed)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PointerSpeed", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针选项-指针移动速度";
                }
                else if (winOsEnu == WinOsEnum.PointerPrecision)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PointerPrecision", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针选项-是否提高指针精度";
                }
                else if (winOsEnu == WinOsEnum.AutoMoveDefault)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "AutoMoveDefault", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针选项-是否自动将指针移动到对话框中的默认按钮";
                }
                else if (winOsEnu == WinOsEnum.ShowPointerTrack)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShowPointerTrack", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针选项-是否显示指针轨迹";
                }
                else if (winOsEnu == WinOsEnum.PointerTrackVal)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PointerTrackVal", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针选项-指针轨迹移动时长";
                }
                else if (winOsEnu == WinOsEnum.HideWhenTyping)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "HideWhenTyping", "");
                    ksAnswer.KsAnswerDescription ="鼠标指针选项-在打字时是否隐藏指针";
                }
                else if (winOsEnu == WinOsEnum.ShowPosWhenCtrlPressed)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShowPosWhenCtrlPressed", "");
                    ksAnswer.KsAnswerDescription = "鼠标指针选项-当按CTRL键时是否显示指针的位置";
                }
            }
            else if (winOsEnu == WinOsEnum.VerticalScrollType || winOsEnu == WinOsEnum.ScrollRow ||
                     winOsEnu == WinOsEnum.HorizontalScrollChar) //鼠标滑轮
            {
                // Mouse wheel settings come from the first MousePulley element.
                releasedNodes = winOsUtils.FindNodes("MousePulley", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-鼠标滑轮";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.VerticalScrollType)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "VerticalScrollType", "");
                    ksAnswer.KsAnswerDescription = "鼠标滑轮-垂直滚动齿格按行滚动还是按屏幕滚动";
                }
                else if (winOsEnu == WinOsEnum.ScrollRow)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ScrollRow", "");
                    ksAnswer.KsAnswerDescription = "鼠标滑轮-垂直滚动一个齿格一次滚动行数";
                }
                else if (winOsEnu == WinOsEnum.HorizontalScrollChar)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "HorizontalScrollChar", "");
                    ksAnswer.KsAnswerDescription = "鼠标滑轮-水平滚动鼠标滚轮可一次滚动显示以下数量的字符";
                }
            }
            else if (winOsEnu == WinOsEnum.RepeatDelay || winOsEnu == WinOsEnum.RepeatSpeed
                || winOsEnu == WinOsEnum.TwinkleSpeed) //键盘速度
            {
                // Keyboard delay, repeat rate and caret blink rate share the first KeyboardSpeed
                // element.
                releasedNodes = winOsUtils.FindNodes("KeyboardSpeed", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-键盘速度";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.RepeatDelay)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "RepeatDelay", "");
                    ksAnswer.KsAnswerDescription ="键盘-重复延迟";
                }
                else if (winOsEnu == WinOsEnum.RepeatSpeed)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "RepeatSpeed", "");
                    ksAnswer.KsAnswerDescription = "键盘-重复速度";
                }
                else if (winOsEnu == WinOsEnum.TwinkleSpeed)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "TwinkleSpeed", "");
                    ksAnswer.KsAnswerDescription = "键盘-光标闪烁速度";
                }
            }
            else if (winOsEnu == WinOsEnum.UserDateTime || winOsEnu == WinOsEnum.DateTimeZoneIndex) //系统日期和时间
            {
                // Manually set date and time and the time zone share the first DateAndTime
                // element.
                releasedNodes = winOsUtils.FindNodes("DateAndTime", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-系统日期和时间";
                    return ksAnswer;
                }
                if (winOsEnu == WinOsEnum.UserDateTime)
                {
                    // The user's date and time are returned in their stored text form.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "UserDateTime", "");
                    ksAnswer.KsAnswerDescription = "用户手动设置-系统日期和时间";
                }
                else if (winOsEnu == WinOsEnum.DateTimeZoneIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ZoneIndex", "");
                    ksAnswer.KsAnswerDescription ="日期和时间-时区";
                }
            }

            else if (winOsEnu == WinOsEnum.IsShowClock || winOsEnu == WinOsEnum.ClockName
                || winOsEnu == WinOsEnum.ZoneIndex) //附加时间
            {
                // Both additional clocks are stored in one element, with the clock number as a
                // suffix on each attribute name.
                releasedNodes = winOsUtils.FindNodes("AdditionalClock", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-日期和时间-附加时间";
                    return ksAnswer;
                }

                // Cleared first so the append steps of the name and zone branches start from
                // empty.
                ksAnswer.KsAnswerTxt = "";
                if (winOsEnu == WinOsEnum.IsShowClock)
                {
                    // Define1 of '2' selects the second clock; any other value selects the first.
                    string desp = Define1 == "2" ? "IsShowClock2" : "IsShowClock1";
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], desp, "");
                    ksAnswer.KsAnswerDescription = string.Format("附加时间{0}-是否显示时钟", Define1);
                }
                else if (winOsEnu == WinOsEnum.ClockName)
                {
                    // Names are collected only for clocks whose show flag is exactly '1'. With
                    // both shown the answer is 'Name1,Name2'; with only the first shown the
                    // trailing comma is trimmed, leaving 'Name1'.
                    if ("1".Equals( winOsUtils.GetAttributeVal(releasedNodes[0], "IsShowClock1", "")))
                    {
                        ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNodes[0], "ClockName1", "")+",";
                    }
                    if ("1".Equals( winOsUtils.GetAttributeVal(releasedNodes[0], "IsShowClock2", "")))
                    {
                        ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNodes[0], "ClockName2", "");
                    }
                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(',');
                    ksAnswer.KsAnswerDescription = "附加时间-显示名称";
                }
                else if (winOsEnu == WinOsEnum.ZoneIndex)
                {
                          // Same rule as the names, here collecting the time-zone indexes of the
                          // clocks that are shown.
                          if ("1".Equals( winOsUtils.GetAttributeVal(releasedNodes[0], "IsShowClock1", "")))
                    {
                        ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNodes[0], "ZoneIndex1", "")+",";
                    }
                          if ("1".Equals(winOsUtils.GetAttributeVal(releasedNodes[0], "IsShowClock2", ""))) 
                              {
                                  ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNodes[0], "ZoneIndex2", "");
                              }
                          ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(',');
                    ksAnswer.KsAnswerDescription ="附加时间-时区";
                }
            }
            else if (winOsEnu == WinOsEnum.IsSyncInternetServer || winOsEnu == WinOsEnum.InternetTimeServerName) //Internet时间
            {
                // Both Internet time settings come from the first InternetTime element.
                releasedNodes = winOsUtils.FindNodes("InternetTime", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-日期和时间-Internet时间";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.IsSyncInternetServer)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "IsSyncInternetServer", "");
                    ksAnswer.KsAnswerDescription ="Internet时间-与Internet时间服务器同步";
                }
                else if (winOsEnu == WinOsEnum.InternetTimeServerName)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "InternetTimeServerName", "");
                    ksAnswer.KsAnswerDescription = "Internet时间-服务器名";
                }
            }
            else if (winOsEnu == WinOsEnum.FormatIndex || winOsEnu == WinOsEnum.ShortDateIndex
                || winOsEnu == WinOsEnum.LongDateIndex || winOsEnu == WinOsEnum.ShortTimeIndex
                || winOsEnu == WinOsEnum.LongTimeIndex || winOsEnu == WinOsEnum.FirstDayOfWeekIndex) //格式
            {
                // Region format keys all read the first RegionLangFormat element and return its
                // index values as stored.
                releasedNodes = winOsUtils.FindNodes("RegionLangFormat", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置区域和语言-格式";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.FormatIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "FormatIndex", "");
                    ksAnswer.KsAnswerDescription = "区域和语言-格式";
                }
                else if (winOsEnu == WinOsEnum.ShortDateIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShortDateIndex", "");
                    ksAnswer.KsAnswerDescription = "区域和语言-格式-短日期";
                }
                else if (winOsEnu == WinOsEnum.LongDateIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "LongDateIndex", "");
                    ksAnswer.KsAnswerDescription = "区域和语言-格式-长日期";
                }
                else if (winOsEnu == WinOsEnum.ShortTimeIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShortTimeIndex", "");
                    ksAnswer.KsAnswerDescription = "区域和语言-格式-短时间";
                }
                else if (winOsEnu == WinOsEnum.LongTimeIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "LongTimeIndex", "");
                    ksAnswer.KsAnswerDescription ="区域和语言-格式-长时间";
                }
                else if (winOsEnu == WinOsEnum.FirstDayOfWeekIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "FirstDayOfWeekIndex", "");
                    ksAnswer.KsAnswerDescription = "一周的第一天";
                }
            }
            else if (winOsEnu == WinOsEnum.AMSymbol) //个性化格式-时间
            {
                // The AM and PM keys each look up the first CustomFormatTime element on their own.
                releasedNodes = winOsUtils.FindNodes("CustomFormatTime", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置自定义格式(时间)";
                    return ksAnswer;
                }
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "AMSymbol", "");
                ksAnswer.KsAnswerDescription = "AM 符号";
            }
            else if (winOsEnu == WinOsEnum.PMSymbol) //个性化格式-时间
            {
                releasedNodes = winOsUtils.FindNodes("CustomFormatTime", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置自定义格式(时间)";
                    return ksAnswer;
                }
              
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PMSymbol", "");
                ksAnswer.KsAnswerDescription ="PM 符号";
            }
            else if (winOsEnu == WinOsEnum.CurrencySymbol) //个性化格式-货币
            {
                // The currency symbol comes from the first CustomFormatCurrency element.
                releasedNodes = winOsUtils.FindNodes("CustomFormatCurrency", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置自定义格式(货币)";
                    return ksAnswer;
                }
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CurrencySymbol", "");
                ksAnswer.KsAnswerDescription ="货币符号";
            }
            else if (winOsEnu == WinOsEnum.SortMethodIndex) //个性化格式-排序
            {
                // The default sort method comes from the first CustomFormatSort element, as an
                // index.
                releasedNodes = winOsUtils.FindNodes("CustomFormatSort", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置自定义格式(排序)";
                    return ksAnswer;
                }
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "SortMethodIndex", "");
                ksAnswer.KsAnswerDescription ="默认排序方式";
            }
            else if (winOsEnu == WinOsEnum.DefaultPrinter || winOsEnu == WinOsEnum.PrinterIsExist
                || winOsEnu == WinOsEnum.PrinterModel || winOsEnu == WinOsEnum.PrinterIsShare
                || winOsEnu == WinOsEnum.PrinterShareInfo)
            {
                releasedNodes = new List<XElement>();
                // The default printer takes two steps: PrintManager holds the SID of the default,
                // which is then matched against the SID of each PrintItem.
                if (winOsEnu == WinOsEnum.DefaultPrinter)
                {
                    releasedNodes = winOsUtils.FindNodes("PrintManager", "");
                    // Only the first PrintManager element is read; without one there is no stored SID.
                    string defaultPrinterSID = releasedNodes.Count == 0 ? "" : winOsUtils.GetAttributeVal(releasedNodes[0], "DefaultPrinterSID", "");

                    List<XElement> defaultPrinterList = new List<XElement>();

                    // Without a stored SID no PrintItem search runs and the list stays empty,
                    // which leads to the 'false' answer below.
                    if (!string.IsNullOrWhiteSpace(defaultPrinterSID))
                    {
                        defaultPrinterList = winOsUtils.FindNodes("PrintItem", String.Format("SID={0}", defaultPrinterSID));
                    }

                    if (defaultPrinterList.Count > 0)
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(defaultPrinterList[0], "Name", "");
                        ksAnswer.KsAnswerDescription = "默认打印机名称";
                    }
                    else
                    {
                        // No default printer, or a SID that matches no printer, gives 'false'
                        // rather than an error.
                        ksAnswer.KsAnswerTxt = "false";
                        ksAnswer.KsAnswerDescription = "未设置默认打印机";
                    }
                }
                else
                {
                    // The remaining printer keys select the printer whose Name equals Define1.
                    releasedNodes = winOsUtils.FindNodes("PrintItem", String.Format("Name={0}", Define1));

                    if (winOsEnu == WinOsEnum.PrinterIsExist)
                    {
                        // Existence answers 'false' or 'true' without needing the element.
                        ksAnswer.KsAnswerTxt = releasedNodes.Count == 0 ? "false" : "true";
                        ksAnswer.KsAnswerDescription = "打印机是否存在";
                    }
                    else
                    {
                        // For model and sharing keys a missing printer is an error, whereas the
                        // existence key above answers 'false'.
                        if (releasedNodes.Count == 0)
                        {
                            ksAnswer.ErrInfo = "未添加-打印机";
                            return ksAnswer;
                        }

                        if (winOsEnu == WinOsEnum.PrinterModel)
                        {
                            ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Model", "");
                            ksAnswer.KsAnswerDescription = string.Format("打印机‘{0}’型号", Define1);
                        }
                        else if (winOsEnu == WinOsEnum.PrinterIsShare)
                        {
                            string IsShare = winOsUtils.GetAttributeVal(releasedNodes[0], "IsShare", "");
                            // Normalised to lowercase: 'true' in any case counts as shared, and
                            // every other value counts as not shared.
                            ksAnswer.KsAnswerTxt = IsShare.Equals("true", StringComparison.OrdinalIgnoreCase) ? "true" : "false";
                            ksAnswer.KsAnswerDescription = string.Format("打印机‘{0}’是否设置共享", Define1); ;
                        }
                        else if (winOsEnu == WinOsEnum.PrinterShareInfo)
                        {
                            ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShareInfo", "");
                            ksAnswer.KsAnswerDescription = string.Format("打印机‘{0}’共享信息", Define1); ;
                        }
                    }
                }
            }
            else if (winOsEnu == WinOsEnum.LockTaskBar || winOsEnu == WinOsEnum.AutoHideTaskBar
                || winOsEnu == WinOsEnum.UseSmallIcon || winOsEnu == WinOsEnum.TaskBarPosInScreenIndex
                || winOsEnu == WinOsEnum.TaskBarBtnIndex || winOsEnu == WinOsEnum.UseAeroPeekDesktop)
            {
                // All taskbar property keys read the first TaskBarProp element.
                releasedNodes = winOsUtils.FindNodes("TaskBarProp", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置任务栏属性";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.LockTaskBar)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "LockTaskBar", "");
                    ksAnswer.KsAnswerDescription =  "锁定任务栏";
                }
                else if (winOsEnu == WinOsEnum.AutoHideTaskBar)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "AutoHideTaskBar", "");
                    ksAnswer.KsAnswerDescription = "自动隐藏任务栏";
                }
                else if (winOsEnu == WinOsEnum.UseSmallIcon)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "UseSmallIcon", "");
                    ksAnswer.KsAnswerDescription ="任务栏-使用小图标";
                }
                else if (winOsEnu == WinOsEnum.TaskBarPosInScreenIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "TaskBarPosInScreenIndex", "");
                    ksAnswer.KsAnswerDescription = "屏幕上任务栏位置";
                }
                else if (winOsEnu == WinOsEnum.TaskBarBtnIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "TaskBarBtnIndex", "");
                    ksAnswer.KsAnswerDescription = "任务栏按钮";
                }
                else if (winOsEnu == WinOsEnum.UseAeroPeekDesktop)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "UseAeroPeekDesktop", "");
                    ksAnswer.KsAnswerDescription ="任务栏-使用Aero Peek预览桌面";
                }
            }
            else if (winOsEnu == WinOsEnum.WindowsResMngIndex || winOsEnu == WinOsEnum.NetworkIndex
                || winOsEnu == WinOsEnum.VolumnIndex || winOsEnu == WinOsEnum.WindowsTaskMngIndex
                || winOsEnu == WinOsEnum.OperaCenterIndex || winOsEnu == WinOsEnum.ChkShowAllIconNotify )
            {
                // Notification-area behaviours are stored as radio-button codes and translated by
                // GetIconNotifyDesc.
                releasedNodes = winOsUtils.FindNodes("TaskBarCustomProp", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-自定义通知区域图标属性";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.WindowsResMngIndex)
                {
                    ksAnswer.KsAnswerTxt = GetIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "WindowsResMngIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-Windows 资源管理器";
                }
                else if (winOsEnu == WinOsEnum.NetworkIndex)
                {
                    ksAnswer.KsAnswerTxt = GetIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "NetworkIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-网络";
                }
                else if (winOsEnu == WinOsEnum.VolumnIndex)
                {
                    ksAnswer.KsAnswerTxt = GetIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "VolumnIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-音量";
                }
                else if (winOsEnu == WinOsEnum.OperaCenterIndex)
                {
                    ksAnswer.KsAnswerTxt = GetIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "OperaCenterIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-操作中心";
                }
                else if (winOsEnu == WinOsEnum.WindowsTaskMngIndex)
                {
                    ksAnswer.KsAnswerTxt = GetIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "WindowsTaskMngIndex", ""));
                    ksAnswer.KsAnswerDescription ="通知区域和图标-Windows 任务管理器";
                }
                else if (winOsEnu == WinOsEnum.ChkShowAllIconNotify)
                {
                    // The show-all checkbox is the one value in this group returned raw instead of
                    // translated.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkShowAllIconNotify", "");
                    ksAnswer.KsAnswerDescription = "通知区域和图标-始终在任务栏上显示所有通知和图标";
                }
            }
            else if (winOsEnu == WinOsEnum.ClockIndex || winOsEnu == WinOsEnum.SysVolumnIndex
                || winOsEnu == WinOsEnum.SysNetworkIndex || winOsEnu == WinOsEnum.SysPowerIndex
                || winOsEnu == WinOsEnum.SysOperCenterIndex)
            {
                // System icons only have on and off, translated by GetSysIconNotifyDesc. Several
                // attribute names repeat those of TaskBarCustomProp but are read from the
                // TaskBarSysIcon element.
                releasedNodes = winOsUtils.FindNodes("TaskBarSysIcon", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-通知区域图标-系统图标属性";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.ClockIndex)
                {
                    ksAnswer.KsAnswerTxt = GetSysIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "ClockIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-时钟（系统图标）";
                }
                else if (winOsEnu == WinOsEnum.SysVolumnIndex)
                {
                    ksAnswer.KsAnswerTxt = GetSysIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "VolumnIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-音量（系统图标）";
                }
                else if (winOsEnu == WinOsEnum.SysNetworkIndex)
                {
                    ksAnswer.KsAnswerTxt = GetSysIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "NetworkIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-网络（系统图标）";
                }
                else if (winOsEnu == WinOsEnum.SysPowerIndex)
                {
                    ksAnswer.KsAnswerTxt = GetSysIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "PowerIndex", ""));
                    ksAnswer.KsAnswerDescription ="通知区域和图标-电源（系统图标）";
                }
                else if (winOsEnu == WinOsEnum.SysOperCenterIndex)
                {
                    ksAnswer.KsAnswerTxt = GetSysIconNotifyDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "OperCenterIndex", ""));
                    ksAnswer.KsAnswerDescription = "通知区域和图标-操作中心（系统图标）";
                }
            }
            else if (winOsEnu == WinOsEnum.PowerBtnOperationIndex || winOsEnu == WinOsEnum.PrivacyStoreProg
                || winOsEnu == WinOsEnum.PrivacyStorePjt)
            {
                // Power-button action and the two privacy options share the first StartMenuProp
                // element.
                releasedNodes = winOsUtils.FindNodes("StartMenuProp", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo =  "未设置开始菜单属性";
                    return ksAnswer;
                }
                if (winOsEnu == WinOsEnum.PowerBtnOperationIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PowerBtnOperationIndex", "");
                    ksAnswer.KsAnswerDescription ="开始菜单-电源按钮操作";
                }
                else if (winOsEnu == WinOsEnum.PrivacyStoreProg)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PrivacyStoreProg", "");
                    ksAnswer.KsAnswerDescription ="开始菜单-存储并显示最近在[开始]菜单中打开的程序";
                }
                else if (winOsEnu == WinOsEnum.PrivacyStorePjt)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "PrivacyStorePjt", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-存储并显示最近在[开始]菜单和任务栏中打开的项目";
                }
            }
            else if (winOsEnu == WinOsEnum.StartMenuShortCut)
            {
                // Answers 'true' when any DsmscItem has ItemText equal to Define1, and 'false'
                // otherwise, never an error.
                releasedNodes = winOsUtils.FindNodes("DsmscItem", String.Format("ItemText={0}", Define1));
                ksAnswer.KsAnswerTxt = releasedNodes.Count > 0 ? "true" : "false";
                ksAnswer.KsAnswerDescription = string.Format("是否创建名为‘{0}’的开始菜单快捷方式",Define1) ;
            }
            else if (winOsEnu == WinOsEnum.StartMenuShortCutItem)
            {
                // Lists every custom start menu shortcut text in document order, comma-separated;
                // with none the answer is an empty string.
                releasedNodes = winOsUtils.FindNodes("DsmscItem", "");
                ksAnswer.KsAnswerTxt = "";
                foreach (XElement releasedNode in releasedNodes)
                {
                    ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNode, "ItemText", "") + ",";
                }
                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(',');
                ksAnswer.KsAnswerDescription = "自定义创建开始菜单快捷方式名称";
            }

            else if (winOsEnu == WinOsEnum.ProgramNum || winOsEnu == WinOsEnum.ItemNum ||
                     winOsEnu == WinOsEnum.ChkSortMenuByName
                     || winOsEnu == WinOsEnum.StartMenuChkHelp || winOsEnu == WinOsEnum.StartMenuChkFamilyGroup
                  || winOsEnu == WinOsEnum.ChkConnectTo || winOsEnu == WinOsEnum.ChkDefaultProgram ||
                     winOsEnu == WinOsEnum.ChkEnableContextMenuAndDragDrop
                     || winOsEnu == WinOsEnum.ChkDeviceAndPrinter || winOsEnu == WinOsEnum.ChkUseLargeIcon ||
                     winOsEnu == WinOsEnum.ChkMousePauseOpenSubMenu
                     || winOsEnu == WinOsEnum.ChkFavoritesMenu || winOsEnu == WinOsEnum.ChkSearchProgramAndControlPanel ||
                     winOsEnu == WinOsEnum.ChkHighlightNewProgram
                     || winOsEnu == WinOsEnum.ChkNetwork || winOsEnu == WinOsEnum.ChkRunCommand ||
                     winOsEnu == WinOsEnum.ChkRecentUseItem
                     || winOsEnu == WinOsEnum.PersonalFolder || winOsEnu == WinOsEnum.StartMenuCompute ||
                     winOsEnu == WinOsEnum.StartMenuControlPanel || winOsEnu == WinOsEnum.RecTv || winOsEnu == WinOsEnum.Video
                     || winOsEnu == WinOsEnum.SearchOtherFileAndLib || winOsEnu == WinOsEnum.Picture || winOsEnu == WinOsEnum.Doc
                     || winOsEnu == WinOsEnum.SysMngTool || winOsEnu == WinOsEnum.Download || winOsEnu == WinOsEnum.Music
                     || winOsEnu == WinOsEnum.Game)
            {
                // All start menu customisation keys read one StartMenuCustomProp element, so one
                // missing-element check covers them all.
                releasedNodes = winOsUtils.FindNodes("StartMenuCustomProp", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置开始菜单-自定义属性";
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.ProgramNum)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ProgramNum", "");
                    ksAnswer.KsAnswerDescription = "最近打开过的程序的数目";
                }
                else if (winOsEnu == WinOsEnum.ItemNum)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ItemNum", "");
                    ksAnswer.KsAnswerDescription ="在跳转列表中的最近使用的项目数";
                }
                else if (winOsEnu == WinOsEnum.ChkSortMenuByName)
                {
                    // Attribute names here carry a numeric suffix and are used exactly as stored;
                    // checkbox values are returned raw.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkSortMenuByName1", "");
                    ksAnswer.KsAnswerDescription = "按名称排序“所有程序”菜单";
                }
                else if (winOsEnu == WinOsEnum.StartMenuChkHelp)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkHelp2", "");
                    ksAnswer.KsAnswerDescription ="开始菜单-帮助";
                }
                else if (winOsEnu == WinOsEnum.StartMenuChkFamilyGroup)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkFamilyGroup5", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-家庭组";
                }
                else if (winOsEnu == WinOsEnum.ChkConnectTo)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkConnectTo7", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-连接到";
                }
                else if (winOsEnu == WinOsEnum.ChkDefaultProgram)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkDefaultProgram9", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-默认程序";
                }
                else if (winOsEnu == WinOsEnum.ChkEnableContextMenuAndDragDrop)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkEnableContextMenuAndDragDrop10", "");
                    ksAnswer.KsAnswerDescription ="启用上下文菜单和拖放";
                }
                else if (winOsEnu == WinOsEnum.ChkDeviceAndPrinter)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkDeviceAndPrinter11", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-设备和打印机";
                }
                else if (winOsEnu == WinOsEnum.ChkUseLargeIcon)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkUseLargeIcon12", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-使用大图标";
                }
                else if (winOsEnu == WinOsEnum.ChkMousePauseOpenSubMenu)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkMousePauseOpenSubMenu13", "");
                    ksAnswer.KsAnswerDescription ="使用鼠标指针在菜单上暂停时打开子菜单";
                }
                else if (winOsEnu == WinOsEnum.ChkFavoritesMenu)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkFavoritesMenu15", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-收藏夹菜单";
                }
                else if (winOsEnu == WinOsEnum.ChkSearchProgramAndControlPanel)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkSearchProgramAndControlPanel16", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-收索程序和控制面板";
                }
                else if (winOsEnu == WinOsEnum.ChkHighlightNewProgram)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkHighlightNewProgram18", "");
                    ksAnswer.KsAnswerDescription =  "突出显示新安装的程序";
                }
                else if (winOsEnu == WinOsEnum.ChkNetwork)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkNetwork20", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-网络";
                }
                else if (winOsEnu == WinOsEnum.ChkRunCommand)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkRunCommand26", "");
                    ksAnswer.KsAnswerDescription = "开始菜单-运行命令";
                }
                else if (winOsEnu == WinOsEnum.ChkRecentUseItem)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkRecentUseItem27", "");
                    ksAnswer.KsAnswerDescription = "最近使用的项目";
                }
                else if (winOsEnu == WinOsEnum.PersonalFolder)
                {
                    // Three-way items (menu, link or hidden) are translated by
                    // GetStartMenuGroupDesc.
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "PersonalFolder3", ""));
                    ksAnswer.KsAnswerDescription = "开始菜单-个人文件夹";
                }
                else if (winOsEnu == WinOsEnum.StartMenuCompute)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "Compute4", ""));
                    ksAnswer.KsAnswerDescription ="开始菜单-计算机";
                }
                else if (winOsEnu == WinOsEnum.StartMenuControlPanel)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "ControlPanel6", ""));
                    ksAnswer.KsAnswerDescription ="开始菜单-控制面板";
                }
                else if (winOsEnu == WinOsEnum.RecTv)
                {
                    string rdbVal = winOsUtils.GetAttributeVal(releasedNodes[0], "RecTv8", "");
                    // Same three-way wording as GetStartMenuGroupDesc, written inline.
                    ksAnswer.KsAnswerTxt = rdbVal == "1" ? "显示为菜单" : rdbVal == "2" ? "显示为链接" : "不显示此项目";
                    ksAnswer.KsAnswerDescription = "开始菜单-录制的电视";
                }
                else if (winOsEnu == WinOsEnum.Video)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "Video14", ""));
                    ksAnswer.KsAnswerDescription ="开始菜单-视频";
                }
                else if (winOsEnu == WinOsEnum.SearchOtherFileAndLib)
                {
                    string rdbVal = winOsUtils.GetAttributeVal(releasedNodes[0], "SearchOtherFileAndLib17", "");
                    // The search option has its own wording: 1 means public folders are not
                    // searched, 2 means they are, and anything else means no search.
                    ksAnswer.KsAnswerTxt = rdbVal == "1" ? "不搜索公用文件夹" : rdbVal == "2" ? "搜索公用文件夹" : "不搜索";
                    ksAnswer.KsAnswerDescription ="开始菜单-搜索其他文件和库";
                }
                else if (winOsEnu == WinOsEnum.Picture)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "Picture19", ""));
                    ksAnswer.KsAnswerDescription = "开始菜单-图片";
                }
                else if (winOsEnu == WinOsEnum.Doc)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "Doc21", ""));
                    ksAnswer.KsAnswerDescription ="开始菜单-文档";
                }
                else if (winOsEnu == WinOsEnum.SysMngTool)
                {
                    string rdbVal = winOsUtils.GetAttributeVal(releasedNodes[0], "SysMngTool22", "");
                    // System tools: 1 shows them in both menus, 2 only in All Programs, and
                    // anything else hides them.
                    ksAnswer.KsAnswerTxt = rdbVal == "1" ? "在“所有”程序菜单和【开始】菜单上显示" : rdbVal == "2" ?"在“所有”程序菜单上显示" : "不显示此项目";
                    ksAnswer.KsAnswerDescription="开始菜单-系统管理工具";
                }
                else if (winOsEnu == WinOsEnum.Download)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "Download23", ""));
                    ksAnswer.KsAnswerDescription ="开始菜单-下载";
                }
                else if (winOsEnu == WinOsEnum.Music)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "Music24", ""));
                    ksAnswer.KsAnswerDescription ="开始菜单-音乐";
                }
                else if (winOsEnu == WinOsEnum.Game)
                {
                    ksAnswer.KsAnswerTxt = GetStartMenuGroupDesc(winOsUtils.GetAttributeVal(releasedNodes[0], "Game25", ""));
                    ksAnswer.KsAnswerDescription ="开始菜单-游戏";
                }
            }

            else if (winOsEnu == WinOsEnum.IsShowDelDialog)
            {
                // The delete-confirmation flag is global, on RecycleBinMng. A missing element sets
                // ErrInfo here without an early return, but nothing else runs before the final
                // return.
                releasedNodes = winOsUtils.FindNodes("RecycleBinMng", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置回收站属性";
                }
                else
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "IsShowDelDialog", "");
                    ksAnswer.KsAnswerDescription = "是否显示删除确认对话框";
                }
            }
            else if (winOsEnu == WinOsEnum.IsMoveRecycleBin || winOsEnu == WinOsEnum.MaxCapacity) //当删除时：不将文件移动的回收站，而是直接彻底删除(R) 当删除时：将文件移动的回收站，否则直接彻底删除(V) 回收站最大值
            {
                // Recycle bin behaviour and capacity are kept per drive, selected by Name equal to
                // Define1.
                releasedNodes = winOsUtils.FindNodes("RecycleBin", String.Format("Name={0}" ,Define1));
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = string.Format("未设置{0}的回收站属性", Define1);
                    return ksAnswer;
                }

                if (winOsEnu == WinOsEnum.IsMoveRecycleBin)
                {
                    // The Type attribute holds the choice between moving to the bin and deleting
                    // outright.
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Type", "");
                    ksAnswer.KsAnswerDescription =string.Format("{0}删除的文件是否移动回收站",Define1);
                }
                else if (winOsEnu == WinOsEnum.MaxCapacity)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "MaxCapacity", "");
                    ksAnswer.KsAnswerDescription =string.Format("回收站{0}回收最大值",Define1);
                }
            }
            else if (winOsEnu == WinOsEnum.IsEmptyRecBin || winOsEnu == WinOsEnum.RecycleResource)
            {
                // Each RecResource element is one item in the recycle bin.
                releasedNodes = winOsUtils.FindNodes("RecResource", "");
                if (winOsEnu == WinOsEnum.IsEmptyRecBin)
                {
                    // The bin counts as emptied only when no RecResource element remains.
                    ksAnswer.KsAnswerTxt = releasedNodes.Count == 0 ? "true" : "false";
                    ksAnswer.KsAnswerDescription = string.Format("清空回收站", Define1);
                }
                else if (winOsEnu == WinOsEnum.RecycleResource)
                {
                    ksAnswer.KsAnswerTxt = "";
                    // Each item contributes its Name, a comma, its Type and a '|' to the answer.
                    foreach (XElement releasedNode in releasedNodes)
                    {
                        ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNode, "Name", "") + ",";
                        ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNode, "Type", "") + "|";
                    }
                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim('|');
                    ksAnswer.KsAnswerDescription = "回收站文件资源";
                }
            }
            else if (winOsEnu == WinOsEnum.DesktopShortCutIsExist || winOsEnu == WinOsEnum.DesktopShortCut
                || winOsEnu == WinOsEnum.DesktopShortCutPathByName || winOsEnu == WinOsEnum.DesktopShortCutPathIsExist)
            {
                // The desktop shortcut keys share one description format, filled with Define1 at
                // the end; a format without a placeholder simply ignores it.
                releasedNodes = new List<XElement>();

                string descFormat = "";
                if (winOsEnu == WinOsEnum.DesktopShortCutIsExist)
                {
                    // Matches by ItemText, the shortcut's displayed name, and answers existence
                    // without an error.
                    releasedNodes = winOsUtils.FindNodes("DtUserItem", String.Format("ItemText={0}", Define1));
                    ksAnswer.KsAnswerTxt = releasedNodes.Count == 0 ? "false" : "true";
                    descFormat = "是否存在桌面快捷方式‘{0}’";
                }
                else if (winOsEnu == WinOsEnum.DesktopShortCut)
                {
                    ksAnswer.KsAnswerTxt = "";
                    releasedNodes = winOsUtils.FindNodes("DtUserItem", "");
                    foreach (XElement releasedNode in releasedNodes)
                    {
                        ksAnswer.KsAnswerTxt += winOsUtils.GetAttributeVal(releasedNode, "ItemText", "") + ",";
                    }
                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(',');
                    descFormat = "桌面快捷方式";
                }
                else if (winOsEnu == WinOsEnum.DesktopShortCutPathByName)
                {
                    releasedNodes = winOsUtils.FindNodes("DtUserItem", String.Format("ItemText={0}", Define1));
                    if (releasedNodes.Count == 0)
                    {
                        // A missing shortcut sets ErrInfo, yet the description is still filled in
                        // below.
                        ksAnswer.ErrInfo ="未创建-桌面快捷方式";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Path", "");
                    }
                    descFormat = "桌面快捷方式‘{0}’所在位置";
                }
                else if (winOsEnu == WinOsEnum.DesktopShortCutPathIsExist)
                {
                    // Matches by Path, using the $C$-marked value form that FindNodes handles.
                    releasedNodes = winOsUtils.FindNodes("DtUserItem", String.Format("Path=$C${0}", Define1));
                    ksAnswer.KsAnswerTxt = releasedNodes.Count == 0 ? "false" : "true";
                    descFormat = "位置为‘{0}’的桌面快捷方式是否存在";
                }
                // Runs for all four shortcut keys, so each one gets a description whatever its
                // outcome.
                ksAnswer.KsAnswerDescription = string.Format(descFormat, Define1);
            }

            else if (winOsEnu == WinOsEnum.DefaultInputLang) //默认输入语言
            {
                // Returns the DefaultIndex attribute of the first TextServiceInputLangGeneral
                // element.
                releasedNodes = winOsUtils.FindNodes("TextServiceInputLangGeneral", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-文本服务和输入语言-常规";
                    return ksAnswer;
                }
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "DefaultIndex", "");
                ksAnswer.KsAnswerDescription = "文本服务和输入语言-常规-默认输入语言";
            }
           
            else if (winOsEnu == WinOsEnum.InputLangPath) //添加输入法-语言
            {
                // Whether an input method was added is answered as 'true' or 'false' in
                // KsAnswerTxt, with a description either way.
                releasedNodes = winOsUtils.FindNodes("InstalledInputLang", String.Format("InputLangPath={0}", Define1));
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.KsAnswerTxt = "false";
                    ksAnswer.KsAnswerDescription = string.Format("未添加输入法‘{0}’" ,Define1);
                }
                else
                {
                    ksAnswer.KsAnswerTxt = "true";
                    ksAnswer.KsAnswerDescription = string.Format("添加输入法‘{0}’", Define1);
                }
            }
            else if (winOsEnu == WinOsEnum.InputLangSort)
            {
                // Reads every installed input method, whatever Define1 contains.
                releasedNodes = winOsUtils.FindNodes("InstalledInputLang", "");
                
                // Define1 lists the expected input methods separated by '|'; empty entries are
                // dropped.
                string[] inputLangSort = Define1.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                List<string> checkedLangSort = new List<string>();

                // Walks the installed entries in document order and records, once, the first
                // Define1 entry contained in each path. For Define1 'A|B' with installed paths
                // 'xB' then 'xA', the answer is 'B|A', so the result follows the installed order.
                foreach (XElement releasedNode in releasedNodes)
                {
                    string inputLang = winOsUtils.GetAttributeVal(releasedNode,"InputLangPath","");

                    foreach (string vInputLang in inputLangSort)
                    {
                        if (inputLang.Contains(vInputLang))
                        {
                            if (!checkedLangSort.Contains(vInputLang))
                            {
                                checkedLangSort.Add(vInputLang);
                            }
                            // The break stops at the first Define1 entry found in a path, so a
                            // path containing two entries counts only toward the earlier one in
                            // Define1.
                            break;
                        }
                    }
                }
                // Entries never found are left out, so a missing input method shortens the answer
                // instead of leaving a gap.
                ksAnswer.KsAnswerTxt = string.Join("|", checkedLangSort);
                ksAnswer.KsAnswerDescription = string.Format("输入法‘{0}’的顺序",Define1);
            }
            else if (winOsEnu == WinOsEnum.InputLangSeq) //输入法显示位置
            {
                // The position lookup uses the $C$-marked path form, and Seq holds the display
                // position.
                releasedNodes = winOsUtils.FindNodes("InstalledInputLang", String.Format("InputLangPath=$C${0}", Define1));
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo =string.Format("未添加输入法‘{0}’" ,Define1);
                }
                else
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "Seq", "");
                    ksAnswer.KsAnswerDescription = string.Format("输入法‘{0}’显示位置",Define1);
                }
            }

            else if (winOsEnu == WinOsEnum.LangBarType || winOsEnu == WinOsEnum.ShowTransparentTaskBar
              || winOsEnu == WinOsEnum.ShowOtherLangIcon
              || winOsEnu == WinOsEnum.ShowTextLbl) //语言栏
            {
            // Language bar settings all read the first TextServiceInputLangBar element.
            releasedNodes = winOsUtils.FindNodes("TextServiceInputLangBar", "");
                if (releasedNodes.Count == 0)
                {
                  ksAnswer.ErrInfo ="未设置-文本服务和输入语言-语言栏";
                 return ksAnswer;
                }
               if (winOsEnu == WinOsEnum.LangBarType)
                {
                  ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "LangBarType", "");
                  ksAnswer.KsAnswerDescription = "文本服务和输入语言-语言栏";
                }
               else if (winOsEnu == WinOsEnum.ShowTransparentTaskBar)
                {
                  ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShowTransparentTaskBar", "");
                  ksAnswer.KsAnswerDescription ="非活动时，以透明状态显示语言栏";
                }
               else if (winOsEnu == WinOsEnum.ShowOtherLangIcon)
                {
                  ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShowOtherLangIcon", "");
                  ksAnswer.KsAnswerDescription ="在任务栏中显示其它语言栏图标";
                }
               else if (winOsEnu == WinOsEnum.ShowTextLbl)
                {
                  ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ShowTextLbl", "");
                  ksAnswer.KsAnswerDescription ="在语言栏上显示文本标签";
                }
            }
            else if (winOsEnu == WinOsEnum.CloseCapsLockType) //高级键设置
            {
                // Returns the CloseCapsLockType attribute of the first TextServiceInputLangAdvKey
                // element.
                releasedNodes = winOsUtils.FindNodes("TextServiceInputLangAdvKey", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-文本服务和输入语言-高级键设置";
                    return ksAnswer;
                }
                ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "CloseCapsLockType", "");
                ksAnswer.KsAnswerDescription ="要关闭 Caps Lock";
            }
            else if (winOsEnu == WinOsEnum.ImportantUpdateIndex || winOsEnu == WinOsEnum.UpdateOfTime
              || winOsEnu == WinOsEnum.ChkRecommdUpdate
              || winOsEnu == WinOsEnum.ChkWhoUpdate) //Windows安装更新的方法
            {
                // Windows Update settings all read the first WindowsUpdateStyle element.
                releasedNodes = winOsUtils.FindNodes("WindowsUpdateStyle", "");
                if (releasedNodes.Count == 0)
                {
                    ksAnswer.ErrInfo = "未设置-Windows安装更新的方法";
                    return ksAnswer;
                }
                if (winOsEnu == WinOsEnum.ImportantUpdateIndex)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ImportantUpdateIndex", "");
                    ksAnswer.KsAnswerDescription = "重要更新";
                }
                else if (winOsEnu == WinOsEnum.UpdateOfTime)
                {
                    var weekDesc = winOsUtils.GetAttributeVal(releasedNodes[0], "UpdateOfWeekIndex", "");
                    // UpdateOfWeekIndex 0 means every day, and 1 to 7 map Sunday through Saturday;
                    // any other value is left as the raw code.
                    switch (weekDesc)
                    {
                        case "0":weekDesc = "天";break;
                        case "1": weekDesc = "星期日"; break;
                        case "2": weekDesc = "星期一"; break;
                        case "3": weekDesc = "星期二"; break;
                        case "4": weekDesc = "星期三"; break;
                        case "5": weekDesc = "星期四"; break;
                        case "6": weekDesc = "星期五"; break;
                        case "7": weekDesc = "星期六"; break;
                    }

                    var timeDesc = winOsUtils.GetAttributeVal(releasedNodes[0], "UpdateOfTimeIndex", "");

                    // The hour index is inserted as stored, so weekday 2 with time 15 gives '每星期一
                    // 15:00', and weekday 0 with time 3 gives '每天 3:00'.
                    ksAnswer.KsAnswerTxt = string.Format( "每{0} {1}:00" , weekDesc,timeDesc );
                    ksAnswer.KsAnswerDescription = "更新时间";
                }
                else if (winOsEnu == WinOsEnum.ChkRecommdUpdate)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkRecommdUpdate", "");
                    ksAnswer.KsAnswerDescription = "推荐更新-以接收重要更新的相同方式为我提供推荐的更新";
                }
                else if (winOsEnu == WinOsEnum.ChkWhoUpdate)
                {
                    ksAnswer.KsAnswerTxt = winOsUtils.GetAttributeVal(releasedNodes[0], "ChkWhoUpdate", "");
                    ksAnswer.KsAnswerDescription ="谁可以安装更新-允许所有用户在此计算机上安装更新";
                }
            }
            
            // Reached by every branch that did not return early, and by valid keys that match no
            // branch, in which case the answer stays empty.
            return ksAnswer;
        }

        /// <summary>
        /// Translates a three-way radio code: 1 shows the item as a menu, 2 as a link, and anything
        /// else hides it.
        /// </summary>
        private string GetStartMenuGroupDesc(string rdbVal) {
            return rdbVal == "1" ? "显示为菜单" : rdbVal == "2" ? "显示为链接" : "不显示此项目";
        }
        /// <summary>
        /// Notification behaviour: 1 hides both icon and notifications, 2 shows only notifications,
        /// and anything else shows both.
        /// </summary>
        private string GetIconNotifyDesc(string rdbVal) {
            return rdbVal == "1" ? "隐藏图标和通知" : rdbVal == "2" ? "仅显示通知" : "显示图标和通知";
        }
        /// <summary>
        /// Only '1' means off; every other value reads as on.
        /// </summary>
        private string GetSysIconNotifyDesc(string rdbVal){
            return rdbVal == "1" ? "关闭":"打开";
        }

        /// <summary>
        /// Removes every occurrence of each token in turn, so an earlier removal can change what a
        /// later token finds. The theme grouping reads an empty result as meaning the tokens
        /// covered the whole input.
        /// </summary>
        private string MultipleReplace(string str, string[] reStr)
        {
            foreach (string re in reStr)
            {
                str = str.Replace(re, "");
            }

            return str;
        }
    }
}
