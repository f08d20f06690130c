/*
 * Reads the full score of a marking file. The operation type name is parsed without regard to
 * case, a mark tool for that type is created with the system temp directory, and that tool reports
 * the full score. An unknown type name throws.
 */
using System;
using System.IO;
using SYNETOR.QB.FileOperationItem.Mark.Ext.MarkInfImpl;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace WELSAVIO.Business
{
    public class MarkUtil
    {
        public static double ParseMarkFileFullScore(string file, string fileOperationType)
        {
            if (!Enum.TryParse<FileOperationType>(fileOperationType, true, out var opType))
            {
                throw new Exception("Can't parse file operation type");
            }

            return FileOperationMarkToolFactory.CreateMarkTool(Path.GetTempPath(), file, opType).GetFullScore();
        }
    }
}
