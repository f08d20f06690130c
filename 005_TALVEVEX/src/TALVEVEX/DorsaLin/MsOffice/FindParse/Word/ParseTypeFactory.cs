/*
 * Chooses between the COM and OpenXml implementations of each Word check parser from an integer
 * parse type. Every method compares the argument only with MsOfficeConst.ParseType_COM, so 1
 * selects COM and any other value, not just ParseType_XML, selects the OpenXml branch. Several
 * kinds have only one implementation and throw NotImplementedException on the other branch, so
 * callers must pass a type that the kind supports. Each call builds a new instance, and nothing is
 * cached between calls.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word
{
    public class ParseTypeFactory
    {
        /// <summary>
        /// Example: parseType 0 is not 1, so this returns WordParseParamOfParaFindXml just as 2
        /// would.
        /// </summary>
        public static AbstractWordParseParamOfParaFind GetParserOfParaFindByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfParaFindCom();
            else
                return new WordParseParamOfParaFindXml();
        } 
        public static AbstractWordParseParamOfTextFrameFind GetParserOfTextFrameFindByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfTextFrameFindCom();
            else
                return new WordParseParamOfTextFrameFindXml();
        }
        public static AbstractWordParseParamOfPageSetup GetParserOfPageSetupByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfPageSetupCom();
            else
                return new WordParseParamOfPageSetupXml();
        } 
        public static AbstractWordParseParamOfDocument GetParserOfDocumentByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfDocumentCom();
            else
                return new WordParseParamOfDocumentXml();
        }

        /// <summary>
        /// Only COM is supported here; any other parse type throws NotImplementedException.
        /// </summary>
        public static AbstractWordParseParamOfFormatParaGraph GetParserOfFormatParaGraphByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfFormatParaGraphCom();
            else
                throw new NotImplementedException();
        } 

        /// <summary>
        /// COM returns WordParseParamOfPageFormatSetting, the one class here without a Com or Xml
        /// suffix; any other type throws.
        /// </summary>
        public static AbstractWordParseParamOfPageFromatSetting GetParserOfFormatSettingByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfPageFormatSetting();
            else
                throw new NotImplementedException();
        } 
        /// <summary>
        /// COM only; any other parse type throws NotImplementedException.
        /// </summary>
        public static AbstractWordParseParamOfTableSelectRowCol GetParserOfTableSelectRowColByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfTableSelectRowColCom();
            else
                throw new NotImplementedException();
        }
        public static AbstractWordParseParamOfTableTestRowCol GetParserOfTableTestRowColByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfTableTestRowColCom();
            else
                return new WordParseParamOfTableTestRowColXml();
        }
        public static AbstractWordParseParamOfSmartArt GetParserOfSmartArtByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfSmartArtCom();
            else
                return new WordParseParamOfSmartArtXml();
        } 
        /// <summary>
        /// The OpenXml branch returns WordParseParamOfPictureXml as the FormatPicture parser.
        /// </summary>
        public static AbstractWordParseParamOfFormatPicture GetParserOfFormatPictureByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfFormatPictureCom();
            else
                return new WordParseParamOfPictureXml();
        } 
        /// <summary>
        /// COM gives WordParseParamOfChartCom and anything else throws, the same mapping as
        /// GetParserOfChartByType.
        /// </summary>
        public static AbstractWordParseParamOfChart GetParserOChartByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfChartCom();
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// COM only; any other parse type throws NotImplementedException.
        /// </summary>
        public static AbstractWordParseParamOfShape GetParserOfShapeByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfShapeCom();
            else
                throw new NotImplementedException();
        } 

        /// <summary>
        /// Same result as GetParserOChartByType, so either name gives the COM chart parser for 1
        /// and throws otherwise.
        /// </summary>
        public static AbstractWordParseParamOfChart GetParserOfChartByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                return new WordParseParamOfChartCom();
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// This is the reverse of the COM-only methods: ParseType_COM throws
        /// NotImplementedException and every other value returns the OpenXml parser.
        /// </summary>
        public static AbstractWordParseParamOfTableTest GetParserOfTableTestByType(int parseType)
        {
            if (parseType == MsOfficeConst.ParseType_COM)
                throw new NotImplementedException();
            else
                return new WordParseParamOfTableTestXml();
        }
    }
}
