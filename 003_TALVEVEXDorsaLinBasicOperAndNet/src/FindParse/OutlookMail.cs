/*
 * Holds one mail message as six independent strings named From, To, Cc, Subject, Attach and
 * Content; each is a plain get/set property over its own private field, and nothing is validated
 * or defaulted, so unset values stay null.
 */
namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{
    public class OutlookMail
    {
        private string from;
        private string to;
        private string cc;
        private string subject;
        private string attach;
        private string content;

        public string From { get => from; set => from = value; }
        public string To { get => to; set => to = value; }
        public string Cc { get => cc; set => cc = value; }
        public string Subject { get => subject; set => subject = value; }
        public string Attach { get => attach; set => attach = value; }
        public string Content { get => content; set => content = value; }
    }
}
