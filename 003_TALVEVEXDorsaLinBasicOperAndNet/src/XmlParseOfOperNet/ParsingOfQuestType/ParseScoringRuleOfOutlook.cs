/*
 * Fills an OperParseParamOfOutlook from the rule element. It copies the common property key,
 * description, parameter and return data type, plus the file name. It also copies the mail fields
 * (From, To, Cc, Subject, attachment, content) and the contact fields (group name, contact name,
 * contact e-mail).
 */
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse;
using TALVEVEX.DorsaLin.DorsaLinRule;
using System.Xml;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOperNet.ParsingOfQuestType
{
    public class ParseScoringRuleOfOutlook : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            // Each property is copied verbatim as text. XmlElement.GetAttribute yields "" for an
            // absent attribute, so a mail or contact field left out of the rule arrives as an
            // empty string, not null.
            return new OperParseParamOfOutlook
            {
                PropKey = xe.GetAttribute(XmlScoringResource.PropKey),
                PropKeyDesc = xe.GetAttribute(XmlScoringResource.PropKeyDesc),
                PropKeyParam = xe.GetAttribute(XmlScoringResource.PropKeyParam),
                ReturnDataType = xe.GetAttribute(XmlScoringResource.ReturnDataType),
                FileName = xe.GetAttribute(XmlScoringResource.FileName),        
                From = xe.GetAttribute(XmlScoringResource.From),      
                To = xe.GetAttribute(XmlScoringResource.To),      
                Cc = xe.GetAttribute(XmlScoringResource.Cc),      
                Subject = xe.GetAttribute(XmlScoringResource.Subject),          
                Attach = xe.GetAttribute(XmlScoringResource.Attach),
                MailContent = xe.GetAttribute(XmlScoringResource.MailContent),           
                GroupName = xe.GetAttribute(XmlScoringResource.GroupName),
                ContactName = xe.GetAttribute(XmlScoringResource.ContactName),
                ContactEmail = xe.GetAttribute(XmlScoringResource.ContactEmail),
            };
        }
    }
}
