/*
 * Marks one candidate's Office answer files: for every score-point group it finds the expected
 * file under the answer folder, opens it through Word, Excel or PowerPoint automation or as an
 * Open XML package, and runs each score-point definition against the opened object to add up
 * points. Missing, zero-length, oversized or unopenable files are flagged in the detail XML and
 * marking moves on to the next group; only unclassified open failures abort the run. Application
 * and package handles are kept in instance fields so that CloseApp, called after every group, can
 * quit the applications and close the packages. Files whose open failure was traced to a renamed
 * extension are remembered and skipped by later groups.
 */
namespace TALVEVEX.DorsaLin.MsOffice.QuestItem
{
    using SYNETOR.QB.FileOperationItem.Mark;
    using SYNETOR.QB.FileOperationItem.Mark.Interface.AnswerState;
    using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
    using TALVEVEX.DorsaLin;
    using TALVEVEX.DorsaLin.CommonUtils;
    using TALVEVEX.DorsaLin.Log;
    using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
    using TALVEVEX.DorsaLin.Welsavio12Quest;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Xml.Linq;
    using System.Xml.XPath;

    /// <summary>
    /// Instance fields hold the running Office applications, the open Open XML packages and the
    /// skip list; the skip list is never cleared, so it carries over between Mark calls on the same
    /// instance.
    /// </summary>
    public class QuestOfOffice : TALVEVEX.DorsaLin.Welsavio12Quest.Quest
    {
        private const int MaxTryCount = 3;

        /// <summary>
        /// Closes the per-group answer object without saving, and only for COM-opened files
        /// (parseType 1); Open XML packages opened for parseType other than 1 are held in fields
        /// and closed by CloseApp instead. officeType 1, 2 and 3 correspond to Word, Excel and
        /// PowerPoint, matching the casts below.
        /// </summary>
        private void CloseKsAnswerObject(object objParse, int officeType, int parseType)
        {
            if (officeType == (int)MsOfficeType.Word)
            {
                if (parseType == (int)XmlWordParseType.Com)
                {
                    object optional = Type.Missing;
                    object objSaveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                    if ((objParse as Microsoft.Office.Interop.Word._Document) != null)
                    {
                        (objParse as Microsoft.Office.Interop.Word._Document).Close(ref objSaveChanges, ref optional, ref optional);
                        objParse = null;
                    }
                }
            }
            else if (officeType == (int)MsOfficeType.Excel)
            {
                if (parseType == (int)XmlWordParseType.Com)
                {
                    object missing = Type.Missing;
                    if ((objParse as Microsoft.Office.Interop.Excel._Workbook) != null)
                    {
                        (objParse as Microsoft.Office.Interop.Excel._Workbook).Close(false, missing, missing);
                        objParse = null;
                    }
                }
            }
            else if (((officeType == (int)MsOfficeType.Ppt) && (parseType == (int)XmlWordParseType.Com)) && ((objParse as Microsoft.Office.Interop.PowerPoint._Presentation) != null))
            {
                (objParse as Microsoft.Office.Interop.PowerPoint._Presentation).Close();
                objParse = null;
            }
        }

        /// <summary>
        /// Quits every Office application started for the current group and closes the Open XML
        /// packages; any failure is logged and swallowed so that the finally block in Mark can
        /// always run it.
        /// </summary>
        private void CloseApp()
        {
            try
            {
                if (this.objAppWord != null)
                {
                    try
                    {
                        object optional = Type.Missing;
                        object objSaveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                        this.objAppWord.Quit(ref objSaveChanges, ref optional, ref optional);
                        this.objAppWord = null;
                    }
                    finally
                    {
                        // When the kill-process setting is "1", every WINWORD process is killed
                        // after Quit, even if Quit threw, which also ends Word instances that this
                        // code did not start.
                        if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                        {
                            SysUtils.KillProcess("WINWORD");
                        }
                    }
                }
                if (this.objAppExcel != null)
                {
                    try
                    {
                        this.objAppExcel.Quit();
                        this.objAppExcel = null;
                    }
                    finally
                    {
                        if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                        {
                            SysUtils.KillProcess("EXCEL");
                        }
                    }
                }
                if (this.objAppPpt != null)
                {
                    try
                    {
                        this.objAppPpt.Quit();
                        this.objAppPpt = null;
                    }
                    finally
                    {
                        if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                        {
                            SysUtils.KillProcess("POWERPNT");
                        }
                    }
                }
                // These are the read-only packages opened on the XML path; closing them releases
                // the file handle before the next group opens the same or another file.
                if (this.wordDocument != null)
                {
                    this.wordDocument.Close();
                }
                if (this.excelDocument != null)
                {
                    this.excelDocument.Close();
                }
            }
            catch (Exception exception)
            {
                this.log.Error("退出失败=========" + exception.Message, new object[0]);
            }
        }

