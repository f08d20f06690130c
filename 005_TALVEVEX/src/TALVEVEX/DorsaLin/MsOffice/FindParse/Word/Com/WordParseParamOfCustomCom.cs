/*
 * Forwards scoring of a Word find parameter: the WepType attribute of xeFindParams picks a parser
 * from MsOfficeXmlSimpleFactory, which converts that same element into a find-parameter object
 * whose GetKsAnswer result is returned.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using System;
using System.CodeDom.Compiler;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using SYNETOR.QB.FileOperationItem.Mark;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public class WordParseParamOfCustomCom : AbstractFindParseParam
    {
        public XmlElement xeFindParams;

        public override IKsAnswer GetKsAnswer(Object obj, string scoringResourcePath)
        {
           string wepType= xeFindParams.GetAttribute(XmlScoringResource.WepType);
           // The file type and the third factory argument are both fixed at 1 here.
           int fileType = 1;
           int maComType = 1;
           var parser = MsOfficeXmlSimpleFactory.GetParserByType(fileType, wepType, maComType);
           var ks = parser.ConvertParseFindParam(xeFindParams).GetKsAnswer(obj, scoringResourcePath);
            return ks;
        }
    }
}
