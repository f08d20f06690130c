/*
 * Chooses a PowerPoint answer parser for each kind of scored property from an integer parse type.
 * Every method compares the value with XmlWordParseType.Com cast to int and returns the COM-based
 * parser on a match. For most kinds, any other value, including unknown numbers, selects the Open
 * XML-based parser. All methods are static and build a new parser on each call, so callers share
 * no state through this class.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint
{
    /// <summary>
    /// 解析器对象获取工厂类
    /// </summary>
    public class PptParseTypeFactory
    {
        /// <summary>
        /// Returns the parser that locates slides.
        /// </summary>
        public static AbstractPptParseParamOfSlideFind GetParserOfPptSlideFindByType(int parseType)
        {
            // The comparison is made on the int value, so callers may pass a raw setting number
            // without converting it to the enum first.
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfSlideFindCom();
            else
                return new PptParseParamOfSlideFindXml();
        }
        public static AbstractPptParseParamOfBody GetParserOfPptBodyByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfBodyCom();
            else
                return new PptParseParamOfBodyXml();
        }
        /// <summary>
        /// The non-COM branch returns PptParseParamOfTransitionXml, which reads picture fills,
        /// gradients and audio show-when-stopped flags from the file without a running PowerPoint.
        /// </summary>
        public static AbstractPptParseParamOfTransition GetParserOfPptTransitionByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfTransitionCom();
            else
                return new PptParseParamOfTransitionXml();
        }
        /// <summary>
        /// Only a Com parse type yields a table parser here.
        /// </summary>
        public static AbstractPptParseParamOfTable GetParserOfPptTableByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfTableCom();
            else
                throw new System.NotImplementedException();
        }
        public static AbstractPptParseParamOfSmartArt GetParserOfPptSmartArtByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfSmartArtCom();
            else
                return new PptParseParamOfSmartArtXml();
        }
        /// <summary>
        /// Custom-show parsing also yields an instance only for the Com parse type.
        /// </summary>
        public static AbstractPptParseParamOfCustShow GetParserOfPptCustShowByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfCustShowCom();
            else
                throw new System.NotImplementedException();
        }
        /// <summary>
        /// Animation settings follow the usual rule: Com selects the COM parser, and any other
        /// value selects the Open XML one.
        /// </summary>
        public static AbstractPptParseParamOfAnimationSetting GetParserOfPptAnimationSettingByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfAnimationSettingCom();
            else
                return new PptParseParamOfAnimationSettingXml();
        }
        public static AbstractPptParseParamOfSlideMasterEffect GetParserOfPptSlideMasterEffectByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfSlideMasterEffectCom();
            else
                return new PptParseParamOfSlideMasterEffectXml();
        }
        public static AbstractPptParseParamOfShapePicExist GetParserOfPptShapePicExistByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfShapePicExistCom();
            else
                return new PptParseParamOfShapePicExistXml();
        }
        public static AbstractPptParseParamOfTextEffect GetParserOfPptTextEffectByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfTextEffectCom();
            else
                return new PptParseParamOfTextEffectXml();
        }
        public static AbstractPptParseParamOfChart GetParserOfPptChartByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfChartCom();
            else
                return new PptParseParamOfChartXml();
        }
        /// <summary>
        /// Shape parsing yields an instance only for the Com parse type.
        /// </summary>
        public static AbstractPptParseParamOfShape GetParserOfPptShapeByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
                return new PptParseParamOfShapeCom();
            else
                throw new System.NotImplementedException();
        }
    }
}
