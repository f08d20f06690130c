/*
 * Carries one contact record as eight independent strings named Sid, Email, Name, Fax, Mobile,
 * Phone, Company and Postcode. Each is a plain get/set property over a private field. Nothing is
 * trimmed, checked or given a default, so any value the caller never sets stays null.
 */
namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{
    /// <summary>
    /// OutlookExpress 联系人信息
    /// </summary>
    public class OEContact
    {
        private string sid;
        private string email;
        private string name;
        private string fax;
        private string mobile;
        private string phone;
        private string company;
        private string postcode;

        public string Sid { get => sid; set => sid = value; }
        public string Email { get => email; set => email = value; }
        public string Name { get => name; set => name = value; }
        public string Fax { get => fax; set => fax = value; }
        public string Mobile { get => mobile; set => mobile = value; }
        public string Phone { get => phone; set => phone = value; }
        public string Company { get => company; set => company = value; }
        public string Postcode { get => postcode; set => postcode = value; }
    }
}