        /// <summary>
        /// Returns the object that score points receive: a Word Document, Excel Workbook or
        /// PowerPoint Presentation for parseType 1, a MainDocumentPart or SpreadsheetDocument for
        /// the XML path, or the plain path string when no opener applies.
        /// </summary>
        private object GetOperObjectByType(string fileFullName, int officeType, int parseType, string passWord)
        {
            int attempt;
            if (officeType == (int)MsOfficeType.Word)
            {
                if (parseType == (int)XmlWordParseType.Com)
                {
                    return this.GetWordComObject(fileFullName);
                }
                // The condition runs the body with attempt = 1, 2, 3. A "used by another process"
                // IOException on the first two tries optionally kills Word and waits 500 ms before
                // retrying; on the third it is rethrown. Other IOExceptions are rethrown at once.
                for (attempt = 0; attempt++ < 3; )
                {
                    try
                    {
                        return this.GetWordXmlObject(fileFullName);
                    }
                    catch (IOException exception)
                    {
                        if (this.IsExistsExceptionMsg(exception.Message, this.ArrUsedByProcessException))
                        {
                            if (attempt == 3)
                            {
                                throw exception;
                            }
                            if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                            {
                                SysUtils.KillProcess("WINWORD");
                            }
                            Thread.Sleep(500);
                        }
                        else
                        {
                            throw exception;
                        }
                    }
                }
                // Reached only when all three tries ended in an IOException that was not rethrown;
                // the score points then get the path string instead of a document part.
                return fileFullName;
            }
            if (officeType == (int)MsOfficeType.Excel)
            {
                if (parseType == (int)XmlWordParseType.Com)
                {
                    return this.GetExcelComObject(fileFullName, passWord);
                }
                // Same three-try scheme as the Word branch, with EXCEL as the process that may be
                // killed between tries.
                for (attempt = 0; attempt++ < 3; )
                {
                    try
                    {
                        this.excelDocument = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(fileFullName, false);
                        return this.excelDocument;
                    }
                    catch (IOException exception2)
                    {
                        if (this.IsExistsExceptionMsg(exception2.Message, this.ArrUsedByProcessException))
                        {
                            if (attempt == 3)
                            {
                                throw exception2;
                            }
                            if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                            {
                                SysUtils.KillProcess("EXCEL");
                            }
                            Thread.Sleep(500);
                        }
                        else
                        {
                            throw exception2;
                        }
                    }
                }
                return fileFullName;
            }
            // PowerPoint files have no XML branch here, so a non-COM PowerPoint group also falls
            // through to returning the path string.
            if ((officeType == (int)MsOfficeType.Ppt) && (parseType == (int)XmlWordParseType.Com))
            {
                return this.GetPptComObject(fileFullName);
            }
            return fileFullName;
        }

        /// <summary>
        /// Opens the document read-only and keeps the package in wordDocument so CloseApp can close
        /// it. If opening fails with an "Invalid Hyperlink" message, the file is copied to the temp
        /// folder under the same name, the broken URIs in the copy are rewritten with UriFixer, and
        /// the copy is opened instead; the candidate's original file is never modified. Any other
        /// exception is rethrown.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.MainDocumentPart GetWordXmlObject(string fileFullName)
        {
            try
            {
                this.wordDocument = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(fileFullName, false);
            }
            catch (Exception exception)
            {
                if (!exception.Message.Contains("Invalid Hyperlink"))
                {
                    throw exception;
                }
                string path = this.CopyFile(fileFullName, fileFullName);
                using (FileStream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    UriFixer.FixInvalidUri(stream, new Func<string, Uri>(brokenUri => UriFixer.FixUri(brokenUri)));
                }
                this.wordDocument = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(path, true);
            }
            return this.wordDocument.MainDocumentPart;
        }

