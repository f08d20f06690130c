using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SYNETOR.Infrastructure.Json;
using SqlSugar;
using SYNETOR.Infrastructure.EncriptAndCompress;
using log4net;

namespace WELSAVIO.Base.Util
{
    public class UserMgr
    {
        private const string GenderKey = "gender";

        private const string SubjectIdKey = "SubjectId";
        private const string SubjectCodeKey = "SubjectCodeKey";
        private const string SubjectNameKey = "SubjectName";

        public const string UserAuthInfoKey = "UserAuthInfo";
        public const string UserIdKey = "UserId";
        public const string RealNameKey = "realName";
        public const string SchoolNameKey = "schoolName";
        public const string SchoolProvinceKey = "schoolprovince";
        public const string RoleIdKey = "roleId";
        public const string RoleNameKey = "roleName";
        public const string PhoneKey = "phone";
        public const string ClassListKey = "classList";
        public const string LoginAccount = "loginAccount";
        public const string AvatarKey = "avatar";
        public const string RememberPasswordKey = "rememberPassword";
        public const string PasswordKey = "password";
        public const string SetSoftwareConfigKey = "softwareConfig";
        public const string UnReadMessageCountKey = "unreadMessageCount";
        public const string IdCardNumberKey = "idCardNumber";


        /// <summary>
        /// 网络在线检测返回的data
        /// </summary>
        public const string OnlineDataKey = "onlineDataKey";

        private const string PermissionListKey = "PermissionList";

        /// <summary>
        /// 明文配置信息
        /// </summary>
        private Dictionary<string, string> Config { get; set; }

