/*
 * Reads scoring limits and data-file names from ScoringApp.config and caches the raw strings in
 * static fields. Each getter loads its key through GetAppSettingValue only while its cached string
 * is empty. It then converts the value, falling back to a fixed default when the value is absent
 * or not numeric. An empty result is never cached for the numeric settings, so a missing key is
 * looked up again on every call; a non-empty value is kept for the life of the process.
 */
using System;
using System.Configuration;
using System.IO;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 参数配置类,比如：客观题相关参数等相关参数
    /// </summary>
    public class ParamCfgConst
    {
        private static string msOfficeWordFileSize = string.Empty;
        private static string msOfficeExcelFileSize = string.Empty;
        private static string msOfficePptFileSize = string.Empty;
        private static string scoringDescCharSize = string.Empty;
        private static string osSimulXmlFile = string.Empty;
        private static string ieSimultXmlFile = string.Empty;
        /// <summary>
        /// 获取MsOffice的Word文件限制大小
        /// </summary>
        public static double GetMsOfficeWordFileSize()
        {
            if (string.IsNullOrEmpty(msOfficeWordFileSize))
            {
                msOfficeWordFileSize = GetAppSettingValue("ScoringWordFileSize");
            }

            // A missing or non-numeric setting gives 10; the Excel and Ppt getters below use 30
            // and 20 in the same way.
            return StringUtils.IsNumberic(msOfficeWordFileSize)
                ? Convert.ToDouble(msOfficeWordFileSize)
                : 10d;
        }
        /// <summary>
        /// 获取MsOffice的Excel文件限制大小
        /// </summary>
        public static double GetMsOfficeExcelFileSize()
        {
            if (string.IsNullOrEmpty(msOfficeExcelFileSize))
            {
                msOfficeExcelFileSize = GetAppSettingValue("ScoringExcelFileSize");
            }

            return StringUtils.IsNumberic(msOfficeExcelFileSize)
                ? Convert.ToDouble(msOfficeExcelFileSize)
                : 30d;
        }

        /// <summary>
        /// 获取MsOffice的Ppt文件限制大小
        /// </summary>
        public static double GetMsOfficePptFileSize()
        {
            if (string.IsNullOrEmpty(msOfficePptFileSize))
            {
                msOfficePptFileSize = GetAppSettingValue("ScoringPptFileSize");
            }
            return StringUtils.IsNumberic(msOfficePptFileSize)
                ? Convert.ToDouble(msOfficePptFileSize)
                : 20d;
        }

        /// <summary>
        /// Falls back to 1048576, which is 1024 × 1024, when the setting is missing or not numeric.
        /// </summary>
        public static int GetScoringDescCharSize()
        {
            if (string.IsNullOrEmpty(scoringDescCharSize))
            {
                scoringDescCharSize = GetAppSettingValue("ScoringDescCharSize");
            }
            return StringUtils.IsNumberic(scoringDescCharSize)
                ? Convert.ToInt32(scoringDescCharSize)
                : 1048576;
        }


       /// <summary>
       /// Opens the config file afresh on each call, looking in RelativeSearchPath when it is set
       /// and otherwise in BaseDirectory. Any exception is swallowed and yields an empty string,
       /// including the one raised when the appSettings indexer returns null for a missing key.
       /// </summary>
       public static string GetAppSettingValue(string key)
        {
            try
            {
                var path = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
                string configFullName = Path.Combine(path, "ScoringApp.config");
                ExeConfigurationFileMap map = new ExeConfigurationFileMap {ExeConfigFilename = configFullName};
                var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                var appSettingValue = config.AppSettings.Settings[key].Value;

                return appSettingValue;
            }
            catch 
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Each getter is called afresh, so the text shows current settings or the defaults: Word
        /// 10, Excel 30 and Ppt 20 when no keys are set.
        /// </summary>
        public static string GetFileSizeLimitInfo()
        {
            return "Word最大允许为" + ParamCfgConst.GetMsOfficeWordFileSize() + "M," +
                "Excel最大允许为" + ParamCfgConst.GetMsOfficeExcelFileSize() + "M," +
                "Ppt最大允许为" + ParamCfgConst.GetMsOfficePptFileSize() + "M";
        } 
        public static string OsSimulaXmlFile()
        {
            if (string.IsNullOrEmpty(osSimulXmlFile))
            {
                osSimulXmlFile = GetAppSettingValue("OsSimulaXmlFile");
            }
            // Unlike the numeric getters, this getter stores the default name in the cache, so
            // once OsSimult.data is chosen the config file is not read again for this key.
            if (string.IsNullOrEmpty(osSimulXmlFile))
            {
                osSimulXmlFile = "OsSimult.data";
            }
            return osSimulXmlFile;
        }
        public static string  IESimulaXmlFile()
        {
            if (string.IsNullOrEmpty(ieSimultXmlFile))
            {
                ieSimultXmlFile = GetAppSettingValue("IESimulaXmlFile");
            }
            if (string.IsNullOrEmpty(ieSimultXmlFile))
            {
                ieSimultXmlFile = "IESimult.data";
            }
            return ieSimultXmlFile;
        }
    }
}
