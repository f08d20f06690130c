/*
 * Holds the shared constants of the scoring code: separators, Office file kinds, parse methods,
 * comparison and logic operator codes, result strings and status codes. It also holds small
 * helpers for unit conversion and string building. Settings come from ScoringApp.config next to
 * the running assembly through GetAppSettingValue, which opens the file anew on every call and
 * returns an empty string on any failure. Most static getters cache the value in a private static
 * field on first success and fall back to a default when the setting is blank or unparsable, so
 * later config edits are not seen by them. The cached fields are plain statics with no locking, so
 * concurrent first calls may each read the file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class ScoringConst
    {
        #region Parse page result

        /// <summary>
        /// 字符间隔符
        /// </summary>
        public const string StringSplitConst = ",";

        /// <summary>
        /// 字符间隔符
        /// </summary>
        public const string SplitSemicolon = ";";

        /// <summary>
        /// 获取所有参数
        /// </summary>
        public const int ParamsFindAll = -1;

        /// <summary>
        /// 获取所有参数
        /// </summary>
        public const int ParamsFindAllZero = 0;

        /// <summary>
        /// 用户打分扩展信息的分隔符
        /// </summary>
        public const string ScoringDetailParaSplitter = "%#@@#%";

        /// <summary>
        /// 在判断题目的扩展信息中的判分结果和标准答案的分隔符
        /// </summary>
        public const string JudgeAnswerSplitter = "####";

        #endregion

        /// <summary>
        /// Word类型值
        /// </summary>
        public const int Office_Word = 1;

        /// <summary>
        /// Excel类型值
        /// </summary>
        public const int Office_Excel = 2;

        /// <summary>
        /// Ppt类型值
        /// </summary>
        public const int Office_Ppt = 3;

        /// <summary>
        /// WPS类型值
        /// </summary>
        public const int Office_Wps = 4;

        /// <summary>
        /// ET类型值
        /// </summary>
        public const int Office_Et = 5;

        /// <summary>
        /// Dps类型值
        /// </summary>
        public const int Office_Wpp = 6;

        #region Parse type


        /// <summary>
        /// 解析页面-COM方式
        /// </summary>
        public const int ParseType_COM = 1;

        /// <summary>
        /// 解析页面-XML方式
        /// </summary>
        public const int ParseType_XML = 2;

        #endregion

        #region 操作符

        /// <summary>
        /// 等于
        /// </summary>
        public const int Oper_Equal = 0;

        /// <summary>
        /// 包含
        /// </summary>
        public const int Oper_Contains = 1;

        #endregion

        #region 计算结果元素和逻辑操作符

        /// <summary>
        /// 逻辑与
        /// </summary>
        public const string LogicOper_And = "And";

        /// <summary>
        /// 逻辑或
        /// </summary>
        public const string LogicOper_Or = "Or";

        /// <summary>
        /// 逻辑与，逻辑操作符类型：0表示逻辑与，1表示逻辑或
        /// </summary>
        public const int LogicOperTypeAnd = 0;

        /// <summary>
        /// 逻辑或，逻辑操作符类型：0表示逻辑与，1表示逻辑或
        /// </summary>
        public const int LogicOperTypeOr = 1;

        #endregion
        
        #region 计算结果元素项

        /// <summary>父子节点关系nodeRelationship的值为1</summary>
        public const string IsNotLeaf = "1";

        /// <summary>书签类型的参考答案</summary>
        public const string StdAnswerType_Single = "0";

        /// <summary>模糊匹配类型的参考答案</summary>
        public const string StdAnswerType_List = "1";

        #endregion


        #region Compare Setting

        #region 数据类型

        /// <summary>
        /// 字符串类型
        /// </summary>
        public const int ValueType_String = 0;

        /// <summary>
        /// 整数类型
        /// </summary>
        public const int ValueType_Int = 1;


        /// <summary>
        /// 小数类型
        /// </summary>
        public const int ValueType_Double = 2;


        /// <summary>
        /// 布尔类型
        /// </summary>
        public const int ValueType_Bool = 3;

        #endregion

        #region 比较操作符

        /// <summary>
        /// 相等
        /// </summary>
        public const int Compare_Equal = 0;

        /// <summary>
        /// 大于
        /// </summary>
        public const int Compare_Grt = 1;

        /// <summary>
        /// 大于等于
        /// </summary>
        public const int Compare_GrtEqual = 2;

        /// <summary>
        /// 小于
        /// </summary>
        public const int Compare_Less = 3;

        /// <summary>
        /// 小于等于
        /// </summary>
        public const int Compare_LessEqual = 4;

        /// <summary>
        /// 不等于
        /// </summary>
        public const int Compare_NotEqual = 5;

        /// <summary>
        /// 包含
        /// </summary>
        public const int Compare_Contains = 6;

        /// <summary>
        /// 不包含
        /// </summary>
        public const int Compare_NotContains = 7;

        /// <summary>
        /// 范围
        /// </summary>
        public const int Compare_Between = 8;

        /// <summary>
        /// 范围分隔符
        /// </summary>
        public const string BetweenSplitChar = "-";

        /// <summary>
        /// 浮点数相等的精度值
        /// </summary>
        public const double Precision = 0.01d;
        #endregion

        #endregion

        #region 忽略结果

        /// <summary>
        /// 忽略所有
        /// </summary>
        public const int Scoring_IgnoreAll = 1;

        #endregion

        /// <summary>
        /// Excel.Sheet
        /// </summary>
        public const string ExcelSheet = "Excel.Sheet";

        /// <summary>
        /// 判断结果-True
        /// </summary>
        public const string Result_True = "true";

        /// <summary>
        /// 判断结果-False
        /// </summary>
        public const string Result_False = "false";

        /// <summary>
        /// 编译成功
        /// </summary>
        public const int Compile_Success = 0;

        #region 数据库变量
        public const string DB_TableSchema = "TableSchema";
        public const string DB_SqlQry = "SqlQry";
        public const string DB_Query = "Query";
        public const string DB_Report = "Report";
        public const string DB_Form = "Form";
        public const string DB_Relation = "Relation";
        #endregion

        #region Control
        public const string DB_Control = "Control";
        public const string DB_Text = "Text";
        #endregion

        #region Macro
        public const string DB_Macro = "Macro";
        #endregion

        /// <summary>
        /// Vfp_Form and Vfp_Report hold the same strings as DB_Form and DB_Report, so a bare value
        /// cannot tell which group it came from; the group must be known from context.
        /// </summary>
        public const string Vfp_Form = "Form";
        public const string Vfp_FormProgram = "FormProgram";
        public const string Vfp_DataRecord = "DataRecord";
        public const string Vfp_Data = "Data";
        public const string Vfp_DataTblView = "DataTblView";
        public const string Vfp_Menu = "Menu";
        public const string Vfp_Report = "Report";

        public const string OperNet_OperFileSys = "OperFileSys";
        public const string OperNet_Http = "Http";
        public const string OperNet_Outlook = "Outlook";

        /// <summary>
        /// The value is "WinOs", not "OperFileSys" as the name's suffix and OperNet_OperFileSys
        /// might suggest.
        /// </summary>
        public const string WinOs_OperFileSys = "WinOs";

        #region 程序的执行状态码

        /// <summary>
        /// Zero is the only success code here; each nonzero value from 1 to 6 stands for one
        /// failure kind named by its constant.
        /// </summary>
        public const int ME_CODE_OK = 0;
        public const int ME_CODE_RUNTIME_ERROR = 1;
        public const int ME_CODE_LIB_NOT_FOUND = 2;
        public const int ME_CODE_RES_NOT_FOUND = 3;
        public const int ME_CODE_PARAM_ERROR = 4;

        public const int ME_CODE_TARGETFILE_NOT_FOUND = 5;
        public const int ME_CODE_TARGETFILE_TOO_LARGE = 6;

        #endregion

        #region Kill Process

        //MsOfficeKillPro 是否关闭Office进程设置（1-需要关闭，0-不需要关闭）
        private static string msOfficeKillProSetting = string.Empty;
        /// <summary>
        /// The Get*KillPro readers return this value when their setting is blank or missing, so
        /// they yield "1" unless the config sets something else.
        /// </summary>
        public const string KillPro_Yes = "1";
        //KsOfficeKillPro 是否关闭WPS Office进程设置（1-需要关闭，0-不需要关闭）
        private static string ksOfficeKillProSetting = string.Empty;
        //PythonKillPro 是否关闭Python进程设置（1-需要关闭，0-不需要关闭）
        private static string pythonKillProSetting = string.Empty;

        /// <summary>
        /// 自动获取界面内容的方式
        /// </summary>
        public static string scoringDetailShowType = "0";

        #endregion

        #region 文件操作数量限制

        //允许比较的Word文档段落数量
        private static int WordParasMax = 0;
        //允许比较的Word文档表格数量
        private static int WordTableMax = 0;

        //允许比较的Excel表格行数
        private static int ExcelRowsMax = 0;
        //允许比较的Excel表格列数
        private static int ExcelColsMax = 0;

        #endregion

        #region  功能函数

        /// <summary>
        /// 获取点制的单位
        /// </summary>
        /// <param name="PointsNumb"></param>
        /// <param name="transType"></param>
        /// <returns></returns>
        public static double PointsToCm_Mm_Inch(float PointsNumb, string transType)
        {
            // Any transType other than the four unit labels falls to default and returns 0, which
            // a caller cannot tell apart from a real zero-length value.
            double result = 0;
            switch (transType)
            {
                // Divisors are points per unit: 72 points per inch, so about 2.835 per millimetre
                // and 28.35 per centimetre. For example 72 points gives 72 / 28.35 = 2.5397,
                // rounded to 2.54 cm, or 25.4 mm, or 1 inch. Results keep two decimals with halves
                // rounded away from zero.
                case "毫米":
                    result = Math.Round((PointsNumb / 2.835), 2, MidpointRounding.AwayFromZero);
                    break;
                case "厘米":
                    result = Math.Round((PointsNumb / 28.35), 2, MidpointRounding.AwayFromZero);
                    break;
                case "磅":
                    result = Math.Round(PointsNumb, 2, MidpointRounding.AwayFromZero);
                    break;
                case "英寸":
                    result = Math.Round(PointsNumb / 72f, 2, MidpointRounding.AwayFromZero);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 单位转换函数-厘米
        /// </summary>
        /// <param name="srcData"></param>
        /// <returns></returns>
        public static double ConvertToCm(short srcData)
        {
            // Treats srcData as twips (1440 per inch) and multiplies by 2.54 cm per inch; 1440
            // gives 2.54 and 720 gives 1.27, kept to three decimals with halves rounded away from
            // zero.
            return Math.Round((srcData * 2.54d / 1440d), 3, MidpointRounding.AwayFromZero);  //保留三位小数，仅四舍五入

        }

        /// <summary>
        /// 返回KS图表参数
        /// </summary>
        /// <param name="strSrc"></param>
        /// <returns></returns>
        public static int SetFindParam(string strSrc)
        {
            int result;
            // Null or empty input maps to ParamsFindAllZero (0) rather than ParamsFindAll (-1);
            // any other text goes to Convert.ToInt32, which throws FormatException for non-numeric
            // text and OverflowException beyond the Int32 range.
            if (string.IsNullOrEmpty(strSrc))
            {
                result = ParamsFindAllZero;
            }
            else
            {
                result = Convert.ToInt32(strSrc);
            }
            return result;
        }

        /// <summary>
        /// 去掉最后一个逗号
        /// </summary>
        /// <param name="strSrc"></param>
        /// <returns></returns>
        public static string RemoveLastSplitChar(string strSrc)
        {
            // Null, empty and whitespace-only input come back unchanged, so callers may get null
            // back.
            if (string.IsNullOrWhiteSpace(strSrc))
            {
                return strSrc;
            }
            // Only one trailing comma is removed: "a,b," becomes "a,b" and "a,," becomes "a,".
            if (strSrc.EndsWith(StringSplitConst))
            {
                return strSrc.Substring(0, strSrc.Length - 1);
            }
            else
            {
                return strSrc;
            }
        }

        /// <summary>
        /// 数字转换为字符串
        /// 
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="item"></param>
        public static void JoinToString(StringBuilder sb, object item)
        {
            // Each item is appended with a trailing comma, so the built string always ends with
            // one, which RemoveLastSplitChar can strip. A null item throws on ToString.
            if (IsNumeric(item.ToString()))
            {
                // Numeric text is rounded to two decimals with Math.Round's default to-even rule
                // at midpoints, unlike the away-from-zero rounding in the converters; "3.14159" is
                // appended as "3.14,". Parsing and formatting follow the current culture.
                sb.Append(Math.Round(double.Parse(item.ToString()), 2).ToString() +
                          StringSplitConst);
            }
            else
            {
                sb.Append(item + StringSplitConst);
            }
        }

        /// <summary>
        /// 判断是否是数字
        /// </summary>
        /// <param name="strSrc"></param>
        /// <returns></returns>
        public static bool IsNumeric(string strSrc)
        {
            if (string.IsNullOrEmpty(strSrc))
            {
                return false;
            }
            double temp;
            // double.TryParse accepts what the current culture's number format allows, including
            // signs and exponents such as "1e3"; null and empty are rejected before it is reached.
            var result = double.TryParse(strSrc, out temp);
            return result;
        }

        #endregion

        #region Word And Excel Count


        /// <summary>
        /// 判断是否关闭Office进程
        /// </summary>
        /// <returns></returns>
        public static string GetMsOfficeKillPro()
        {
            // An empty field means not yet loaded. The first call reads MsOfficeKillPro and caches
            // it, with a blank setting becoming "1", so the field is never empty afterwards and
            // later config edits are not seen.
            if (string.IsNullOrEmpty(msOfficeKillProSetting))
            {
                msOfficeKillProSetting = GetAppSettingValue("MsOfficeKillPro");
                msOfficeKillProSetting = string.IsNullOrEmpty(msOfficeKillProSetting) ? KillPro_Yes : msOfficeKillProSetting;
            }
            return msOfficeKillProSetting;
        }

        /// <summary>
        /// 判断是否关闭WPS进程
        /// </summary>
        /// <returns></returns>
        public static string GetKsOfficeKillPro()
        {
            // Same lazy load as GetMsOfficeKillPro, using the KsOfficeKillPro key and the same "1"
            // default.
            if (string.IsNullOrEmpty(ksOfficeKillProSetting))
            {
                ksOfficeKillProSetting = GetAppSettingValue("KsOfficeKillPro");
                ksOfficeKillProSetting = string.IsNullOrEmpty(ksOfficeKillProSetting) ? KillPro_Yes : ksOfficeKillProSetting;
            }
            return ksOfficeKillProSetting;
        }

        /// <summary>
        /// 判断是否关闭Python进程
        /// </summary>
        /// <returns></returns>
        public static string GetPythonKillPro()
        {
            // Same lazy load, using the PythonKillPro key and the same "1" default.
            if (string.IsNullOrEmpty(pythonKillProSetting))
            {
                pythonKillProSetting = GetAppSettingValue("PythonKillPro");
                pythonKillProSetting = string.IsNullOrEmpty(pythonKillProSetting) ? KillPro_Yes : pythonKillProSetting;
            }
            return pythonKillProSetting;
        }

        /// <summary>
        /// 自动获取界面内容的方式
        /// </summary>
        /// <returns></returns>
        public string GetScoringDetailShowType()
        {
            // Unlike the other getters this is an instance method and reads the config on every
            // call, overwriting the shared static field each time; a blank setting yields "0".
            scoringDetailShowType = GetAppSettingValue("ScoringDetailShowType");
            scoringDetailShowType = string.IsNullOrEmpty(scoringDetailShowType) ? "0" : scoringDetailShowType;
            return scoringDetailShowType;
        }

        /// <summary>
        /// 段落统计最大值
        /// </summary>
        /// <returns></returns>
        public static int GetWordParasMax()
        {
            // Zero marks the value as not loaded. An unparsable or missing setting gives 1000; a
            // setting of 0 parses to 0, so it is returned but never cached and the config is
            // reopened on each call. Negative values are cached as given.
            if (WordParasMax == 0)
            {
                var pt = GetAppSettingValue("WordParasMax");
                int temp;
                WordParasMax = int.TryParse(pt, out temp) ? temp : 1000;   //默认1000段
            }
            return WordParasMax;
        }

        /// <summary>
        /// 表格统计最大值
        /// </summary>
        /// <returns></returns>
        public static int GetWordTableMax()
        {
            if (WordTableMax == 0)
            {
                var pt = GetAppSettingValue("WordTableMax");
                int temp;
                WordTableMax = int.TryParse(pt, out temp) ? temp : 100;   //默认100个表格
                // The floor of 10 applies to parsed and default values alike, so the field is
                // never 0 after loading and is read only once; a setting of 3 becomes 10.
                if (WordTableMax < 10) WordTableMax = 10;  //最少10个
            }
            return WordTableMax;
        }

        /// <summary>
        /// Excel行数统计最大值
        /// </summary>
        /// <returns></returns>
        public static int GetExcelRowsMax()
        {
            if (ExcelRowsMax == 0)
            {
                var pt = GetAppSettingValue("ExcelRowsMax");
                int temp;
                // Default 2000 rows when the setting is missing or unparsable; the
                // zero-means-unloaded rule is the same as in GetWordParasMax.
                ExcelRowsMax = int.TryParse(pt, out temp) ? temp : 2000;   //默认2000行
            }
            return ExcelRowsMax;
        }

        /// <summary>
        /// Excel列数统计最大值
        /// </summary>
        /// <returns></returns>
        public static int GetExcelColsMax()
        {
            if (ExcelColsMax == 0)
            {
                var pt = GetAppSettingValue("ExcelColsMax");
                int temp;
                // Default 50 columns, with the same caching rule as GetWordParasMax.
                ExcelColsMax = int.TryParse(pt, out temp) ? temp : 50;   //默认50列
            }
            return ExcelColsMax;
        }
        #endregion

        #region Python安装路径相关配置
        private static string PythonInstallPath = string.Empty;

        public static string GetPythonInstallPath()
        {
            // A missing setting leaves the path empty, so it is not cached and each call reopens
            // the config file.
            if (string.IsNullOrEmpty(PythonInstallPath))
            {
                PythonInstallPath = GetAppSettingValue("PythonInstallPath");
            }
            return PythonInstallPath;
        }
        #endregion
        #region 读取XML文件的加密方式
        private static string ReadXmlFileEncryptType = string.Empty;

        /// <summary>
        /// 获取读取XML文件的加密方式：MD5或者CRC
        /// </summary>
        /// <returns></returns>
        public static string GetReadXmlFileEncryptType()
        {
            // Returned as configured with no default; an empty result is not cached, so the config
            // is read again on the next call.
            if (string.IsNullOrEmpty(ReadXmlFileEncryptType))
            {
                ReadXmlFileEncryptType = GetAppSettingValue("ReadXmlFileEncryptType");
            }
            return ReadXmlFileEncryptType;
        }
        #endregion

        #region 扩展 Config 中的功能

        public static string GetAppSettingValue(string key) 
        {
            string retStr;
            try
            {
                // RelativeSearchPath is used when the domain sets one, otherwise the application
                // base directory; the file is always named ScoringApp.config.
                string parth = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
                string filePathAndName = Path.Combine(parth, "ScoringApp.config");
                ExeConfigurationFileMap map = new ExeConfigurationFileMap() { ExeConfigFilename = filePathAndName };
                // Opens the mapped file as an exe configuration on every call, with no caching
                // here; the getters above cache instead.
                var cfg = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                // A key absent from appSettings makes the indexer return null, so reading Value
                // throws. That and any load error land in the catch and give an empty string,
                // which the getters treat as "use the default".
                retStr = cfg.AppSettings.Settings[key].Value;
            }
            catch
            {
                retStr = string.Empty;
            }
            return retStr;
        }
        #endregion
    }
}
