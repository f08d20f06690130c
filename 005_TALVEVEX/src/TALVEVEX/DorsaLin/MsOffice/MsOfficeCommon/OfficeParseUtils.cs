/*
 * Helpers for check-point parameters. SetFindParam turns an optional numeric string into an int.
 * GetObjPropValueByReflection reads a member of any object by name and returns it as a string.
 */
using System.Reflection;
using System;
using Microsoft.Office.Core;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon
{
    public class OfficeParseUtils
    {
        /// <summary>
        /// Null or empty input gives 0; otherwise Convert.ToInt32 parses it, so "3" gives 3 and
        /// "abc" throws FormatException.
        /// </summary>
        public static int SetFindParam(string strSrc)
        {
            if (string.IsNullOrEmpty(strSrc))
            {
                return 0;
            }
            return Convert.ToInt32(strSrc);
        }

        public static string GetObjPropValueByReflection(string fieldName, object obj)
        {
            try
            {
                Type type = obj.GetType();
                PropertyInfo[] pi = type.GetProperties();
                // Public properties are tried first, with a case-sensitive name match, and a null
                // property value converts to an empty string here.
                foreach (PropertyInfo pfo in pi)
                {
                    if (pfo.Name == fieldName)
                    {
                        return Convert.ToString(pfo.GetValue(obj));
                    }
                }

                PropertyInfo[] proInfo = type.GetProperties();
                //1:只获取类自己申明的成员属性。
                //BindingFlags.Public | BindingFlags.Instance 获取类的实列公开的属性。不包括static静态属性。
                PropertyInfo[] pronew = type.GetProperties(BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance);
                FieldInfo[] pi2 = type.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);

                if (type != null)
                {
                    //根据传过来的属性名称获取属性
                    FieldInfo field = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                    // Next comes any instance or static field with that name, public or not.
                    if (field != null)
                    {
                        return Convert.ToString(field.GetValue(obj));
                    }
                }
                // When neither a property nor a field matched, GetProperty returns null and this
                // line throws. That failure, like any other in the block including a null obj,
                // becomes an IllegalMarkParamException naming fieldName.
                var value = type.GetProperty(fieldName).GetValue(obj, null);
                string result = Convert.ToString(value);
                if (string.IsNullOrEmpty(result))
                {
                    return null;
                }
                return result;
            }
            catch
            {
                throw new IllegalMarkParamException("", "获取属性‘" + fieldName + "’值时失败。");
            }
        }
    }
}
