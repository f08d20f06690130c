/*
 * Scores one mail-client task by reading a saved answer file from the examinee's folder and
 * searching it for an expected contact or mail. GetKsAnswer checks the folder and the requested
 * property (PropKey), then loads the file text through OeUtils.ReadFileBase64Decode. It hands that
 * XML either to ReadContactsFromXml or to ReadMailboxFromAnswerXml, choosing the inbox or sent box
 * by property. Results are either a true/false match, a ";"-joined list of one field taken from
 * every mail, or an error in ErrInfo. The public properties must be set before GetKsAnswer is
 * called, since they act as the search criteria.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{
    public class OperParseParamOfOutlook : OperAndNetParseParamOfBase
    {
        private ILogger log = LoggerClient.GetLogger("OperParseParamOfOutlook");
        /// <summary>
        /// Separates the fragments in MailContent. For example, "hello$###$world" is checked as two
        /// pieces that must both appear in the mail body.
        /// </summary>
        public const string ContentSpliter = "$###$";

        /// <summary>
        /// Element names and attribute names looked up in the answer XML. The inbox is only read
        /// when the root carries the Receive attribute set to "1".
        /// </summary>
        private string NODE_INBOXS = "Inboxs";
        private string NODE_OUTBOXS = "Sendboxs";
        private string NODE_MAIL = "Mail";
        private string ATTR_FROM = "From";
        private string ATTR_TO = "To";
        private string ATTR_CC = "Cc";
        private string ATTR_SUBJECT = "Subject";
        private string ATTR_ATTACH = "Attach";
        private string ATTR_Receive = "Receive";

        /// <summary>
        /// DefaultGroup is the group searched when GroupName is empty or names it in any letter
        /// case.
        /// </summary>
        private const string DefaultGroup = "DefaultGroup";
        private const string Contacts = "Contacts";
        private const string Contact = "Contact";
        private const string Name = "Name";
        /// <summary>
        /// Answer file path, relative to the examinee folder passed to GetKsAnswer.
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Expected values for the SmtpReply check: each non-empty one must appear, ignoring case,
        /// inside the matching attribute of one sent mail. Empty values match anything.
        /// </summary>
        public string From
        {
            get;
            set;
        }

        public string To
        {
            get;
            set;
        }

        public string Cc
        {
            get;
            set;
        }

        public string Subject
        {
            get;
            set;
        }

        public string Attach
        {
            get;
            set;
        }

        public string MailContent
        {
            get;
            set;
        }

        /// <summary>
        /// Criteria for the contact check. ContactName and ContactEmail are case-insensitive
        /// substrings, and an empty value matches every contact.
        /// </summary>
        public string GroupName
        {
            get;
            set;
        }

        public string ContactName
        {
            get;
            set;
        }

        public string ContactEmail
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null only when obj is null or not a string. Every other outcome is a
        /// KsAnswerOfString carrying either ErrInfo or an answer. Malformed XML raises an
        /// XmlException from LoadXml, which is not caught here.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            if (obj == null || obj as string == null)
            {
                log.Fatal("目标文件为空，程序返回。");
                return null;
            }

            KsAnswerOfString result = new KsAnswerOfString();
            String basePath = obj.ToString();
            if (!Directory.Exists(basePath))
            {
                result.ErrInfo = "考生文件夹不存在!";
                return result;
            }

            OperOutlookEnum opType = OperOutlookEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "smtpto" selects SmtpTo. An unknown or null PropKey
                // throws, and that is mapped to NotSupport.
                opType = (OperOutlookEnum)Enum.Parse(typeof(OperOutlookEnum), this.PropKey, true);
            }
            catch (Exception)
            {
                opType = OperOutlookEnum.NotSupport;
            }

            if (opType == OperOutlookEnum.NotSupport)
            {
                result.ErrInfo = "不支持的属性类型！";
                return result;
            }

            String answerXmlFName = this.FileName;
            String answerXmlFullPath = Path.Combine(basePath, answerXmlFName);
            if (!File.Exists(answerXmlFullPath))
            {
                result.ErrInfo = "未找到作答文件。" + answerXmlFullPath;
                return result;
            }

            // Both readers parse this decoded text again from the start. The contact branch and
            // the mail branch never share parsed state.
            String answerXml = OeUtils.ReadFileBase64Decode(answerXmlFullPath);
            if (opType == OperOutlookEnum.OEContacts)
            {
                // 查找通讯录之联系人
                String targetGroup = GroupName;
                // A GroupName of "defaultgroup" is normalised to the exact constant. Any other
                // name is passed on as given, and the reader compares it ignoring case.
                if (String.IsNullOrEmpty(GroupName) || String.Equals(DefaultGroup, GroupName, StringComparison.OrdinalIgnoreCase))
                {
                    targetGroup = DefaultGroup;
                }

                List<OEContact> contacts = this.ReadContactsFromXml(answerXml, targetGroup);
                String str = "";
                // The first contact meeting every non-empty criterion ends the search with "true".
                // Contacts with missing attributes hold empty strings, so ToLower does not fail on
                // them.
                foreach (var item in contacts)
                {
                    // The logged and reported text is built from the expected criteria, not from
                    // the contact. With an empty contact list it stays "", so the false
                    // description has only its prefix.
                    str = " Name:" + ContactName;
                    str += " Email:" + ContactEmail;
                    this.log.Debug(str);
                    if (!String.IsNullOrEmpty(ContactName) && !item.Name.ToLower().Contains(ContactName.ToLower()))
                    {
                        continue;
                    }

                    if (!String.IsNullOrEmpty(ContactEmail) && !item.Email.ToLower().Contains(ContactEmail.ToLower()))
                    {
                        continue;
                    }

                    result.KsAnswerTxt = "true";
                    result.KsAnswerDescription = "找到指定的联系人:" + str;
                    return result;
                }

                result.KsAnswerTxt = "false";
                result.KsAnswerDescription = "未找到指定的联系人:" + str;
                return result;
            }
            else
            {
                // 其它为查找邮件
                List<String> answers = new List<String>();
                var mails = new List<OutlookMail>();
                // Pop3 properties read received mail and Smtp properties read sent mail. Any other
                // value leaves the list empty, and that is reported through the empty-answer error
                // below.
                if (opType == OperOutlookEnum.Pop3From || opType == OperOutlookEnum.Pop3To
                    || opType == OperOutlookEnum.Pop3Subject || opType == OperOutlookEnum.Pop3Content
                    || opType == OperOutlookEnum.Pop3Attach)
                {
                    mails = ReadMailboxFromAnswerXml(answerXml, NODE_INBOXS);
                }
                else if (opType == OperOutlookEnum.SmtpFrom || opType == OperOutlookEnum.SmtpTo
                    || opType == OperOutlookEnum.SmtpSubject || opType == OperOutlookEnum.SmtpContent
                    || opType == OperOutlookEnum.SmtpAttach || opType == OperOutlookEnum.SmtpReply)
                {
                    mails = ReadMailboxFromAnswerXml(answerXml, NODE_OUTBOXS);
                }

                if (mails == null || mails.Count == 0)
                {
                    result.ErrInfo = "考生作答为空!";
                    return result;
                }

                // Field properties list one field from every mail, in document order. For example,
                // two sent mails addressed to "a@x" and "b@y" give SmtpTo the answer "a@x;b@y".
                if (opType == OperOutlookEnum.Pop3From || opType == OperOutlookEnum.SmtpFrom)
                {
                    answers = (from p in mails select p.From).ToList();
                }
                else if (opType == OperOutlookEnum.Pop3To || opType == OperOutlookEnum.SmtpTo)
                {
                    answers = (from p in mails select p.To).ToList();
                }
                else if (opType == OperOutlookEnum.Pop3Subject || opType == OperOutlookEnum.SmtpSubject)
                {
                    answers = (from p in mails select p.Subject).ToList();
                }
                else if (opType == OperOutlookEnum.Pop3Content || opType == OperOutlookEnum.SmtpContent)
                {
                    answers = (from p in mails select p.Content).ToList();
                }
                else if (opType == OperOutlookEnum.Pop3Attach || opType == OperOutlookEnum.SmtpAttach)
                {
                    answers = (from p in mails select p.Attach).ToList();
                }
                else if (opType == OperOutlookEnum.SmtpReply)
                {
                    // SmtpReply looks for one sent mail meeting every criterion at once. The
                    // mail's own fields are logged and, on success, become the description.
                    String mailregex = "";
                    foreach (var item in mails)
                    {
                        mailregex = "from:" + item.From;
                        mailregex += "To:" + item.To;
                        mailregex += "Cc" + item.Cc;
                        mailregex += "Subject:" + item.Subject;
                        mailregex += "Attach:" + item.Attach;
                        mailregex += "Content:" + item.Content;

                        this.log.Debug(mailregex);

                        if (!String.IsNullOrEmpty(From) && !item.From.ToLower().Contains(From.ToLower()))
                        {
                            continue;
                        }

                        if (!String.IsNullOrEmpty(To) && !item.To.ToLower().Contains(To.ToLower()))
                        {
                            continue;
                        }

                        if (!String.IsNullOrEmpty(Cc) && !item.Cc.ToLower().Contains(Cc.ToLower()))
                        {
                            continue;
                        }

                        if (!String.IsNullOrEmpty(Subject) && !item.Subject.ToLower().Contains(Subject.ToLower()))
                        {
                            continue;
                        }

                        if (!String.IsNullOrEmpty(Attach) && !item.Attach.ToLower().Contains(Attach.ToLower()))
                        {
                            continue;
                        }

                        if (!String.IsNullOrEmpty(MailContent))
                        {
                            // RemoveEmptyEntries drops blank fragments. A MailContent made only of
                            // separators therefore yields no fragments and matches any body.
                            String[] contents = MailContent.Split(new String[] { ContentSpliter }, StringSplitOptions.RemoveEmptyEntries);
                            bool flagMatch = true;
                            foreach (var iterator in contents)
                            {
                                // Every fragment must be found in the body, ignoring case, and the
                                // first missing one rejects the mail. Line breaks were already
                                // removed from the body, so fragments should not contain them.
                                if (!item.Content.ToLower().Contains(iterator.ToLower()))
                                {
                                    flagMatch = false;
                                    break;
                                }
                            }

                            if (!flagMatch)
                            {
                                continue;
                            }
                        }

                        result.KsAnswerTxt = "true";
                        result.KsAnswerDescription = mailregex;
                        return result;
                    }

                    result.KsAnswerTxt = "false";
                    result.KsAnswerDescription = "未找到符合条件邮件";
                    return result;
                }

                // Join never sees null entries, because GetAttribute returns an empty string for a
                // missing attribute and Content is always set.
                String answerTxt = String.Join(";", answers);
                result.KsAnswerTxt = answerTxt;
                return result;
            }
        }

        /// <summary>
        /// Collects mails from every element named nodeName at any depth. Only their direct child
        /// elements named Mail, in any case, are used.
        /// </summary>
        private List<OutlookMail> ReadMailboxFromAnswerXml(String answerXml, String nodeName)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(answerXml);
            XmlElement element = doc.DocumentElement;
            List<OutlookMail> answers = new List<OutlookMail>();

            // The Receive check applies only to the inbox. Any value other than exactly "1",
            // including a missing attribute, yields an empty list, which the caller reports as an
            // empty answer.
            if (nodeName.Equals(NODE_INBOXS))
            {
                String attach = element.GetAttribute(ATTR_Receive);
                if (!"1".Equals(attach))
                {
                    return answers;
                }
            }

            XmlNodeList nodes = element.GetElementsByTagName(nodeName);
            foreach (XmlNode node in nodes)
            {
                //返回 XML 元素节点，不是的排除，是则获取它的属性
                XmlElement items = node as XmlElement;
                if (items == null)
                {
                    continue;
                }

                foreach (XmlNode subNode in items.ChildNodes)
                {
                    XmlElement subElement = subNode as XmlElement;
                    if (subElement == null)
                    {
                        continue;
                    }

                    if (subElement.Name.Equals(NODE_MAIL, StringComparison.OrdinalIgnoreCase))
                    {
                        OutlookMail mail = new OutlookMail();
                        mail.From = subElement.GetAttribute(ATTR_FROM);
                        mail.To = subElement.GetAttribute(ATTR_TO);
                        mail.Cc = subElement.GetAttribute(ATTR_CC);
                        mail.Subject = subElement.GetAttribute(ATTR_SUBJECT);
                        mail.Attach = subElement.GetAttribute(ATTR_ATTACH);
                        mail.Content = "";
                        // InnerText joins all text beneath the Mail element, nested elements
                        // included. Removing "\r\n" pairs lets a body split across lines match
                        // fragments that ran across those breaks.
                        string content = subElement.InnerText;
                        if (!String.IsNullOrEmpty(content))
                        {
                            mail.Content = content.Replace("\r\n", "");
                        }
                       
                        answers.Add(mail);
                    }
                }
            }

            return answers;
        }

        /// <summary>
        /// Gathers contacts from one named group. The groups are the direct children of any
        /// Contacts element at any depth, matched on their Name attribute regardless of element
        /// name.
        /// </summary>
        private List<OEContact> ReadContactsFromXml(String answerXml, String groupName)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(answerXml);
            XmlElement element = doc.DocumentElement;
            List<OEContact> answers = new List<OEContact>();
            XmlNodeList nodes = element.GetElementsByTagName(Contacts);

            foreach (XmlNode node in nodes)
            {
                XmlElement items = node as XmlElement;
                if (items == null)
                {
                    continue;
                }

                foreach (XmlNode subNode in node)
                {
                    XmlElement subElement = subNode as XmlElement;
                    if (subElement == null)
                    {
                        continue;
                    }

                    // A child element without a Name attribute gives "", so it is skipped unless
                    // groupName is empty. The caller never passes an empty groupName.
                    string tmpGroupName = subElement.GetAttribute(Name);
                    if (!groupName.Equals(tmpGroupName, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // Only direct Contact children of a matching group are read. Deeper elements
                    // and other element names are ignored.
                    foreach (XmlNode tmpContactNode in subElement.ChildNodes)
                    {
                        XmlElement tmpContact = tmpContactNode as XmlElement;
                        if (tmpContact == null)
                        {
                            continue;
                        }

                        if (!tmpContact.Name.Equals(Contact, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // Every attribute is copied even though only Name and Email are matched.
                        // Missing attributes become empty strings rather than null.
                        var oeContact = new OEContact();
                        oeContact.Sid = tmpContact.GetAttribute("SID");
                        oeContact.Email = tmpContact.GetAttribute("Email");
                        oeContact.Name = tmpContact.GetAttribute(Name);
                        oeContact.Fax = tmpContact.GetAttribute("Fax");
                        oeContact.Mobile = tmpContact.GetAttribute("Mobile");
                        oeContact.Phone = tmpContact.GetAttribute("Phone");
                        oeContact.Company = tmpContact.GetAttribute("Company");
                        oeContact.Postcode = tmpContact.GetAttribute("Postcode");
                        answers.Add(oeContact);
                    }
                }
            }

            return answers;
        }
    }
}