        private void LoadConfigIfNeed()
        {
            if (Config != null)
            {
                return;
            }

            try
            {
                var aesStr = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(Application.StartupPath, "serial.dat")));
                var decryptStr = AES.AESDecrypt(aesStr, "SERIAL_KEY_PLACEHOLDER".PadRight(16).Substring(0, 16), null);
                var json = JsonUtils.Deserialize<Dictionary<string, string>>(decryptStr);
                Config = json;
            }
            catch (Exception)
            {
                MessageBox.Show("程序已损坏，清尝试重新安装程序！");
                Process myProc = Process.GetCurrentProcess();
                myProc.Kill();
            }
        }

        /// <summary>
        /// 机构Id
        /// </summary>
        private string InsId { get; set; }

        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        private UserMgr()
        {
            foreach (Property item in DBUtil.Client.Queryable<Property>().ToList())
            {
                _values[item.Key] = item.Value;
            }
        }

        public void SetUserAuthInfo(string authInfo)
        {
            SetProperty(UserAuthInfoKey, authInfo);
            var info = JsonUtils.Deserialize<Dictionary<string, object>>(authInfo);
            SetProperty(UserIdKey, info["userid"].ToString());
        }

        public string GetUserAuthInfo()
        {
            return GetProperty(UserAuthInfoKey);
        }

        public string GetAvatar()
        {
            return GetProperty(AvatarKey);
        }

        public void SetAvatar(object val)
        {
            SetProperty(AvatarKey, val);
        }

        public string GetRealName()
        {
            return GetProperty(RealNameKey);
        }

        public void SetRealName(object val)
        {
            SetProperty(RealNameKey, val);
        }

        public string GetIdCardNumber()
        {
            return GetProperty(IdCardNumberKey);
        }

        public void SetIdCardNumber(object val)
        {
            SetProperty(IdCardNumberKey, val);
        }

        public string GetUnReadMessageCount()
        {
            return GetProperty(UnReadMessageCountKey);
        }

        public void SetUnReadMessageCount(object val)
        {
            SetProperty(UnReadMessageCountKey, val);
        }

        public object GetGender()
        {
            return GetProperty(GenderKey);
        }

        public void SetGender(object val)
        {
            SetProperty(GenderKey, val?.ToString());
        }

        public void SetSubjectId(object subjectId)
        {
            SetProperty(SubjectIdKey, subjectId?.ToString());
        }

        public void SetSubjectCode(object subjectCode)
        {
            SetProperty(SubjectCodeKey, subjectCode == null ? null : subjectCode.ToString());
        }

        public string GetSubjectId()
        {
            return GetProperty(SubjectIdKey);
        }

        public string GetSubjectCode()
        {
            return GetProperty(SubjectCodeKey);
        }

        public void SetSchoolName(object schoolName)
        {
            SetProperty(SchoolNameKey, schoolName);
        }

        public string GetSchoolName()
        {
            return GetProperty(SchoolNameKey);
        }

        public void SetSchoolProvince(object province)
        {
            SetProperty(SchoolProvinceKey, province);
        }

        public string GetSchoolProvince()
        {
            return GetProperty(SchoolProvinceKey);
        }

        public void SetSubjectName(object subjectName)
        {
            SetProperty(SubjectNameKey, subjectName);
        }

        public string GetSubjectName()
        {
            return GetProperty(SubjectNameKey);
        }

        public string GetUserId()
        {
            return GetProperty(UserIdKey);
        }

        public void SetUserId(object val)
        {
            SetProperty(UserIdKey, val);
        }

        public string GetRoleId()
        {
            return GetProperty(RoleIdKey);
        }

        public string GetLoginAccount()
        {
            return GetProperty(LoginAccount);
        }

        public void SetLoginAccount(object val)
        {
            SetProperty(LoginAccount, val == null ? null : val.ToString());
        }

        public void SetRoleId(object val)
        {
            SetProperty(RoleIdKey, val == null ? null : val.ToString());
        }

        public string GetRoleName()
        {
            return GetProperty(RoleNameKey);
        }

        public void SetRoleName(object val)
        {
            SetProperty(RoleNameKey, val);
        }

        public string GetPhone()
        {
            return GetProperty(PhoneKey);
        }

        public void SetPhone(object val)
        {
            SetProperty(PhoneKey, val);
        }

        public bool IsStudent()
        {
            return "学生".Equals(GetRoleName());
        }

        public bool IsTeacher()
        {
            return "教师".Equals(GetRoleName());
        }

        public string GetPassword()
        {
            return GetProperty(PasswordKey);
        }

        public void SetPassword(object val)
        {
            SetProperty(PasswordKey, val);
        }

        public string GetClassList()
        {
            return GetProperty(ClassListKey);
        }

        public void SetClassList(object val)
        {
            SetProperty(ClassListKey, val);
        }

        public void SetRememberPassword(bool remember)
        {
            SetProperty(RememberPasswordKey, remember);
        }

        public bool IsRememberPassword()
        {
            bool remember;
            bool.TryParse(GetProperty(RememberPasswordKey), out remember);
            return remember;
        }

        public string GetInstOnlineData()
        {
            return GetProperty(OnlineDataKey);
        }

        public void SetInstOnlineData(string data)
        {
            SetProperty(OnlineDataKey, data);
        }

        public string GetInstId()
        {
            return InsId;
        }

        public void SetInstId(string insId)
        {
            InsId = insId;
        }

        public string GetInstallerOwnInstId()
        {
            LoadConfigIfNeed();
            return Config["insId"];
        }

        public static readonly UserMgr Instance = new UserMgr();
        private static readonly ILog Log = LogManager.GetLogger("UserMgr");

        public string GetProperty(string key)
        {
            if (!_values.ContainsKey(key ?? ""))
            {
                return null;
            }

            return _values[key];
        }

        public void SetProperty(string key, object value)
        {
            var v = value?.ToString();
            int n = DBUtil.Client.Saveable(new Property
            {
                Key = key,
                Value = v
            }).ExecuteCommand();
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"Set {key} {(key == PasswordKey ? "******" : value)} {n > 0}");
            }

            _values[key] = v;
        }

        public void SetSoftwareConfig(string config)
        {
            SetProperty(SetSoftwareConfigKey, config);
        }

        public string GetSoftwareConfig()
        {
            return GetProperty(SetSoftwareConfigKey);
        }

        public void SetPermissions(string permissionList)
        {
            SetProperty(PermissionListKey, permissionList);
        }

        public string GetPermissions()
        {
            return GetProperty(PermissionListKey);
        }
    }
}