        /// <summary>
        /// Makes one retry: if the first attempt fails with a message listed in ArrComExceptionKey,
        /// Word may be killed and a fresh instance is started; a second failure propagates to the
        /// caller. Other exceptions are rethrown at once.
        /// </summary>
        private object GetWordComObject(string fileFullName)
        {
            try
            {
                return this.InitWordDocmentCom(fileFullName);
            }
            catch (Exception exception)
            {
                if (!this.IsExistsComExceptionMsg(exception.Message))
                {
                    throw exception;
                }
                if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                {
                    SysUtils.KillProcess("WINWORD");
                }
            }
            return this.InitWordDocmentCom(fileFullName);
        }

        /// <summary>
        /// Same single retry as the Word opener, killing EXCEL when enabled; the password is passed
        /// through to Workbooks.Open on both attempts.
        /// </summary>
        private object GetExcelComObject(string fileFullName, string passWord)
        {
            try
            {
                return this.InitExcelWorBookCom(fileFullName, passWord);
            }
            catch (Exception exception)
            {
                if (!this.IsExistsComExceptionMsg(exception.Message))
                {
                    throw exception;
                }
                if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                {
                    SysUtils.KillProcess("EXCEL");
                }
            }
            return this.InitExcelWorBookCom(fileFullName, passWord);
        }

        /// <summary>
        /// Same single retry as the Word opener, killing POWERPNT when enabled.
        /// </summary>
        private object GetPptComObject(string fileFullName)
        {
            try
            {
                return this.InitPptPresCom(fileFullName);
            }
            catch (Exception exception)
            {
                if (!this.IsExistsComExceptionMsg(exception.Message))
                {
                    throw exception;
                }
                if ("1".Equals(ScoringConst.GetMsOfficeKillPro()))
                {
                    SysUtils.KillProcess("POWERPNT");
                }
            }
            return this.InitPptPresCom(fileFullName);
        }

        private bool IsExistsComExceptionMsg(string exMsg)
        {
            return this.IsExistsExceptionMsg(exMsg, this.ArrComExceptionKey);
        }

