/*
 * Builds a text description of one Excel conditional format, accessed late-bound through dynamic,
 * for whichever property the FormatConditionEnu argument selects. Most branches read one COM
 * property and call ToString on it. The formula branch switches on the condition's numeric Type
 * and writes Chinese phrases for duplicate or unique rules, colour scales, top or bottom ranks,
 * above or below average, and operator-based rules. The border colour branch reads this class's
 * BorderType and passes it through GetBorderStyle. An enum value that matches no branch returns an
 * empty string.
 */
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
            // The empty start is returned as-is by any branch or sub-case that assigns nothing,
            // such as a colour scale whose criteria count is neither 2 nor 3.
            string fcValue = string.Empty;
            int conditionType;
            XlFormatConditionOperator operatorCode;
            int j, iconCriteriaCount;
            XlFormatConditionOperator xlFormatConditionOperator;
            string operatorText;
            // Chooses the phrase by the numeric Type: 8, 3, 5 and 12 have their own branches, and
            // every other Type is described from Formula1 and the operator.
            if (excelEnum == FormatConditionEnu.FormatConditionsFormula)
            {
                conditionType = fc.Type;
                if (conditionType == 8)
                {
                    try
                    {
                        // A DupeUnique of 0 gives the unique label, and any other value gives the
                        // duplicate label. If the property read throws, both labels are joined
                        // with "|".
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
                else if (conditionType == 3)
                {
                    // Count is cast to int so the switch can match it. Criteria are indexed from
                    // 1, and each colour is appended as a raw number.
                    switch ((int)(fc.ColorScaleCriteria.Count))
                    {
                        case 2:
                            fcValue = "双色刻度-";
                            // For example, two criteria with colours 255 and 65280 give
                            // "双色刻度-255|65280".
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
                else if (conditionType == 5)
                {
                    // The replacements act on the text of TopBottom, so 0 becomes 后 and 1 becomes
                    // 前. With TopBottom 1, Rank 10 and Percent true, the result is "前10%".
                    fcValue = fc.TopBottom.ToString().Replace("0", "后").Replace("1", "前") + fc.Rank.ToString() + (Convert.ToBoolean(fc.Percent) ? "%" : "");
                }
                else if (conditionType == 12)
                {
                    // The same text replacement maps AboveBelow 0 to 高于平均值 and 1 to 低于平均值.
                    fcValue = fc.AboveBelow.ToString().Replace("0", "高于平均值").Replace("1", "低于平均值");
                }

                else
                {
                    try
                    {
                        if (fc.Type != 8)
                        {
                            // Any exception from here down to the operator phrases is caught below
                            // and turned into a fixed error text.
                            fcValue = fc.Formula1.ToString();
                        }
                        if (!String.IsNullOrEmpty(fcValue))
                        {
                            // Only one leading "=" is removed, so "=A1>5" becomes "A1>5".
                            if (fcValue.Substring(0, 1) == "=")
                            {
                                fcValue = fcValue.Substring(1);
                            }
                        }
                        // Type 2 returns the bare formula. Type 9 skips the operator lookup and
                        // reaches the final return with the stripped formula.
                        if (conditionType == 2)
                        {
                            return fcValue;
                        }
                        else if (conditionType != 9)
                        {
                            // The late-bound Operator value is cast so it can be compared with the
                            // interop enum.
                            operatorCode = (XlFormatConditionOperator)fc.Operator;
                            string formula2;
                            if (operatorCode == XlFormatConditionOperator.xlBetween)
                            {
                                // The range phrase is built only when Formula1 is non-empty and
                                // Formula2 has at least one character. Otherwise the bare Formula1
                                // text remains. With "=1" and "=10" the result is "介于1与10之间".
                                formula2 = fc.Formula2;
                                if (!String.IsNullOrEmpty(fcValue) && formula2.Length >= 1)
                                {
                                    if (formula2.Substring(0, 1) == "=")
                                    {
                                        formula2 = formula2.Substring(1);
                                    }
                                    fcValue = "介于" + fcValue + "与" + formula2 + "之间";
                                }
                            }
                            else if (operatorCode == XlFormatConditionOperator.xlNotBetween)
                            {
                                // This mirrors the between case with the negated wording, so "=1"
                                // and "=10" give "未介于1与10之间".
                                formula2 = fc.Formula2;
                                if (!String.IsNullOrEmpty(fcValue) && formula2.Length >= 1)
                                {
                                    if (formula2.Substring(0, 1) == "=")
                                    {
                                        formula2 = formula2.Substring(1);
                                    }
                                    fcValue = "未介于" + fcValue + "与" + formula2 + "之间";
                                }
                            }
                            else if (operatorCode == XlFormatConditionOperator.xlEqual)
                            {
                                // Each single-value operator puts its word before the formula. For
                                // example, a greater-than rule on "5" gives "大于5". Operators not
                                // listed keep the bare formula.
                                fcValue = "等于" + fcValue + "";
                            }
                            else if (operatorCode == XlFormatConditionOperator.xlNotEqual)
                            {
                                fcValue = "不等于" + fcValue + "";
                            }
                            else if (operatorCode == XlFormatConditionOperator.xlGreater)
                            {
                                fcValue = "大于" + fcValue + "";
                            }
                            else if (operatorCode == XlFormatConditionOperator.xlLess)
                            {
                                fcValue = "小于" + fcValue + "";
                            }
                            else if (operatorCode == XlFormatConditionOperator.xlGreaterEqual)
                            {
                                fcValue = "大于或等于" + fcValue + "";
                            }
                            else if (operatorCode == XlFormatConditionOperator.xlLessEqual)
                            {
                                fcValue = "小于或等于" + fcValue + "";
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A failure anywhere in the operator-based path returns this message
                        // instead of throwing. The other branches have no catch, so their
                        // exceptions reach the caller.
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
                // XlInBorder reads Color from the whole Borders collection, while any other
                // BorderType reads a single border chosen through GetBorderStyle.
                if (BorderType == BorderEnu.XlInBorder)
                {
                    // A DBNull colour is reported with the label 混合型 rather than a number. Because
                    // fcValue starts empty, the result is just the label or the colour.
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
                // Passing false for both arguments gives a relative address without $ signs, for
                // example "A1:B5" rather than "$A$1:$B$5".
                fcValue = fc.AppliesTo.AddressLocal(false, false);
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsBarFillType)
            {
                fcValue = fc.BarFillType.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsColorScaleType)
            {
                // For a Type 3 format the result is the number of colour scale criteria, such as
                // "2" or "3". Any other Type gets a fixed message.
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
                // This returns the condition's numeric Type as text, not the specific icon set.
                fcValue = fc.Type.ToString();
            }
            else if (excelEnum == FormatConditionEnu.FormatConditionsIconSetIcon)
            {
                if (fc.Type == 6)
                {
                    // Icons are read with 1-based indexes and joined by spaces, and the trailing
                    // space is trimmed, so three criteria with icons 1, 2 and 3 give "1 2 3".
                    iconCriteriaCount = fc.IconCriteria.Count;
                    for (j = 1; j <= iconCriteriaCount; j++)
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
                    iconCriteriaCount = fc.IconCriteria.Count;
                    for (j = 1; j <= iconCriteriaCount; j++)
                    {
                        // Each criterion's operator is mapped to a word. An operator not covered
                        // by the switch leaves operatorText empty, so the phrase starts with a
                        // space.
                        xlFormatConditionOperator = (XlFormatConditionOperator)fc.IconCriteria(j).Operator;
                        operatorText = "";
                        switch (xlFormatConditionOperator)
                        {
                            case XlFormatConditionOperator.xlBetween:
                                operatorText = "介于";
                                break;
                            case XlFormatConditionOperator.xlEqual:
                                operatorText = "等于";
                                break;
                            case XlFormatConditionOperator.xlGreater:
                                operatorText = "大于";
                                break;
                            case XlFormatConditionOperator.xlGreaterEqual:
                                operatorText = "大于等于";
                                break;
                            case XlFormatConditionOperator.xlLess:
                                operatorText = "小于";
                                break;
                            case XlFormatConditionOperator.xlLessEqual:
                                operatorText = "小于等于";
                                break;
                            case XlFormatConditionOperator.xlNotBetween:
                                operatorText = "不介于";
                                break;
                            case XlFormatConditionOperator.xlNotEqual:
                                operatorText = "不等于";
                                break;
                        }
                        // Each criterion adds "operator value 显示图标icon、". Trim('、') then removes
                        // the trailing separator, so a greater-or-equal criterion with value 67
                        // and icon 1 ends as "大于等于 67 显示图标1".
                        fcValue += string.Format("{0} {1} 显示图标{2}、", operatorText, fc.IconCriteria(j).Value, fc.IconCriteria(j).Icon);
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
            // Every branch without its own return, including the formula branch for Type 9 and
            // operator rules, finishes here.
            return fcValue;
        }
    }
}
