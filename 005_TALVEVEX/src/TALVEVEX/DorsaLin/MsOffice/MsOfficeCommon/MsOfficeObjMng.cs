/*
 * Shuts down Word and PowerPoint interop sessions, closing the open document or presentation first
 * and then quitting the application. Each of the two steps has its own try block, so a failure
 * while closing the document still lets the application quit. Failures are only written to the
 * console and are never rethrown.
 */
using TALVEVEX.DorsaLin.Log;
using Excel = Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PP = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.PowerPoint;

namespace TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon
{
    public class MsOfficeObjMng
    {
        private static readonly ILogger log = LoggerClient.GetLogger("QuestOfOffice");

        public static void CloseWord(Word._Application word, Word._Document doc)
        {
            // Passed to Quit so Word exits without saving; Close below also receives false for its
            // save argument.
            object processToKill = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
            object noParam = System.Type.Missing;

            try
            {
                if (doc != null)
                {
                    doc.Close(false, ref noParam, ref noParam);
                    // Setting the parameter to null clears only this method's copy; the caller's
                    // reference does not change.
                    doc = null;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("关闭失败=========" + ex.Message);
            }
            try
            {
                // A null word makes this call throw, and the catch below reports that to the
                // console.
                word.Quit(ref processToKill, ref noParam, ref noParam);
                word = null;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Word退出失败=========" + ex.Message);
            }
        }

        public static void ClosePpt(PP._Application objApp, PP._Presentation objPres)
        {
            try
            {
                if (objPres != null)
                {
                    objPres.Close();
                    objPres = null;
                }
            }
            catch
            {
                System.Console.WriteLine("关闭Presentation失败！");
            }
            try
            {
                objApp.Quit();
                objApp = null;
            }
            catch
            {
                System.Console.WriteLine("退出Application失败！");
            }
        }


    }
}
