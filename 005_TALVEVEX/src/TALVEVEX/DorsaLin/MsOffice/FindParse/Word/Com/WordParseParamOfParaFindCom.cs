using System;
using System.Linq;
using System.Xml.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using MSOffice = Microsoft.Office.Core;
using MSWord = Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    /// <summary>
    /// Com下查找Word中段落格式信息，与 WordParseParamOfParaFindXml 解析相同的属性：
    /// 查找文字取其在段落中第一个字符的格式（OpenXml 版取段落中第一个属于查找文字的 Run 的格式），颜色名称用 OpenXml 版的转换。
    /// </summary>
    public class WordParseParamOfParaFindCom : AbstractWordParseParamOfParaFind
    {
        private ILogger log = LoggerClient.GetLogger("WordParseParamOfParaFindCom");

        /// <summary>
        /// 颜色与主题色名称的转换（OpenXml 版的方法）
        /// </summary>
        private readonly WordParseParamOfParaFindXml colorNames = new WordParseParamOfParaFindXml();

        /// <summary>
        /// 按 MsoThemeColorIndex 排列的主题色方案名称（对应 OpenXml 版的 ThemeColorName1）
        /// </summary>
        private static readonly string[] SchemeNames = { "无", "深色主色 1", "浅色主色 1", "深色主色 2", "浅色主色 2", "强调文字颜色 1", "强调文字颜色 2", "强调文字颜色 3",
            "强调文字颜色 4", "强调文字颜色 5", "强调文字颜色 6", "超链接颜色", "已访问的超链接颜色", "文本 1", "背景 1", "文本 2", "背景 2" };

        /// <summary>
        /// 按 MsoThemeColorIndex 排列的 Office 主题颜色名称与其它主题的列名称（对应 OpenXml 版的 ThemeColorName2）
        /// </summary>
        private static readonly string[] OfficeThemeColorNames = { "", "", "", "", "", "蓝色", "红色", "橄榄色", "紫色", "水绿色", "橙色", "", "", "黑色", "白色", "深蓝", "茶色" };
        private static readonly string[] ThemeColumnNames = { "", "", "", "", "", "第五列", "第六列", "第七列", "第八列", "第九列", "第十列", "", "", "第二列", "第一列", "第四列", "第三列" };

        private const int WdColorAutomatic = -16777216;

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            KsAnswerOfString ksAnswer = new KsAnswerOfString();

            MSWord._Document doc = obj as MSWord._Document;
            if (doc == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfParaFindCom", "不是要求的MSWord._Document类型");
            }

            WordParaFindEnum pPara = WordParaFindEnum.NotSupport;
            try
            {
                pPara = (WordParaFindEnum)Enum.Parse(typeof(WordParaFindEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                pPara = WordParaFindEnum.NotSupport;
            }

            if (pPara == WordParaFindEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }

            if (pPara == WordParaFindEnum.FontSpacing || pPara == WordParaFindEnum.Points
                || pPara == WordParaFindEnum.FontColor || pPara == WordParaFindEnum.TextShadowStyle)
            {
                ksAnswer.KsAnswerTxt = "";
                //若段落号为-1则检查至全文结尾
                int i0 = Para == -1 ? 1 : Para;
                int i1 = Para == -1 ? Math.Min((int)doc.Paragraphs.Count, ScoringConst.GetWordParasMax()) : Para;
                for (int i = i0; i <= i1; i++)
                {
                    dynamic font = GetFindFont(doc, doc.Paragraphs[i]);
                    if (font == null)
                    {
                        continue;
                    }
                    if (pPara == WordParaFindEnum.FontSpacing)
                    {
                        // 字符间距：磅转为 OpenXml 的二十分之一磅，未设置时为空
                        float spacing = font.Spacing;
                        if (spacing != 0)
                        {
                            ksAnswer.KsAnswerTxt = Math.Round(spacing * 20).ToString();
                        }
                    }
                    else if (pPara == WordParaFindEnum.Points)
                    {
                        ksAnswer.KsAnswerTxt = font.Size.ToString();
                    }
                    else if (pPara == WordParaFindEnum.FontColor)
                    {
                        ksAnswer.KsAnswerTxt = Convert.ToInt32(font.Color) == WdColorAutomatic ? "auto" : ToHex(font.TextColor.RGB);
                    }
                    else if (pPara == WordParaFindEnum.TextShadowStyle)
                    {
                        dynamic shadow = font.TextShadow;
                        if (Convert.ToInt32(shadow.Visible) != (int)MSOffice.MsoTriState.msoFalse)
                        {
                            ksAnswer.KsAnswerTxt = ((MSOffice.MsoShadowStyle)Convert.ToInt32(shadow.Style)).ToString();
                        }
                    }
                    return ksAnswer;
                }

                ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                return ksAnswer;
            }
            else if (pPara == WordParaFindEnum.FillTextEffect || pPara == WordParaFindEnum.FillTextEffectType
                || pPara == WordParaFindEnum.IsTextEffectReflectionExist || pPara == WordParaFindEnum.TextOutlineEffectColor
                || pPara == WordParaFindEnum.TextOutlineEffectLineWidth)
            {
                dynamic font = GetFindFont(doc, doc.Paragraphs[Para]);
                if (font == null)
                {
                    ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                    return ksAnswer;
                }
                if (pPara == WordParaFindEnum.FillTextEffect)
                {
                    ksAnswer.KsAnswerTxt = GetFillTextEffect(doc, font);
                }
                else if (pPara == WordParaFindEnum.FillTextEffectType)
                {
                    ksAnswer.KsAnswerTxt = GetFillTextEffectType(font.Fill);
                }
                else if (pPara == WordParaFindEnum.IsTextEffectReflectionExist)
                {
                    // MsoReflectionType：0 为无映像
                    ksAnswer.KsAnswerTxt = Convert.ToInt32(font.Reflection.Type) > 0 ? "true" : "false";
                }
                else
                {
                    ksAnswer.KsAnswerTxt = "无";
                    dynamic line = font.Line;
                    if (Convert.ToInt32(line.Visible) != (int)MSOffice.MsoTriState.msoFalse)
                    {
                        if (pPara == WordParaFindEnum.TextOutlineEffectColor)
                        {
                            int theme = Convert.ToInt32(line.ForeColor.ObjectThemeColor);
                            ksAnswer.KsAnswerTxt = theme > 0 ? SchemeNames[theme] : colorNames.word_Get_tTestColor(ToHex(line.ForeColor.RGB));
                        }
                        else
                        {
                            // 轮廓宽度：磅转为 OpenXml 的 EMU
                            ksAnswer.KsAnswerTxt = Math.Round(Convert.ToDouble(line.Weight) * 12700).ToString();
                        }
                    }
                }
            }
            else if (pPara == WordParaFindEnum.ParaNumberStyle_PicFontSize)
            {
                // 取编号定义中第一个设置了字号的级别，字号与 OpenXml 版一样取半磅值的一半（可为.5）
                foreach (dynamic listTemplate in doc.ListTemplates)
                {
                    foreach (dynamic level in listTemplate.ListLevels)
                    {
                        float size = level.Font.Size;
                        if (size > 0 && size < 9999999)
                        {
                            ksAnswer.KsAnswerTxt = ((int)(size * 2) / 2.0).ToString();
                            return ksAnswer;
                        }
                    }
                }
            }
            else if (pPara == WordParaFindEnum.FollowedHyperlinkThemeColor)
            {
                ksAnswer.KsAnswerTxt = ToHex(doc.DocumentTheme.ThemeColorScheme.Colors(MSOffice.MsoThemeColorSchemeIndex.msoThemeFollowedHyperlink).RGB);
            }
            else if (pPara == WordParaFindEnum.HyperlinkThemeColor)
            {
                ksAnswer.KsAnswerTxt = ToHex(doc.DocumentTheme.ThemeColorScheme.Colors(MSOffice.MsoThemeColorSchemeIndex.msoThemeHyperlink).RGB);
            }
            else if (pPara == WordParaFindEnum.HyperlinkColor)
            {
                ksAnswer.KsAnswerTxt = GetHyperlinkColor(doc);
                ksAnswer.KsAnswerDescription = string.Format("‘{0}’超链接颜色", Find);
            }
            else
            {
                ksAnswer.ErrInfo = "此属性解析未实现!";
            }

            return ksAnswer;
        }

        /// <summary>
        /// 段落中查找文字第一个字符的字体，找不到时返回null
        /// </summary>
        private dynamic GetFindFont(MSWord._Document doc, dynamic para)
        {
            dynamic range = para.Range;
            int index = ((string)range.Text).IndexOf(Find);
            if (index < 0)
            {
                return null;
            }
            object start = (int)range.Start + index;
            object end = (int)start + 1;
            return doc.Range(ref start, ref end).Font;
        }

        /// <summary>
        /// 文本填充：“填充 - 无”、“纯色填充 - 颜色”或“渐变填充 - 颜色”，主题色后接方案名称与透明度
        /// </summary>
        private string GetFillTextEffect(MSWord._Document doc, dynamic font)
        {
            dynamic fill = font.Fill;
            string style;
            dynamic color;
            float transparency;
            if (Convert.ToInt32(fill.Type) == (int)MSOffice.MsoFillType.msoFillGradient)
            {
                style = "渐变填充 - ";
                color = fill.GradientStops[1].Color;
                transparency = fill.GradientStops[1].Transparency;
            }
            else if (Convert.ToInt32(fill.Visible) != (int)MSOffice.MsoTriState.msoFalse && Convert.ToInt32(fill.Type) == (int)MSOffice.MsoFillType.msoFillSolid && Convert.ToInt32(font.Color) != WdColorAutomatic)
            {
                style = "纯色填充 - ";
                color = fill.ForeColor;
                transparency = fill.Transparency;
            }
            else
            {
                return "填充 - 无";
            }

            int theme = Convert.ToInt32(color.ObjectThemeColor);
            if (theme <= 0)
            {
                return style + colorNames.word_Get_tTestColor(ToHex(color.RGB));
            }
            string c2 = SchemeNames[theme];
            if (transparency > 0)
            {
                //如果有透明度
                c2 = c2 + " 透明度" + Math.Round(transparency * 100) + "%";
            }
            string[] themeNames = "Office 主题\u200b\u200b".Equals(GetThemeName(doc)) ? OfficeThemeColorNames : ThemeColumnNames;
            return style + themeNames[theme] + ", " + c2;
        }

        /// <summary>
        /// 渐变类型：线性时为“线性|方向角度:”（角度按 OpenXml 的六万分之一度），其它为射线、矩形或路径；无渐变为“无”
        /// </summary>
        private string GetFillTextEffectType(dynamic fill)
        {
            if (Convert.ToInt32(fill.Type) != (int)MSOffice.MsoFillType.msoFillGradient)
            {
                return "无";
            }
            // MsoGradientStyle：1-4 水平、垂直、斜上、斜下为线性，5 从角部，6 从标题，7 从中心
            switch (Convert.ToInt32(fill.GradientStyle))
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return string.Format("线性|方向角度:{0}", Math.Round(Convert.ToDouble(fill.GradientAngle) * 60000));
                case 5:
                    return "矩形";
                case 6:
                    return "路径";
                case 7:
                    return "射线";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 包含查找文字的超链接取主题的超链接颜色；没有时取第 Count 个包含查找文字的段落中 HYPERLINK 域的文字颜色
        /// </summary>
        private string GetHyperlinkColor(MSWord._Document doc)
        {
            foreach (dynamic h in doc.Hyperlinks)
            {
                // 只看文字上的超链接（MsoHyperlinkType 0），图形上的超链接没有文字
                if (Convert.ToInt32(h.Type) == 0 && ((string)h.Range.Text).Contains(Find))
                {
                    return ToHex(doc.DocumentTheme.ThemeColorScheme.Colors(MSOffice.MsoThemeColorSchemeIndex.msoThemeHyperlink).RGB);
                }
            }

            int cnt = 0;
            int max = Math.Min((int)doc.Paragraphs.Count, ScoringConst.GetWordParasMax());
            for (int i = 1; i <= max; i++)
            {
                dynamic range = doc.Paragraphs[i].Range;
                if (((string)range.Text).Contains(Find) && ++cnt == Count)
                {
                    foreach (MSWord.Field fd in range.Fields)
                    {
                        if (fd.Code.Text.Contains("HYPERLINK"))
                        {
                            return ToHex(fd.Result.Font.Color);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 文档主题的名称（从文档的 WordOpenXML 中读取）
        /// </summary>
        private string GetThemeName(MSWord._Document doc)
        {
            XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
            XElement theme = XDocument.Parse(doc.WordOpenXML).Descendants(a + "theme").FirstOrDefault();
            return theme == null ? null : (string)theme.Attribute("name");
        }

        /// <summary>
        /// Com 的 RGB 值（红 + 绿*256 + 蓝*65536）转为 OpenXml 的十六进制颜色 RRGGBB
        /// </summary>
        private static string ToHex(object rgb)
        {
            int val = Convert.ToInt32(rgb);
            return string.Format("{0:X2}{1:X2}{2:X2}", val & 0xFF, (val >> 8) & 0xFF, (val >> 16) & 0xFF);
        }
    }
}
