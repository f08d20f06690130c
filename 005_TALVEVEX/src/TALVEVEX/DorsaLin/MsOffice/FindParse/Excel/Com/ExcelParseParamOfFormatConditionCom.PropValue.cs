using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using System;
using System.Linq;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// 用于获取设置的条件格式信息的类
    /// </summary>
    public partial class ExcelParseParamOfFormatConditionCom : AbstractExcelParseParamOfFormatCondition
    {
        /// <summary>
        /// 获取设置的条件格式信息
        /// </summary>
        /// <param name="fc">Excel的设置的条件格式信息</param>
        /// <param name="excelEnum">参数的枚举</param>
        /// <returns></returns>
        public string GetFcPropValue(dynamic fc, FormatConditionEnu excelEnum)
        {
            string fcValue = string.Empty;
            int n;
            int result;
            int j, num3;
            XlFormatConditionOperator xlFormatConditionOperator;
            string str3;
            if (excelEnum == FormatConditionEnu.FormatConditionsFormula)
            {
                n = fc.Type;
                if (n == 8)
                {
                    try
                    {
                        if (fc.DupeUnique == 0)
                        {
                            fcValue = "唯一值";
                        }
                        else
                        {
                            fcValue = "重复值";
                        }
                    }
                    catch
                    {
                        fcValue = "唯一值|重复值";
                    }
                }
                else if (n == 3)
                {
                    switch ((int)(fc.ColorScaleCriteria.Count))
                    {
                        case 2:
                            fcValue = "双色刻度-";
                            fcValue += fc.ColorScaleCriteria(1).FormatColor.Color + "|";
                            fcValue += fc.ColorScaleCriteria(2).FormatColor.Color;
                            break;
                        case 3:
                            fcValue = "三色刻度-";
                            fcValue += fc.ColorScaleCriteria(1).FormatColor.Color + "|";
                            fcValue += fc.ColorScaleCriteria(2).FormatColor.Color + "|";
                            fcValue += fc.ColorScaleCriteria(3).FormatColor.Color;
                            break;

                    }
                }
                else if (n == 5)
                {
                    fcValue = fc.TopBottom.ToString().Replace("0", "后").Replace("1", "前") + fc.Rank.ToString() + (Convert.ToBoolean(fc.Percent) ? "%" : "");
                }
                else if (n == 12)
                {
                    fcValue = fc.AboveBelow.ToString().Replace("0", "高于平均值").Replace("1", "低于平均值");
                }

                else
                {
                    try
                    {
                        if (fc.Type != 8)
                        {
                            fcValue = fc.Formula1.ToString();
                        }
                        if (!String.IsNullOrEmpty(fcValue))
                        {
                            if (fcValue.Substring(0, 1) == "=")
                            {
                                fcValue = fcValue.Substring(1);
                            }
                        }
                        if (n == 2)
                        {
                            return fcValue;
                        }
                        else if (n != 9)
                        {
                            result = fc.Operator;
                            string str4;
                            if (result == 1)
                            {
                                str4 = fc.Formula2;
                                if (!String.IsNullOrEmpty(fcValue) && str4.Length >= 1)
                                {
                                    if (str4.Substring(0, 1) == "=")
                                    {
                                        str4 = str4.Substring(1);
                                    }
                                    fcValue = "介于" + fcValue + "与" + str4 + "之间";
                                }
                            }
                            else if (result == 2)
                            {
                                str4 = fc.Formula2;
                                if (!String.IsNullOrEmpty(fcValue) && str4.Length >= 1)
                                {
                                    if (str4.Substring(0, 1) == "=")
                                    {
                                        str4 = str4.Substring(1);
                                    }
                                    fcValue = "未介于" + fcValue + "与" + str4 + "之间";
                                }
                            }
                            else if (result == 3)
                            {
                                fcValue = "等于" + fcValue + "";
                            }
                            else if (result == 4)
                            {
                                fcValue = "不等于" + fcValue + "";
                            }
                            else if (result == 5)
                            {
                                fcValue = "大于" + fcValue + "";
                            }
                            else if (result == 6)
                            {
                                fcValue = "小于" + fcValue + "";
                            }
                            else if (result == 7)
                            {
                                fcValue = "大于或等于" + fcValue + "";
                            }
                            else if (result == 8)
                            {
                                fcValue = "小于或等于" + fcValue + "";
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return "获取FormatConditionsFormula出错";
                    }
                }
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsInteriorColor)
            {
                fcValue = fc.Interior.Color.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsInteriorTintAndShade)
            {
                fcValue = fc.Interior.TintAndShade.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsBorderColor)
            {
                if (BorderType == BorderEnu.XlInBorder)
                {
                    if (DBNull.Value.Equals(fc.Borders.Color))
                    {
                        fcValue = fcValue + "混合型";
                    }
                    else
                    {
                        fcValue = fcValue + fc.Borders.Color.ToString();
                    }
                }
                else
                {
                    if (DBNull.Value.Equals(fc.Borders[GetBorderStyle(BorderType)].Color))
                    {
                        fcValue = fcValue + "混合型";
                    }
                    else
                    {
                        fcValue = fcValue + fc.Borders[GetBorderStyle(BorderType)].Color.ToString();
                    }
                }
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsColor)
            {
                fcValue = fc.Font.Color.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsBarColor)
            {
                fcValue = fc.BarColor.Color.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsBold)
            {
                fcValue = fc.Font.Bold.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsRank)
            {
                fcValue = fc.Rank.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsRange)
            {
                fcValue = fc.AppliesTo.AddressLocal(false, false);
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsBarFillType)
            {
                fcValue = fc.BarFillType.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsColorScaleType)
            {
                if (fc.Type == 3)
                {
                    fcValue = fc.ColorScaleCriteria.Count.ToString();
                }
                else
                {
                    fcValue = "未设置过色阶的条件格式";
                }
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsIconSetType)
            {
                fcValue = fc.Type.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsIconSetIcon)
            {
                if (fc.Type == 6)
                {
                    num3 = fc.IconCriteria.Count;
                    for (j = 1; j <= num3; j++)
                    {
                        fcValue += fc.IconCriteria(j).Icon + " ";
                    }
                    fcValue = fcValue.Trim();
                }
                else
                {
                    fcValue = "未设置过图标集的条件格式";
                }
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsIconSetValue)
            {
                if (fc.Type == 6)
                {
                    num3 = fc.IconCriteria.Count;
                    for (j = 1; j <= num3; j++)
                    {
                        xlFormatConditionOperator = (XlFormatConditionOperator)fc.IconCriteria(j).Operator;
                        str3 = "";
                        switch (xlFormatConditionOperator)
                        {
                            case XlFormatConditionOperator.xlBetween:
                                str3 = "介于";
                                break;
                            case XlFormatConditionOperator.xlEqual:
                                str3 = "等于";
                                break;
                            case XlFormatConditionOperator.xlGreater:
                                str3 = "大于";
                                break;
                            case XlFormatConditionOperator.xlGreaterEqual:
                                str3 = "大于等于";
                                break;
                            case XlFormatConditionOperator.xlLess:
                                str3 = "小于";
                                break;
                            case XlFormatConditionOperator.xlLessEqual:
                                str3 = "小于等于";
                                break;
                            case XlFormatConditionOperator.xlNotBetween:
                                str3 = "不介于";
                                break;
                            case XlFormatConditionOperator.xlNotEqual:
                                str3 = "不等于";
                                break;
                        }
                        fcValue += string.Format("{0} {1} 显示图标{2}、", str3, fc.IconCriteria(j).Value, fc.IconCriteria(j).Icon);
                    }
                    fcValue = fcValue.Trim('、');
                }
                else
                {
                    fcValue = "未设置过图标集的条件格式";
                }
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsShowValue)
            {
                fcValue = fc.ShowValue.ToString();
            }
            return fcValue;
        }
    }
}
