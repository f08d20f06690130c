/*
 * Static helpers that read text files into a string or a list of lines, write text files, add a
 * trailing separator to directory paths and return file sizes. The readers check that the file
 * exists first and throw IllegalMarkParamException naming the path when it does not. They then
 * read line by line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    public class ReadFileUtils
    {
        /// <summary>
        /// 读取文件的内容
        /// </summary>
        public static string ReadFileContent(string fileFullName)
        {
            FileInfo fi = new FileInfo(fileFullName);
            if (!fi.Exists)
            {
                throw new IllegalMarkParamException("", "目标文件'" + fileFullName + "'不存在");
            }
            StringBuilder sb = new StringBuilder();
            // Encoding.Default is the platform default encoding; the overload below lets callers
            // choose. Lines are re-joined with AppendLine, so every line, the last included, ends
            // with Environment.NewLine, and an empty file yields "".
            using (StreamReader sr = new StreamReader(fileFullName, Encoding.Default))
            {
                string text;
                while ((text = sr.ReadLine()) != null)
                {
                    sb.AppendLine(text);
                }
            }
            return sb.ToString();
        }

        public static string ReadFileContent(string fileFullName, Encoding encoder)
        {
            FileInfo fi = new FileInfo(fileFullName);
            if (!fi.Exists)
            {
                throw new IllegalMarkParamException("", "目标文件'" + fileFullName + "'不存在");
            }
            StringBuilder sb = new StringBuilder();
            using (StreamReader sr = new StreamReader(fileFullName, encoder))
            {
                string text;
                while ((text = sr.ReadLine()) != null)
                {
                    sb.AppendLine(text);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 将文件内容写入文件指定路径中
        /// </summary>
        /// <param name="fileContent">要写入的文件内容</param>
        /// <param name="filePath_dest">文件的路径名称</param>
        /// <param name="encoding">文件指定的编码格式</param>
        public static void WriteFileContent(string fileContent, string filePath_dest, Encoding encoding)
        {
            // Removing any existing file first leaves only fileContent, written in the given
            // encoding.
            if (File.Exists(filePath_dest))
            {
                File.Delete(filePath_dest);
            }
            File.WriteAllText(filePath_dest, fileContent, encoding);
        }

        public static List<string> ReadFileStringList(string fileFullName)
        {
            List<string> lst = new List<string>();
            FileInfo fi = new FileInfo(fileFullName);
            if (!fi.Exists)
            {
                throw new IllegalMarkParamException("", "目标文件'" + fileFullName + "'不存在"); 
            }
            StringBuilder sb = new StringBuilder();
            using (StreamReader sr = new StreamReader(fileFullName, Encoding.Default))
            {
                string text;
                while ((text = sr.ReadLine()) != null)
                {
                    // Blank and whitespace-only lines are skipped, but kept lines are not trimmed:
                    // "  a" is added with its spaces.
                    if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
                    {
                        continue;
                    }

                    lst.Add(text);
                }
            }
            return lst;
        }

       public static string FormatPath(string filePath)
        {
            // Appends the platform separator unless the path already ends in '/' or '\', so
            // "C:\data" becomes "C:\data\" on Windows. An empty string makes Substring(-1) throw
            // ArgumentOutOfRangeException.
            if (!("/".Equals(filePath.Substring(filePath.Length - 1)) || "\\".Equals(filePath.Substring(filePath.Length - 1))))
            {
                filePath = filePath + System.IO.Path.DirectorySeparatorChar;
            }

            return filePath;
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="srcFullFileName"></param>
        public static long GetFileStreamLen(string srcFullFileName)
        {
            //根据流的指向的文件路径获取文件流
            long length;
            // Opening the file read-only still throws FileNotFoundException for a missing file;
            // the length is in bytes.
            using (FileStream stream = new FileStream(srcFullFileName, FileMode.Open, FileAccess.Read))
            {
               length = stream.Length;
            }
            return length;
        }
    }
}
