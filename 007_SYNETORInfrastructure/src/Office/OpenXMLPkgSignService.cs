/*
 * Writes a named string into the custom properties part of a .docx, .xlsx or .pptx package and
 * reads it back; the signature methods fix that name to signPropertyName. The public entry points
 * first check that the file exists, then pick the Word, Excel or PowerPoint handler from the
 * extension, and turn any exception into false or an empty string. All three writers share
 * AddCustomProperty, which replaces any entry with the same name and renumbers the property IDs;
 * all three readers share GetPropVal. Built-in properties such as the last-saved time are found by
 * reflection over the package's PackageProperties object, matching the property by name.
 */
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.VariantTypes;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;

namespace SYNETOR.Infrastructure.Office
{
    /// <summary>
    /// ms office文件签名盖章封装服务
    /// </summary>
    public static class OpenXMLPkgSignService
    {
        /// <summary>
        /// 签名自定义属性名
        /// </summary>
        private const string signPropertyName = "cbtSign";

        /// <summary>
        /// 添加ms office文件的自定义属性
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <param name="val">属性值</param>
        /// <returns>正样返回true，负样返回false</returns>
        public static bool AddCustomPropertyToMsOffice(string fileFullName, string key, string val)
        {
            // A null, empty or missing path is rejected here, before any package is opened.
            if (string.IsNullOrEmpty(fileFullName)
                || !File.Exists(fileFullName))
                return false;
            try
            {
                // Path.GetExtension keeps the leading dot and the comparison ignores case, so
                // "Report.DOCX" yields ".DOCX" and goes to the Word handler.
                string ext = Path.GetExtension(fileFullName);
                if (ext.Equals(".docx", StringComparison.OrdinalIgnoreCase))
                    return AddCustomPropertyToWord(fileFullName, key, val);
                else if (ext.Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                    return AddCustomPropertyToExcel(fileFullName, key, val);
                else if (ext.Equals(".pptx", StringComparison.OrdinalIgnoreCase))
                    return AddCustomPropertyToPpt(fileFullName, key, val);
            }
            catch
            {
                // Any failure while opening or writing the package, for example a file that is not
                // a valid Open XML package, ends here as false.
                return false;
            }
            return false;
        }

        /// <summary>
        /// 获取文件的自定义属性
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <returns>属性值</returns>
        public static string GetCustomPropertiesOfMsOffice(string fileFullName, string key)
        {
            if (string.IsNullOrEmpty(fileFullName)
                || !File.Exists(fileFullName))
                return string.Empty;
            try
            {
                string ext = Path.GetExtension(fileFullName);
                if (ext.Equals(".docx", StringComparison.OrdinalIgnoreCase))
                    return GetCustomPropertiesOfWord(fileFullName, key);
                else if (ext.Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                    return GetCustomPropertiesOfExcel(fileFullName, key);
                else if (ext.Equals(".pptx", StringComparison.OrdinalIgnoreCase))
                    return GetCustomPropertiesOfPpt(fileFullName, key);
            }
            catch
            {
                // Exceptions from the readers end here, including the one raised when a file has
                // no custom properties part at all.
                return string.Empty;
            }
            // Reached for any extension other than the three handled, giving the same empty string
            // as a missing property.
            return string.Empty;
        }
        #region MS Word
        /// <summary>
        /// 添加word文件的自定义属性
        /// </summary>
        /// <param name="fileName">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <param name="val">属性值</param>
        /// <returns>正样返回true，负样返回false</returns>
        public static bool AddCustomPropertyToWord(string fileName, string key, string val)
        {
            // Opening with true makes the package editable, and the changes made inside are
            // written back when the using block disposes the document.
            using (WordprocessingDocument document
                = WordprocessingDocument.Open(fileName, true))
            {
                CustomFilePropertiesPart customProps = document.CustomFilePropertiesPart;
                // A file that has never had custom properties gets a new part with an empty
                // Properties root, so AddCustomProperty has a root to append to.
                if (customProps == null)
                {
                    customProps = document.AddCustomFilePropertiesPart();
                    customProps.Properties
                        = new DocumentFormat.OpenXml.CustomProperties.Properties();
                }
                customProps = AddCustomProperty(customProps, key, val);
            }
            return true;
        }

        /// <summary>
        /// 获取word文件的自定义属性
        /// </summary>
        /// <param name="filename">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <returns>属性值</returns>
        private static string GetCustomPropertiesOfWord(string filename, string key)
        {
            string propVal;
            // Opened read-only, so reading a property does not write to the file.
            using (WordprocessingDocument document =
                WordprocessingDocument.Open(filename, false))
            {
                // Names are matched exactly and case-sensitively, and the first match wins; no
                // match gives null, which GetPropVal maps to an empty string.
                propVal = GetPropVal(document.CustomFilePropertiesPart
                    .Properties.Elements<CustomDocumentProperty>()
                    .Where(p => p.Name.Value == key).FirstOrDefault());
            }
            return propVal;
        }

        #endregion

        #region MS Excel
        /// <summary>
        /// 添加Excel文件的自定义属性
        /// </summary>
        /// <param name="fileName">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <param name="val">属性值</param>
        /// <returns>正样返回true，负样返回false</returns>
        public static bool AddCustomPropertyToExcel(string fileName, string key, string val)
        {
            using (SpreadsheetDocument document
                = SpreadsheetDocument.Open(fileName, true))
            {
                // Same steps as the Word writer: create the part with an empty root when it is
                // absent, then hand it to AddCustomProperty.
                CustomFilePropertiesPart customProps = document.CustomFilePropertiesPart;
                if (customProps == null)
                {
                    customProps = document.AddCustomFilePropertiesPart();
                    customProps.Properties
                        = new DocumentFormat.OpenXml.CustomProperties.Properties();
                }
                customProps = AddCustomProperty(customProps, key, val);
            }
            return true;
        }

        /// <summary>
        /// 获取Excel文件的自定义属性
        /// </summary>
        /// <param name="filename">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <returns>属性值</returns>
        private static string GetCustomPropertiesOfExcel(string filename, string key)
        {
            string propVal;
            using (SpreadsheetDocument document =
                SpreadsheetDocument.Open(filename, false))
            {
                // Same lookup as for Word; a workbook without a custom properties part throws
                // here, and the caller returns an empty string.
                propVal = GetPropVal(document.CustomFilePropertiesPart
                    .Properties.Elements<CustomDocumentProperty>()
                    .Where(p => p.Name.Value == key).FirstOrDefault());
            }
            return propVal;
        }
        #endregion

        #region MS PowerPoint
        /// <summary>
        /// 添加PowerPoint文件的自定义属性
        /// </summary>
        /// <param name="fileName">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <param name="val">属性值</param>
        /// <returns>正样返回true，负样返回false</returns>
        public static bool AddCustomPropertyToPpt(string fileName, string key, string val)
        {
            using (PresentationDocument document
                = PresentationDocument.Open(fileName, true))
            {
                // Same steps as the Word writer: an absent part is created with an empty root
                // before the shared add step.
                CustomFilePropertiesPart customProps = document.CustomFilePropertiesPart;
                if (customProps == null)
                {
                    customProps = document.AddCustomFilePropertiesPart();
                    customProps.Properties
                        = new DocumentFormat.OpenXml.CustomProperties.Properties();
                }
                customProps = AddCustomProperty(customProps, key, val);
            }
            return true;
        }

        /// <summary>
        /// 获取PowerPoint文件的自定义属性
        /// </summary>
        /// <param name="filename">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <returns>属性值</returns>
        private static string GetCustomPropertiesOfPpt(string filename, string key)
        {
            string propVal;
            using (PresentationDocument document =
                PresentationDocument.Open(filename, false))
            {
                // Same lookup as for Word; a presentation without a custom properties part throws
                // here, and the caller returns an empty string.
                propVal = GetPropVal(document.CustomFilePropertiesPart
                    .Properties.Elements<CustomDocumentProperty>()
                    .Where(p => p.Name.Value == key).FirstOrDefault());
            }
            return propVal;
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 添加自定义属性
        /// </summary>
        /// <param name="customProps">CustomFilePropertiesPart对象</param>
        /// <param name="key">属性Key</param>
        /// <param name="val">属性值</param>
        /// <returns>CustomFilePropertiesPart对象</returns>
        private static CustomFilePropertiesPart AddCustomProperty(CustomFilePropertiesPart customProps,
            string key, string val)
        {
            // The value is always stored as a VTLPWSTR string element, which is the element
            // GetPropVal reads back.
            var customProp = new CustomDocumentProperty();
            customProp.VTLPWSTR = new VTLPWSTR(val);

            // Every custom property written here carries this same fixed format ID alongside its
            // name.
            customProp.FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
            customProp.Name = key;

            var properties = customProps.Properties;
            // With a null root nothing is changed or saved, and the part is returned as it came
            // in.
            if (properties != null)
            {
                // Only the first existing entry with the same name is removed, so rewriting a key
                // leaves one entry for it, now placed last; for example, setting cbtSign again
                // moves it from the front to the end of the list.
                var prop = properties.Where(p => ((CustomDocumentProperty)p).Name.Value == key)
                                            .FirstOrDefault();
                if (prop != null)
                    prop.Remove();
                properties.AppendChild(customProp);

                // After the removal and the append, IDs are reassigned in document order starting
                // at 2, so they stay unique and gapless; with three properties they become 2, 3
                // and 4.
                int pid = 2;
                foreach (CustomDocumentProperty item in properties)
                    item.PropertyId = pid++;

                // Saving writes the edited XML into the part; the package itself is written when
                // the caller disposes the document.
                properties.Save();
            }
            return customProps;
        }

        /// <summary>
        /// 获取自定义属性String值
        /// </summary>
        /// <param name="prop">属性对象</param>
        /// <returns>属性值</returns>
        private static string GetPropVal(CustomDocumentProperty prop)
        {
            // Only the string variant is read; a null property, meaning no name matched, gives an
            // empty string.
            if (prop != null)
                return prop.VTLPWSTR.Text;
            else
                return string.Empty;
        }
        #endregion

        #region MS Office文件签名服务
        /// <summary>
        /// 添加MS Office文件签名
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <param name="sign">签名签章字符串</param>
        public static void AddSign(string fileFullName, string sign)
        {
            // The success flag from AddCustomPropertyToMsOffice is dropped, and any earlier
            // signature on the file is replaced, not kept.
            AddCustomPropertyToMsOffice(fileFullName, signPropertyName, sign);
        }

        /// <summary>
        /// 获取MS Office文件签名字符串
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <returns>签名签章字符串</returns>
        public static string GetSign(string fileFullName)
        {
            // An empty string comes back for a missing file, an unsupported extension, a file that
            // was never signed, or any read error.
            return GetCustomPropertiesOfMsOffice(fileFullName, signPropertyName);
        }
        
        /// <summary>
        /// 判断文件是否是支持的文件类型
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <returns>true支持，false不支持</returns>
        public static bool SupportFile(string fileName)
        {
            // The literal is the receiver of Equals, so a null or empty extension, from a null or
            // extension-less name, simply gives false.
            string ext = Path.GetExtension(fileName);
            return ".pptx".Equals(ext, StringComparison.OrdinalIgnoreCase)
                || ".xlsx".Equals(ext, StringComparison.OrdinalIgnoreCase)
                || ".docx".Equals(ext, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 获取文档属性通用方法
        /// <summary>
        /// 获取文件的上一次保存时间
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <returns>最后保存时间</returns>
        public static string GetLastSavedTime(string fileFullName)
        {
            // "Modified" is matched against the PackageProperties property names by GetFileProps,
            // and the result is the ToString text of its value.
            string key = "Modified";
            return GetFileProps(fileFullName, key);
        }

        /// <summary>
        /// 获取文件的属性
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <param name="key">属性Key</param>
        /// <returns>属性值</returns>
        public static string GetFileProps(string fileFullName, string key)
        {
            if (string.IsNullOrEmpty(fileFullName)
                || !File.Exists(fileFullName))
                return string.Empty;
            try
            {
                PackageProperties pp = null;
                string ext = Path.GetExtension(fileFullName);
                // pp stays null for an unsupported extension; the GetType call that follows then
                // throws into the catch, giving an empty string.
                pp = GetPkgProps(fileFullName, pp, ext);

                // Reflection lists the public properties of the runtime type, and the key is
                // matched without regard to case, so "modified" and "Modified" find the same
                // property.
                var props = pp.GetType().GetProperties();
                foreach (var itm in props)
                {
                    if (itm != null && itm.Name.Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        // A property whose value is null, such as an unset date, throws on
                        // ToString and ends in the empty-string catch; a set date is formatted
                        // with the current culture.
                        return itm.GetValue(pp, null).ToString();
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Chooses the reader by extension; pp arrives null from GetFileProps and is returned
        /// unchanged when no extension matches.
        /// </summary>
        private static PackageProperties GetPkgProps(string fileFullName, PackageProperties pp, string ext)
        {
            if (ext.Equals(".docx", StringComparison.OrdinalIgnoreCase))
                pp = GetPropValueOfWord(fileFullName);
            else if (ext.Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                pp = GetPropValueOfExcel(fileFullName);
            else if (ext.Equals(".pptx", StringComparison.OrdinalIgnoreCase))
                pp = GetPropValueOfPpt(fileFullName);
            return pp;
        }

        /// <summary>
        /// 获取OpenXML文件的属性对象
        /// </summary>
        /// <param name="filename">文件全名</param>
        /// <returns>属性对象</returns>
        private static PackageProperties GetPropValueOfWord(string filename)
        {
            PackageProperties pp;
            using (WordprocessingDocument document = WordprocessingDocument.Open(filename,
                false))
            {
                pp = document.PackageProperties;
            }
            return pp;
        }

        /// <summary>
        /// 获取OpenXML文件的属性对象
        /// </summary>
        /// <param name="filename">文件全名</param>
        /// <returns>属性对象</returns>
        private static PackageProperties GetPropValueOfExcel(string filename)
        {
            PackageProperties pp;
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(filename,
                false))
            {
                pp = document.PackageProperties;
            }
            return pp;
        }

        /// <summary>
        /// 获取OpenXML文件的属性对象
        /// </summary>
        /// <param name="filename">文件全名</param>
        /// <returns>属性对象</returns>
        private static PackageProperties GetPropValueOfPpt(string filename)
        {
            PackageProperties pp;
            // Opened read-only; only the package's core properties object is taken from it.
            using (PresentationDocument document = PresentationDocument.Open(filename,
                false))
            {
                pp = document.PackageProperties;
            }
            return pp;
        }
        #endregion
    }
}
