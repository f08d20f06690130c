/*
 * Reads one property of a chart in an open Word document through COM interop and returns it as a
 * text answer for scoring. GetKsAnswer first checks that the input is a Word document. It then
 * maps the configured property key onto a WordChartEnu value and finds the chart numbered
 * ChartNum. One branch per enum value reads the chart, axis, series, point or label members that
 * the key asks for. Each outcome ends up in one KsAnswerOfString: the value goes to KsAnswerTxt
 * and any problem goes to ErrInfo, so callers must check both.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Text;


namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfChartCom : AbstractWordParseParamOfChart
    {
        /// <summary>
        /// Builds the answer in stages: type check, key parsing, chart lookup, then a single
        /// matching branch; if the parsed value matches none of the branches, the answer is
        /// returned with no text set.
        /// </summary>
        public override DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // A null here can mean either a null argument or an object of another type; both cases
            // throw IllegalMarkParamException instead of returning an answer.
            var pDoc = obj as Microsoft.Office.Interop.Word._Document;
            if (pDoc == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfChartCom", "不是要求的MSWord._Document类型");
            }

            // The key is parsed case-insensitively, so "charttype" and "ChartType" both select
            // ChartType; an empty or unknown key makes Enum.Parse throw, and the catch turns that
            // into NotSupport.
            WordChartEnu enu = WordChartEnu.NotSupport;
            try
            {
                enu = (WordChartEnu)Enum.Parse(typeof(WordChartEnu), this.OpvbKey.PropKey, true);
            }
            catch
            {
                enu = WordChartEnu.NotSupport;
            }

            // Errors from here on are reported through ErrInfo on this same object and are not
            // thrown, so a caller always gets an answer back once the document check passes.
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            if (enu == WordChartEnu.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }

            // GetChart receives ChartNum as given; a null result or a non-Chart result both lead
            // to the "no such chart" message, which quotes ChartNum.
            Microsoft.Office.Interop.Word.Chart chart = GetChart(pDoc, ChartNum) as Microsoft.Office.Interop.Word.Chart;
            if (chart == null)
            {
                ksAnswer.ErrInfo = "文档中没有第'" + ChartNum + "'个图表!";
                return ksAnswer;
            }
            // Clamps the series index to at least 1 because COM collections start at 1; a
            // configured SeriesIndex of 0 or −5 reads the first series.
            int nSeriesIndex = SeriesIndex;
            if (nSeriesIndex < 1) nSeriesIndex = 1;
            if (enu == WordChartEnu.ChartType)
            {
                ksAnswer.KsAnswerTxt = chart.ChartType.ToString();
            }
            else if (enu == WordChartEnu.ChartStyle)
            {
                ksAnswer.KsAnswerTxt = chart.ChartStyle.ToString();
                ksAnswer.KsAnswerDescription = string.Format("第{0}个图表样式", ChartNum);
            }
            else if (enu == WordChartEnu.ChartBgFillType)
            {
                ksAnswer.KsAnswerTxt = chart.ChartArea.Fill.Type.ToString();
            }
            else if (enu == WordChartEnu.ChartTitleCaption)
            {
                if (chart.HasTitle)
                {
                    ksAnswer.KsAnswerTxt = chart.ChartTitle.Caption;
                }
                else
                {
                    ksAnswer.ErrInfo = "没有设置标题";
                }
            }
            else if (enu == WordChartEnu.HasTitle)
            {
                ksAnswer.KsAnswerTxt = chart.HasTitle.ToString();
            }
            else if (enu == WordChartEnu.HasLegend)
            {
                ksAnswer.KsAnswerTxt = chart.HasLegend.ToString();
            }
            else if (enu == WordChartEnu.GetHasLegend)
            {
                // Reports the legend position only when a legend exists and an empty string
                // otherwise, so it never reads Legend on a chart without one.
                ksAnswer.KsAnswerTxt = chart.HasLegend ? chart.Legend.Position.ToString() : "";
            }
            else if (enu == WordChartEnu.ChartGridlines)
            {
                // Axes(1) is the category axis and Axes(2) is the value axis in the Office
                // XlAxisType numbering.
                var ax1 = (Microsoft.Office.Interop.Word.Axis)chart.Axes(1, Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary);
                var ax2 = (Microsoft.Office.Interop.Word.Axis)chart.Axes(2, Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary);
                // The string puts the value axis (ax2) in the horizontal gridline slots and the
                // category axis (ax1) in the vertical ones, in the order major horizontal, major
                // vertical, minor horizontal, minor vertical.
                ksAnswer.KsAnswerTxt = string.Format("主轴主要水平网格线_{0}|主轴主要垂直网格线_{1}|主轴次要水平网格线_{2}|主轴次要垂直网格线_{3}",
                                                        ax2.HasMajorGridlines.ToString(), ax1.HasMajorGridlines.ToString(), ax2.HasMinorGridlines.ToString(), ax1.HasMinorGridlines.ToString());
            }
            else if (enu == WordChartEnu.ChartTitleIncludeInLayout)
            {
                if (chart.HasTitle)
                {
                    ksAnswer.KsAnswerTxt = chart.ChartTitle.IncludeInLayout.ToString();
                }
                else
                {
                    ksAnswer.ErrInfo = "没有设置标题";
                }
            }
            else if (enu == WordChartEnu.ChartPrimaryAxisMaxScale)
            {
                // The max-scale and unit branches both read the primary value axis; a chart type
                // without that axis would make the COM call throw out of this method.
                var ax = (Microsoft.Office.Interop.Word.Axis)(chart.Axes(Microsoft.Office.Interop.Word.XlAxisType.xlValue,
                                                                            Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary));
                ksAnswer.KsAnswerTxt = ax.MaximumScale.ToString();
            }
            else if (enu == WordChartEnu.ChartPrimaryAxisUnit)
            {
                var ax = (Microsoft.Office.Interop.Word.Axis)(chart.Axes(Microsoft.Office.Interop.Word.XlAxisType.xlValue,
                                                                            Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary));
                ksAnswer.KsAnswerTxt = ax.MajorUnit.ToString();
            }
            else if (enu == WordChartEnu.AxisCustomAttr)
            {
                // Starts from an empty string because each selected option appends its value plus
                // a trailing '|', and the options are chosen by substring tests on Define1.
                ksAnswer.KsAnswerTxt = "";
                var ax = (Microsoft.Office.Interop.Word.Axis)(chart.Axes(Microsoft.Office.Interop.Word.XlAxisType.xlValue,
                                                                            Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary));
                // The tests run in a fixed order, so the output order follows this code and not
                // the order of words in Define1; for Define1 "最大值,最小值" with scales 0 and 100 the
                // text is "0|100".
                if (Define1.Contains("最小值"))
                {
                    ksAnswer.KsAnswerTxt += ax.MinimumScale.ToString() + "|";
                }

                if (Define1.Contains("最大值"))
                {
                    ksAnswer.KsAnswerTxt += ax.MaximumScale.ToString() + "|";
                }

                // Reading LogBase can fail on some axes, so a failure appends "无|" and lets the
                // other options still be gathered.
                if (Define1.Contains("对数刻度"))
                {
                    try
                    {
                        ksAnswer.KsAnswerTxt += ax.LogBase.ToString() + "|";
                    }
                    catch
                    {
                        ksAnswer.KsAnswerTxt += "无|";
                    }
                }

                if (Define1.Contains("横坐标轴交叉"))
                {
                    ksAnswer.KsAnswerTxt += ax.CrossesAt.ToString() + "|";
                }

                // Both inner keywords contain "单位", so this outer test passes whenever either of
                // them is present.
                if (Define1.Contains("单位"))
                {
                    if (Define1.Contains("显示单位"))
                    {
                        ksAnswer.KsAnswerTxt += ax.DisplayUnit.ToString() + "|";
                    }

                    if (Define1.Contains("是否显示刻度单位标签"))
                    {
                        // No separator is appended after this value; the trim below does not
                        // depend on it.
                        ksAnswer.KsAnswerTxt += ax.HasDisplayUnitLabel.ToString();
                    }
                }
                // Removes leading and trailing '|' characters, so "0|100|" becomes "0|100" and an
                // empty selection stays empty.
                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(new char[] { '|' });
                ksAnswer.KsAnswerDescription = string.Format("第{0}个图表坐标轴选项({1})", ChartNum, this.Define1);
            }
            else if (enu == WordChartEnu.SeriesValues)
            {
                // Values comes back from COM as an object and is treated as an Array; each element
                // is appended by ScoringConst.JoinToString, and RemoveLastSplitChar removes the
                // trailing separator.
                var ser = (Microsoft.Office.Interop.Word.Series)chart.SeriesCollection(nSeriesIndex);
                StringBuilder sb = new StringBuilder();
                foreach (var obj1 in ser.Values as Array)
                {
                    object val = obj1;
                    ScoringConst.JoinToString(sb, val);
                }
                ksAnswer.KsAnswerTxt = ScoringConst.RemoveLastSplitChar(sb.ToString());
            }
            else if (enu == WordChartEnu.GapWidth)
            {
                // Picks a chart group by the unclamped SeriesIndex and reads its GapWidth.
                Microsoft.Office.Interop.Word.ChartGroup group = chart.ChartGroups(System.Reflection.Missing.Value)(SeriesIndex);
                var gap = group.GapWidth;
                ksAnswer.KsAnswerTxt = gap.ToString();
            }
            else if (enu == WordChartEnu.SeriesXValues)
            {
                var ser = (Microsoft.Office.Interop.Word.Series)chart.SeriesCollection(nSeriesIndex);
                StringBuilder sb = new StringBuilder();
                foreach (var obj1 in ser.XValues as Array)
                {
                    object val = obj1;
                    ScoringConst.JoinToString(sb, val);
                }
                ksAnswer.KsAnswerTxt = ScoringConst.RemoveLastSplitChar(sb.ToString());
            }
            else if (enu == WordChartEnu.ChartSeriesTilte)
            {
                // Gathers the titles of both axis types in both axis groups into one builder, in
                // the order category primary, category secondary, value primary, value secondary;
                // GetAxisTitle decides what each call adds.
                StringBuilder sber = new StringBuilder();
                GetAxisTitle(sber, chart, 1, Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary);
                GetAxisTitle(sber, chart, 1, Microsoft.Office.Interop.Word.XlAxisGroup.xlSecondary);
                GetAxisTitle(sber, chart, 2, Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary);
                GetAxisTitle(sber, chart, 2, Microsoft.Office.Interop.Word.XlAxisGroup.xlSecondary);
                ksAnswer.KsAnswerTxt = sber.ToString();
            }
            else if (enu == WordChartEnu.MarkerStyle)
            {
                var ser = (Microsoft.Office.Interop.Word.Series)chart.SeriesCollection(nSeriesIndex);
                ksAnswer.KsAnswerTxt = ser.MarkerStyle.ToString();
            }
            else if (enu == WordChartEnu.HasChartTypeContent)
            {
                // Concatenates the chart type and style with no separator, so one comparison
                // checks both together.
                ksAnswer.KsAnswerTxt = (chart.ChartType.ToString() + chart.ChartStyle.ToString()).ToString();
            }
            else if (enu == WordChartEnu.SecondaryPlotCount)
            {
                // Uses the number of X values as the point count, then asks each 1-based point
                // whether it is on the secondary plot; for 6 points with the last two moved there,
                // the answer is "2".
                var ser = (Microsoft.Office.Interop.Word.Series)chart.SeriesCollection(nSeriesIndex);
                int vc = (ser.XValues as Array).Length;
                int c = 0;
                for (int n = 1; n <= vc; n++)
                {
                    Microsoft.Office.Interop.Word.Point point = ser.Points(n) as Microsoft.Office.Interop.Word.Point;
                    if (point.SecondaryPlot == true)
                    {
                        c++;
                    }
                }
                ksAnswer.KsAnswerTxt = c.ToString();
            }
            else if (enu == WordChartEnu.DataLabel)
            {
                // Checks HasDataLabels before touching DataLabels, so a series without labels gets
                // an error message instead of a COM fault.
                if (chart.SeriesCollection(nSeriesIndex).HasDataLabels)
                {
                    string cell = Convert.ToString(chart.SeriesCollection(nSeriesIndex).DataLabels.Type);
                    ksAnswer.KsAnswerTxt = cell;
                }
                else
                {
                    ksAnswer.ErrInfo = "没有设置数据标志";
                }
            }
            else if (enu == WordChartEnu.SeriesPointsDataLabelStyle)
            {
                // Any COM failure while picking point Find_SeriesPoints or reading its label is
                // reported as "no data label format set".
                try
                {
                    Microsoft.Office.Interop.Word.DataLabel label = chart.SeriesCollection(nSeriesIndex).Points(Find_SeriesPoints).DataLabel;
                    // Find_SeriesPointsFormat names which label attribute to report; any name not
                    // listed falls to the default case, which returns the number format.
                    switch (Find_SeriesPointsFormat)
                    {
                        case "显示范围":
                            ksAnswer.KsAnswerTxt = label.ShowRange.ToString();
                            break;
                        case "系列名称":
                            ksAnswer.KsAnswerTxt = label.ShowSeriesName.ToString();
                            break;
                        case "类别名称":
                            ksAnswer.KsAnswerTxt = label.ShowCategoryName.ToString();
                            break;
                        case "值":
                            ksAnswer.KsAnswerTxt = label.ShowValue.ToString();
                            break;
                        case "百分比":
                            ksAnswer.KsAnswerTxt = label.ShowPercentage.ToString();
                            break;
                        case "图例项标示":
                            ksAnswer.KsAnswerTxt = label.ShowLegendKey.ToString();
                            break;
                        case "标签位置":
                            // The numeric label position is mapped to the names written in the
                            // cases below; a position not listed is returned as its number in text
                            // form.
                            int nPos = (int)label.Position;
                            switch (nPos)
                            {
                                case -4152:
                                    ksAnswer.KsAnswerTxt = "靠右";
                                    break;
                                case -4131:
                                    ksAnswer.KsAnswerTxt = "靠左";
                                    break;
                                case 0:
                                    ksAnswer.KsAnswerTxt = "靠上";
                                    break;
                                case 1:
                                    ksAnswer.KsAnswerTxt = "靠下";
                                    break;
                                case 2:
                                    ksAnswer.KsAnswerTxt = "数据标签外";
                                    break;
                                case 3:
                                    ksAnswer.KsAnswerTxt = "数据标签内";
                                    break;
                                case 5:
                                    ksAnswer.KsAnswerTxt = "最佳匹配";
                                    break;
                                case -4108:
                                    ksAnswer.KsAnswerTxt = "居中";
                                    break;
                                // Two different position codes both map to "居中", so an answer of
                                // "居中" does not show which code was read.
                                case -4018:
                                    ksAnswer.KsAnswerTxt = "居中";
                                    break;
                                default:
                                    ksAnswer.KsAnswerTxt = nPos.ToString();
                                    break;
                            }
                            break;
                        case "分隔符":
                            // A single space and a newline are turned into words so they can be
                            // compared as text; any other separator is returned as is.
                            string sepa = label.Separator.ToString();
                            switch (sepa)
                            {
                                case " ":
                                    ksAnswer.KsAnswerTxt = "空格";
                                    break;
                                case "\n":
                                    ksAnswer.KsAnswerTxt = "分行符";
                                    break;
                                default:
                                    ksAnswer.KsAnswerTxt = sepa;
                                    break;
                            }
                            break;
                        default:
                            ksAnswer.KsAnswerTxt = label.NumberFormat.ToString();
                            break;
                    }
                }
                catch
                {
                    // This branch and the label-text branch below report failures through ErrInfo
                    // and leave KsAnswerTxt unset.
                    ksAnswer.ErrInfo = "未设置数据标签格式!";
                }
            }
            else if (enu == WordChartEnu.SeriesPointsDataLabelValue)
            {
                try
                {
                    // Returns the label text of point Find_SeriesPoints in the clamped series; a
                    // missing point or label ends in the catch below.
                    ksAnswer.KsAnswerTxt = chart.SeriesCollection(nSeriesIndex).Points(Find_SeriesPoints).DataLabel.Text;
                }
                catch
                {
                    ksAnswer.ErrInfo = "未设置数据标签!";
                }
            }
            else if (enu == WordChartEnu.ChartFormat)
            {
                // The format and custom-property branches pass the chart to helpers that build the
                // whole answer text.
                ksAnswer.KsAnswerTxt = GetChartFormat(chart);
            }
            else if (enu == WordChartEnu.ChartCustomProperties)
            {
                ksAnswer.KsAnswerTxt = GetChartCustomProperties(chart);
            }
            // Exactly one branch has run at most, so the answer holds at most one property.
            return ksAnswer;
        }
    }
}