        /// <summary>
        /// Case-insensitive substring test: returns true as soon as any listed fragment occurs in
        /// the message, so each fragment must be specific enough not to match unrelated errors. An
        /// empty list gives false.
        /// </summary>
        private bool IsExistsExceptionMsg(string exMsg, string[] arrDefineExceptionMsg)
        {
            foreach (string str in arrDefineExceptionMsg)
            {
                if (exMsg.ToLower().Contains(str.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts a new Word instance through its class ID for every call and stores it in
        /// objAppWord, replacing any earlier reference; CloseApp relies on that field to quit it.
        /// </summary>
        private object InitWordDocmentCom(string fileFullName)
        {
            object filename = fileFullName;
            object missing = Missing.Value;
            object objTrue = true;
            object objFalse = false;
            this.objAppWord = (Microsoft.Office.Interop.Word.Application) Activator.CreateInstance(System.Type.GetTypeFromCLSID(new System.Guid("000209FF-0000-0000-C000-000000000046")));
            // The twelfth Documents.Open argument is Visible, passed as false so the document
            // opens without showing a window; all other options keep Word's defaults.
            Microsoft.Office.Interop.Word.Document document = this.objAppWord.Documents.Open(ref filename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref objFalse, ref missing, ref missing, ref missing, ref missing);
            document.Activate();
            return document;
        }

        private object InitExcelWorBookCom(string fileFullName, string passWord)
        {
            // A new Excel instance is started per call and stored in objAppExcel for CloseApp.
            this.objAppExcel = (Microsoft.Office.Interop.Excel.Application) Activator.CreateInstance(System.Type.GetTypeFromCLSID(new System.Guid("00024500-0000-0000-C000-000000000046")));
            object updateLinks = true;
            // By position, the third argument of Workbooks.Open is ReadOnly, so the workbook opens
            // read-only whatever the variable is called; the fifth is the open password from the
            // score group.
            return this.objAppExcel.Workbooks.Open(fileFullName, Type.Missing, updateLinks, Type.Missing, passWord, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        private object InitPptPresCom(string fileFullName)
        {
            this.objAppPpt = (Microsoft.Office.Interop.PowerPoint.Application) Activator.CreateInstance(System.Type.GetTypeFromCLSID(new System.Guid("91493441-5A91-11CF-8700-00AA0060263B")));
            // Arguments are ReadOnly = true, Untitled = false, WithWindow = false, so the
            // presentation opens read-only with no window.
            return this.objAppPpt.Presentations.Open(fileFullName, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
        }

        /// <summary>
        /// Builds the list of files the question expects: each group's file name is trimmed and
        /// added once, compared case-insensitively, in group order. For example "a.docx" and "
        /// A.DOCX " produce a single entry.
        /// </summary>
        public override WELSAVIO12MKAnswerStateDetermine GetAnswerStateDetermine(string ksPath, string questResourcePath, string fileName)
        {
            WELSAVIO12MKAnswerStateDetermine determine = new WELSAVIO12MKAnswerStateDetermine();
            List<string> list = new List<string>();
            foreach (ScorePointGroup group in base.SpGroupLst)
            {
                string item = group.FileName.Trim();
                if (!list.Contains<string>(item, StringComparer.OrdinalIgnoreCase))
                {
                    list.Add(item);
                    determine.AddFileEntry(item);
                }
            }
            return determine;
        }

        public override WELSAVIO12MKAnswerScoringDetermine GetAnswerScoringDetermine(string ksPath, string questResourcePath, string fileName)
        {
            // Derives the scoring determination from the same file list, so both views always name
            // the same files.
            WELSAVIO12MKAnswerStateDetermine answerStateDetermine = this.GetAnswerStateDetermine(ksPath, questResourcePath, fileName);
            return ScoringStateConvertor.ConvertStateToScoringDetermine(answerStateDetermine);
        }

        /// <summary>
        /// Marks every group in order and returns the total score, the detail XML and a return
        /// code. Each file is opened once per group, all of its score points run against that one
        /// object, and CloseApp runs after the group whether it succeeded, was skipped or failed.
        /// </summary>
        public override FileOperationMarkResult Mark(string ksPath, string questResourcePath, FileOperationMarkOption option, IProgress<string> progress, CancellationTokenSource cts)
        {
            // Failed is used here as "nothing went wrong yet"; each problem overwrites it, so the
            // last problem recorded decides the final code, and an untouched value is turned into
            // OK at the end.
            ReturnCodeEnum returnCode = ReturnCodeEnum.Failed;
            double score = 0.0;
            ScoreDetailByXml xml = new ScoreDetailByXml();
            XElement detailRoot = xml.XeFile();
            string str = "";
            // One-based group counter used only in log and progress messages.
            int groupNumber = 0;
            foreach (ScorePointGroup group in base.SpGroupLst)
            {
                XElement fileNode = xml.CreateFileNode(detailRoot, group.FileName, group.ParseType);
                string fileFullName = "";
                try
                {
                    // Cancellation is checked before each file and before each score point; the
                    // points already awarded are returned with CanceledByUser.
                    if ((cts != null) && cts.Token.IsCancellationRequested)
                    {
                        base.LogProgressWrite(progress, "用户取消评分......");
                        this.m_strMarkScoreDetails = detailRoot.ToString();
                        return new FileOperationMarkResult { MarkDetails = detailRoot.ToString(), Score = score, RcEnu = ReturnCodeEnum.CanceledByUser };
                    }
                    groupNumber++;
                    fileFullName = Path.Combine(ksPath, group.FileName);
                    progress.Report(string.Format("准备对考生文件 {0} 评分", fileFullName));
                    if (string.IsNullOrEmpty(fileFullName))
                    {
                        xml.ModifyFileFlag(fileNode, "作答文件'" + fileFullName + "'为空，评分继续！", "NotExist");
                        returnCode = ReturnCodeEnum.MissingFiles;
                        continue;
                    }
                    // When the exact name is missing, files with the same extension are searched,
                    // ignoring spaces and case, accepting either the expected name or the expected
                    // name with the extension doubled.
                    if (!File.Exists(fileFullName))
                    {
                        bool found = false;
                        DirectoryInfo info = new DirectoryInfo(ksPath);
                        // The extension is taken from the last dot, so for "report.xlsx" the
                        // search uses "*.xlsx" and accepts "report .xlsx" or "report.xlsx.xlsx".
                        string nameWithExtension = "";
                        string extension = Path.GetExtension(group.FileName);
                        foreach (FileInfo info2 in info.GetFiles("*" + extension))
                        {
                            nameWithExtension = group.FileName + extension;
                            if (info2.Name.Replace(" ", "").Equals(group.FileName, StringComparison.OrdinalIgnoreCase) || info2.Name.Replace(" ", "").Equals(nameWithExtension, StringComparison.OrdinalIgnoreCase))
                            {
                                fileFullName = Path.Combine(ksPath, info2.Name);
                                found = true;
                                progress.Report(string.Format("找到文件 {0} 开始评分", fileFullName));
                                break;
                            }
                        }
                        if (!found)
                        {
                            xml.ModifyFileFlag(fileNode, "作答文件'" + fileFullName + "'不存在，评分继续！", "NotExist");
                            returnCode = ReturnCodeEnum.MissingFiles;
                            continue;
                        }
                    }
                    FileInfo file = new FileInfo(fileFullName);
                    // Length is in bytes, so the 0.01 threshold means exactly zero bytes.
                    double fileLength = file.Length;
                    if (fileLength <= 0.01)
                    {
                        str = "评分目标文件‘" + fileFullName + "’大小为0，跳过此文件继续评分！";
                        this.log.Info(str, new object[0]);
                        xml.ModifyFileFlag(fileNode, str, "SizeZero");
                        returnCode = ReturnCodeEnum.MissingFiles;
                        continue;
                    }
                    if (ScoringUtils.IsExceedFileSize(file))
                    {
                        str = "评分目标文件‘" + fileFullName + "'超过系统的大小限制(" + ParamCfgConst.GetFileSizeLimitInfo() + ")，跳过此文件继续评分！";
                        this.log.Info(str, new object[0]);
                        xml.ModifyFileFlag(fileNode, str, "SuperLarge");
                        returnCode = ReturnCodeEnum.MissingFiles;
                        continue;
                    }
                    // Files already reported for a renamed extension or a failed open command are
                    // skipped without a new flag; continue still runs the finally block, so
                    // CloseApp is called.
                    if (this.updatedExtFiles.Contains(fileFullName))
                    {
                        continue;
                    }
                    // QuestType doubles as the Office application selector (1 Word, 2 Excel, 3
                    // PowerPoint) and ParseType picks COM (1) or XML.
                    object objOper = this.GetOperObjectByType(fileFullName, group.QuestType, group.ParseType, group.PassWord);
                    string parseTypeName = (group.ParseType == (int)XmlWordParseType.Com) ? "Com" : "XML";
                    progress.Report(string.Format("正在对文件 {0} 进行评分，{1} 部分......", fileFullName, parseTypeName));
                    int pointNumber = 0;
                    foreach (IScorePointDefine define in group.ScorePointDefineLst)
                    {
                        pointNumber++;
                        XElement secondaryNode = xml.CreatePrimaryNode(fileNode, define, pointNumber);
                        try
                        {
                            if ((cts != null) && cts.Token.IsCancellationRequested)
                            {
                                base.LogProgressWrite(progress, "用户取消评分......");
                                // Returning from here runs the finally below, so the stored detail
                                // and score sum match what is returned.
                                return new FileOperationMarkResult { MarkDetails = detailRoot.ToString(), Score = score, RcEnu = ReturnCodeEnum.CanceledByUser };
                            }
                            str = "开始评分 第'" + groupNumber + "'组,第'" + pointNumber.ToString() + "'个评分点";
                            base.LogProgressWrite(progress, str);
                            // Each definition reads the opened object and returns its points; they
                            // are added to the running total and written to the point's node.
                            double pointScore = define.GetScore(objOper, questResourcePath);
                            score += pointScore;
                            xml.SetPrimaryNodeAttrVal(secondaryNode, define.GetScoreDetails(), "Normal", pointScore);
                        }
                        catch (IllegalMarkParamException ex)
                        {
                            this.log.Info(string.Concat(new object[] { "第'", groupNumber, "'组,第'", pointNumber.ToString(), "'个评分点评分时发生IllegalMarkParamException异常。详细信息：'", ex.Msg }), new object[0]);
                            xml.SetPrimaryNodeAttrVal(secondaryNode, ex.Msg, "Error", 0.0);
                            returnCode = ReturnCodeEnum.IllegalMarkParam;
                        }
                        catch (Exception exception2)
                        {
                            str = string.Concat(new object[] { "第'", groupNumber, "'组,第'", pointNumber.ToString(), "'个评分点评分时发生异常。详细信息：'", exception2.Message, "'" });
                            xml.SetPrimaryNodeAttrVal(secondaryNode, exception2.Message, "Error", 0.0);
                            this.log.Error(str, new object[0]);
                            this.log.Error(exception2.StackTrace, new object[0]);
                            returnCode = ReturnCodeEnum.ScorePointRunException;
                        }
                        finally
                        {
                            // The detail text and running total are refreshed after every point,
                            // so they stay current even if a later step throws out of Mark.
                            this.m_strMarkScoreDetails = detailRoot.ToString();
                            this.m_dMarkScoreSum = score;
                        }
                        this.log.Debug("结束评分 第'" + groupNumber + "'组,第'" + pointNumber.ToString() + "'个评分点", new object[0]);
                    }
                    // Only reached when no exception escaped the point loop; on failure the COM
                    // document is left for CloseApp to end with its application.
                    this.CloseKsAnswerObject(objOper, group.QuestType, group.ParseType);
                }
                catch (UriFormatException exception)
                {
                    this.log.Error("UriFormatException异常，文档中可能包含不合法的URI。异常详细:" + exception.Message, new object[0]);
                    xml.ModifyFileFlag(fileNode, exception.Message, "Error");
                }
                catch (IllegalMarkParamException exception3)
                {
                    throw exception3;
                }
                catch (Exception exception4)
                {
                    if (exception4.Message.Contains("Invalid Hyperlink"))
                    {
                        xml.ModifyFileFlag(fileNode, exception4.Message, "InvalidHyperlink");
                        this.log.Error("文件'" + fileFullName + "'打开时发生异常，详细信息如下：" + exception4.Message, new object[0]);
                    }
                    else if (exception4.Message.Contains("命令失败"))
                    {
                        str = string.Format("命令失败（文件占用弹出提示框取消打开、或者其它提示后用户未操作）导致文件 {0} 打开异常", fileFullName);
                        xml.ModifyFileFlag(fileNode, str, "Error");
                        this.updatedExtFiles.Add(fileFullName);
                    }
                    else if (exception4.Message.Contains("扩展名") || exception4.Message.ToLower().Contains("file extension"))
                    {
                        str = string.Format("考生手动修改扩展名导致文件 {0} 打开异常", fileFullName);
                        xml.ModifyFileFlag(fileNode, str, "Error");
                        this.updatedExtFiles.Add(fileFullName);
                    }
                    else if (!this.IsExistsExceptionMsg(exception4.Message, this.ArrUsedByProcessException) && this.IsChangeExt(fileFullName, group, 0))
                    {
                        str = string.Format("考生手动修改扩展名导致文件 {0} 打开异常", fileFullName);
                        xml.ModifyFileFlag(fileNode, str, "Error");
                        this.updatedExtFiles.Add(fileFullName);
                    }
                    else
                    {
                        this.log.Error("文件'" + fileFullName + "'评分时发生异常，详细信息如下：" + exception4.StackTrace, new object[0]);
                        throw new ScoringFileErrorException(fileFullName, exception4.Message);
                    }
                }
                finally
                {
                    this.CloseApp();
                    base.LogProgressWrite(progress, "评分完成！");
                }
            }
            // The final total is written into the detail root only on normal completion, not on
            // cancellation.
            xml.ModifyScore(detailRoot, score);
            return new FileOperationMarkResult { 
                MarkDetails = detailRoot.ToString(), Score = score, RcEnu = (returnCode == ReturnCodeEnum.Failed) ? ReturnCodeEnum.OK : returnCode
            };
        }

        /// <summary>
        /// Returns true when a temp copy of the file, renamed to the older Office extension (.docx
        /// to .doc, .xlsx to .xls, .pptx to .ppt), can be opened through COM, meaning the content
        /// does not match its current extension. The opened copy is only used as proof and is
        /// released by CloseApp.
        /// </summary>
        private bool IsChangeExt(string fileFullName, ScorePointGroup spg, int cnt = 0)
        {
            bool changed = false;
            string extension = Path.GetExtension(fileFullName).ToLower();
            try
            {
                string path = "";
                switch (extension)
                {
                    // An .xlsm file is tried first as .xlsx (cnt 0) and, if that fails, once more
                    // as .xls (cnt 1); cnt stops the recursion after the second attempt.
                    case ".xlsm":
                        if (cnt == 0)
                        {
                            path = fileFullName.Replace(".xlsm", ".xlsx");
                        }
                        else
                        {
                            path = fileFullName.Replace(".xlsm", ".xls");
                        }
                        break;

                    case ".pptx":
                        path = fileFullName.Replace(".pptx", ".ppt");
                        break;

                    case ".xlsx":
                        path = fileFullName.Replace(".xlsx", ".xls");
                        break;

                    case ".docx":
                        path = fileFullName.Replace(".docx", ".doc");
                        break;
                }
                string copiedFile = this.CopyFile(fileFullName, path);
                // The returned object is not used; reaching the next line without an exception is
                // the result.
                this.GetComObjectByType(copiedFile, spg.QuestType, spg.PassWord);
                changed = true;
            }
            catch
            {
                if ((extension == ".xlsm") && (cnt == 0))
                {
                    changed = this.IsChangeExt(fileFullName, spg, 1);
                }
            }
            finally
            {
                // Runs after each attempt, including the nested one, so no application started
                // here outlives the check.
                this.CloseApp();
            }
            return changed;
        }

        /// <summary>
        /// Copies the file into the temp folder, taken from the TempFolder app setting when it is
        /// set and otherwise from the Temp environment variable, creating the folder if needed.
        /// Only the file name of newFileFullName is used, and an existing copy is overwritten.
        /// </summary>
        private string CopyFile(string fileFullName, string newFileFullName)
        {
            string environmentVariable = Environment.GetEnvironmentVariable("Temp");
            if (!string.IsNullOrEmpty(ParamCfgConst.GetAppSettingValue("TempFolder")))
            {
                environmentVariable = ParamCfgConst.GetAppSettingValue("TempFolder");
            }
            if (!Directory.Exists(environmentVariable))
            {
                Directory.CreateDirectory(environmentVariable);
            }
            string destFileName = Path.Combine(environmentVariable, Path.GetFileName(newFileFullName));
            File.Copy(fileFullName, destFileName, true);
            return destFileName;
        }

        /// <summary>
        /// COM-only counterpart of GetOperObjectByType, used by IsChangeExt; the same officeType
        /// numbers select the application, with the same single retry per opener.
        /// </summary>
        private object GetComObjectByType(string fileFullName, int officeType, string passWord)
        {
            if (officeType == (int)MsOfficeType.Word)
            {
                return this.GetWordComObject(fileFullName);
            }
            if (officeType == (int)MsOfficeType.Excel)
            {
                return this.GetExcelComObject(fileFullName, passWord);
            }
            if (officeType == (int)MsOfficeType.Ppt)
            {
                return this.GetPptComObject(fileFullName);
            }
            return fileFullName;
        }

        public override List<DetermineFileEntry> GetMarkDetermineFiles()
        {
            return base.GetReplyStateDetermineFiles();
        }

        private ILogger log = LoggerClient.GetLogger("QuestOfOffice");
        /// <summary>
        /// Message fragments, in both Chinese and English forms, that mark an Office server that
        /// failed to start or stopped responding; a match lets the COM openers retry once with a
        /// fresh instance.
        /// </summary>
        private string[] ArrComExceptionKey = new string[] { "远程过程调用失败", "HRESULT:0x800706BE", "HRESULT:0x800706BF", "RPC服务器不可用", "COM 组件创建实例失败", "HRESULT:0x800706B5", "HRESULT:0x800706BA", "检索COM类工厂中CLSID为", "000209FF-0000-0000-C000-000000000046", "{00024500-0000-0000-C000-000000000046}" };
        private string[] ArrScoringPointException = new string[] { "库没有注册", "TYPE_E_LIBNOTREGISTERED", "0x8002801D", "没有注册接口", "Interface not registered", "0x80040155" };
        /// <summary>
        /// Fragments of the "file in use by another process" IOException text; they drive the XML
        /// open retries and keep lock errors out of the renamed-extension check in Mark.
        /// </summary>
        private string[] ArrUsedByProcessException = new string[] { "另一进程使用", "being used by another process" };
        private Microsoft.Office.Interop.Word._Application objAppWord = null;
        private Microsoft.Office.Interop.Excel._Application objAppExcel = null;
        private Microsoft.Office.Interop.PowerPoint._Application objAppPpt = null;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument wordDocument = null;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument excelDocument = null;
        /// <summary>
        /// Paths flagged as renamed or failed to open; later groups naming the same path skip it
        /// without reopening.
        /// </summary>
        private List<string> updatedExtFiles = new List<string>();
    }
}
