/*
 * Produces a grading answer for one property of one chart in a PowerPoint presentation. The key
 * text in OpvbKey.PropKey is parsed into PptChartEnum, slide SlideNum is fetched, and the
 * ChartNum-th shape holding a chart is located, counting only chart shapes from 1. The matching
 * branch then writes the value as text into a single KsAnswerOfString, or sets ErrInfo when the
 * slide, chart, series, legend or animation is absent. Several branches hand the chart to helpers
 * of this partial class that fill the same answer object, and SeriesIndex, Find and
 * Define1–Define3 are read from class members.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Text;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// 图表对象参数解析器
    /// </summary>
    public partial class PptParseParamOfChartCom : AbstractPptParseParamOfChart
    {
        /// <summary>
        /// Every path returns a KsAnswerOfString except two: a non-presentation argument throws,
        /// and ChartBackWall returns whatever GetChartBackWallPropVals builds. Callers tell success
        /// from failure by whether ErrInfo was set.
        /// </summary>
        public override IKsAnswer GetKsAnswer(Object obj, String scoringResourcePath)
        {
            // The as-cast yields null for a null argument or any other type, so both end in
            // IllegalMarkParamException rather than an InvalidCastException.
            var pres = obj as _Presentation;
            if (pres == null)
            {
                throw new IllegalMarkParamException("PptParseParamOfSmartArtCom", "不是要求的MSPowerPoint._Presentation类型！");
            }            
            PptChartEnum enPropKey = PptChartEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "charttype" matches ChartType. An unknown, empty or
                // null key throws and is folded into NotSupport. A purely numeric string parses
                // even when no named member has that value.
                enPropKey = (PptChartEnum)Enum.Parse(typeof(PptChartEnum), OpvbKey.PropKey, true);
            }
            catch (Exception) { enPropKey = PptChartEnum.NotSupport; }
            // One answer object is carried through every branch below, and most branches only fill
            // KsAnswerTxt or ErrInfo on it before the shared return.
            KsAnswerOfString txtPostion = new KsAnswerOfString();
            //开始解析
            if (enPropKey == PptChartEnum.NotSupport)
            {
                txtPostion.ErrInfo = "不支持的属性类型！";
                return txtPostion;
            }
            // Interop collections are 1-based, so SlideNum equal to the count is the last slide.
            // With 3 slides, SlideNum 4 stops here with an error.
            int slidecount = pres.Slides.Count;
             //先校对幻灯片数量.
            log.Debug("考生作答指定的第" + SlideNum + "个幻灯片,考生作答的幻灯片数量为：'" + slidecount + "'");
            if (slidecount < this.SlideNum) //幻灯片个数不足！
            {
                txtPostion.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return txtPostion;
            }
            Slide slide = pres.Slides[SlideNum];   // 指定的当前幻灯片....
            int shapeCount = slide.Shapes.Count;
            log.Debug("考生作答指定的第" + SlideNum + "个幻灯片的图形数量为：'" + shapeCount + "'");
            // This bound counts all shapes, not only charts. With 5 shapes of which 2 are charts,
            // ChartNum 3 passes here and is rejected later by the final error after the search
            // loop.
            if (this.ChartNum > shapeCount) //指定的Chart数跃下标了，幻灯片中不够！
            {
                txtPostion.ErrInfo = "未在指定的位置找到Chart！";
                log.Debug(txtPostion.ErrInfo);
                return txtPostion;
            }
            // ChartCount reports a total and ignores which chart ChartNum names. Shapes [chart,
            // text box, chart] give "2".
            if (enPropKey == PptChartEnum.ChartCount) //计算所有的对象个数....
            {
                int ccount = 0;//共有几个Chart...
                for (int i = 1; i <= shapeCount; i++)
                {
                    if (slide.Shapes[i].HasChart == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        ccount++;
                    }
                }
                txtPostion.KsAnswerTxt = ccount.ToString();//返回在幻灯片中共有几个Chart...
                return txtPostion;
            }
            // cindex counts chart shapes only, so ChartNum 2 picks the second chart in Shapes
            // order whatever non-chart shapes sit between.
            int cindex = 0;
            for (int i = 1; i <= shapeCount; i++)
            {
                if (slide.Shapes[i].HasChart == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    cindex++;
                    if (this.ChartNum == cindex)
                    {
                        //在当前位置..
                        Chart objchart = slide.Shapes[i].Chart;
                        // Reaching this point already proves the chart exists. A missing chart
                        // never gets here and falls through to the final ErrInfo.
                        if (enPropKey == PptChartEnum.HasChart)
                        {
                            //因为如果存在就能找到，如果不存在就找不到，抛异常了.
                            txtPostion.KsAnswerTxt = "true";
                        }
                        else if (enPropKey == PptChartEnum.ChartType) //获取当前Chart的类型
                        {
                            // Enum-typed interop values render through ToString, normally as
                            // member names, so expected answers must use the same spelling.
                            txtPostion.KsAnswerTxt = objchart.ChartType.ToString();
                        }
                        else if (enPropKey == PptChartEnum.ChartStyle)
                        {
                            txtPostion.KsAnswerTxt = objchart.ChartStyle.ToString();
                        }
                        else if (enPropKey == PptChartEnum.HasDataTable) //返回图表是否有数据表...
                        {
                            // bool.ToString gives "True" or "False" with a capital letter, unlike
                            // the lowercase "true"/"false" literals written by the HasChart and
                            // XValues branches.
                            txtPostion.KsAnswerTxt = objchart.HasDataTable.ToString();
                        }
                        else if (enPropKey == PptChartEnum.HasLegend)
                        {
                            txtPostion.KsAnswerTxt = objchart.HasLegend.ToString();
                        }
                        else if (enPropKey == PptChartEnum.HasTitle)
                        {
                            txtPostion.KsAnswerTxt = objchart.HasTitle.ToString();
                        }
                        else if (enPropKey == PptChartEnum.ChartTitle)
                        {
                            // ChartTitle is read only when HasTitle is set, so a chart without a
                            // title yields an empty string.
                            txtPostion.KsAnswerTxt = objchart.HasTitle ? objchart.ChartTitle.Text : "";
                        }
                        else if (enPropKey == PptChartEnum.ChartTitleOverlay)
                        {
                            if (objchart.HasTitle)
                            {
                                double teath = objchart.ChartTitle.Height;//标题的高度
                                double teatt = objchart.ChartTitle.Top;
                                double torATt = objchart.PlotArea.Top;  //绘图出的上边距离为
                                // Overlay is decided by geometry: the title overlays when its
                                // bottom edge (Top + Height) lies below the plot area's top. Title
                                // top 10 and height 20 give bottom 30; plot top 25 yields "居中覆盖",
                                // plot top 40 yields "图表上方".
                                if (teatt + teath > torATt)
                                {
                                    txtPostion.KsAnswerTxt = "居中覆盖";
                                }
                                else
                                {
                                    txtPostion.KsAnswerTxt = "图表上方"; //说明没有覆盖...
                                }
                            }
                            else
                            {
                                txtPostion.KsAnswerTxt = "无标题";
                            }
                            // The description labels this answer as the title position, whichever
                            // of the three texts was chosen.
                            txtPostion.KsAnswerDescription  = "标题位置";
                        }
                        else if (enPropKey == PptChartEnum.HasPivotFields)
                        {
                            txtPostion.KsAnswerTxt = objchart.HasPivotFields.ToString();
                        }
                        else if (enPropKey == PptChartEnum.HeightPercent)
                        {
                            txtPostion.KsAnswerTxt = objchart.HeightPercent.ToString();
                        }
                        else if (enPropKey == PptChartEnum.GapDepth)
                        {
                            txtPostion.KsAnswerTxt = objchart.GapDepth.ToString();
                        }
                        else if (enPropKey == PptChartEnum.ChartBackWall)
                        {
                            // This branch returns the helper's answer directly, so nothing placed
                            // on txtPostion is used.
                            return GetChartBackWallPropVals(objchart);
                        }
                        else if (enPropKey == PptChartEnum.IsSeriesXValuesContainText)
                        {
                            //判断XSeries是否包含值.!
                            try
                            {
                                // SeriesCollection() with no argument gives the whole collection,
                                // while passing SeriesIndex returns one 1-based series.
                                int iscount = objchart.SeriesCollection().Count;
                                if (iscount < SeriesIndex)
                                {
                                    txtPostion.KsAnswerTxt = "false";
                                    //没有找到.
                                }
                                // Any exception from here on, such as an index past the last
                                // series, is caught below and turns into "false".
                                Series seriesc = (Series)objchart.SeriesCollection(SeriesIndex);
                                StringBuilder ssb = new StringBuilder();
                                // The match is an ordinal, case-sensitive substring test of each X
                                // value against Find. X values {"一月","二月"} with Find "二" give
                                // "true" at the second item.
                                foreach (object item in seriesc.XValues as Array)
                                {
                                    // ssb collects the values scanned so far only for the debug
                                    // log and plays no part in the result.
                                    ScoringConst.JoinToString(ssb, System.Convert.ToString(item));
                                    if (item != null && item.ToString().Contains(Find))
                                    {
                                        txtPostion.KsAnswerTxt = "true";
                                        log.Debug("XSeries值为：" + ssb.ToString());
                                        return txtPostion;
                                    }                                    
                                }
                                txtPostion.KsAnswerTxt = "false";
                                log.Debug("XSeries值为：" + ssb.ToString());
                            }
                            catch (Exception ex)
                            {
                                // A failure is reported as the answer "false" and logged at Info
                                // level, not through ErrInfo.
                                txtPostion.KsAnswerTxt = "false";
                                log.Info(ex.Message);
                            }
                        }
                        else if (enPropKey == PptChartEnum.SeriesXValues || enPropKey == PptChartEnum.SeriesValue
                            || enPropKey == PptChartEnum.MarkerStyle || enPropKey == PptChartEnum.MarkerSize
                            || enPropKey == PptChartEnum.MarkerBackgroundColor
                            || enPropKey == PptChartEnum.ChartDataLabelValue
                            || enPropKey == PptChartEnum.SeriesChartType)
                        {
                            // These keys all need one series, so a SeriesIndex above the series
                            // count fails once here with ErrInfo instead of in each sub-branch.
                            int iscount = objchart.SeriesCollection().count;
                            if (iscount < SeriesIndex)
                            {
                                txtPostion.ErrInfo = "没有设置轴值...";
                                return txtPostion;
                            }
                            Series seriestemp = (Series)objchart.SeriesCollection(SeriesIndex);
                            if (seriestemp != null)
                            {
                                if (enPropKey == PptChartEnum.SeriesValue)//返回 SeriesValues
                                {
                                    // Value and X-value formatting are left to GetSeriesValues and
                                    // GetSeriesXValues in this partial class.
                                    txtPostion.KsAnswerTxt = GetSeriesValues(seriestemp);
                                }
                                else if (enPropKey == PptChartEnum.SeriesXValues)
                                {
                                    txtPostion.KsAnswerTxt = GetSeriesXValues(seriestemp);
                                }
                                else if (enPropKey == PptChartEnum.MarkerStyle)
                                {
                                    txtPostion.KsAnswerTxt = seriestemp.MarkerStyle.ToString();
                                }
                                else if (enPropKey == PptChartEnum.MarkerSize)
                                {
                                    txtPostion.KsAnswerTxt = seriestemp.MarkerSize.ToString();
                                }
                                else if (enPropKey == PptChartEnum.MarkerBackgroundColor)
                                {
                                    txtPostion.KsAnswerTxt = seriestemp.MarkerBackgroundColor.ToString();
                                }
                                else if (enPropKey == PptChartEnum.ChartDataLabelValue)
                                {
                                    // Starting from an empty string lets each label append with a
                                    // trailing separator. Labels "10" and "20" give "10|20|".
                                    txtPostion.KsAnswerTxt = "";
                                    if (seriestemp.HasDataLabels)
                                    {
                                        for (int j = 1; j <= seriestemp.DataLabels().Count; j++)
                                        {
                                            txtPostion.KsAnswerTxt += seriestemp.DataLabels(j).Text + "|";
                                        }
                                    }
                                    else
                                    {
                                        // "#" stands for a series without data labels, and the
                                        // description says so.
                                        txtPostion.KsAnswerTxt = "#";
                                        txtPostion.KsAnswerDescription = "图表未设置数据标签";
                                    }
                                    // Find also carries option flags. The C# literal "替换\\r" is 替换
                                    // followed by a backslash and r, so Find must hold those
                                    // literal characters to strip carriage returns.
                                    if (Find.Contains("替换\\r"))
                                    {
                                        txtPostion.KsAnswerTxt = txtPostion.KsAnswerTxt.Replace("\r", "");
                                    }

                                    if (Find.Contains("替换\\n")) //替换.
                                    {
                                        txtPostion.KsAnswerTxt = txtPostion.KsAnswerTxt.Replace("\n", "");
                                    }
                                }
                                else if (enPropKey == PptChartEnum.SeriesChartType)
                                {
                                    txtPostion.KsAnswerTxt = seriestemp.ChartType.ToString();
                                }
                            }
                            else
                            {
                                //没有查找到指定的目标轴. 
                                txtPostion.KsAnswerDescription = "没有查找到指定的目标轴。";
                            }
                        }
                        else if (enPropKey == PptChartEnum.ChartShapeText)
                        {
                            // Text of shapes placed inside the chart is joined with "|". Shapes
                            // without a text frame throw and are skipped by the empty catch.
                            txtPostion.KsAnswerTxt = "";
                            for (int j = 1; j <= objchart.Shapes.Count; j++)
                            {
                                try
                                {
                                    txtPostion.KsAnswerTxt += objchart.Shapes[j].TextFrame.TextRange.Text + "|";
                                }
                                catch { }
                            }
                            // With Find exactly "1", slide shapes whose top-left corner lies
                            // strictly inside a box are added too. The box starts at the chart
                            // parent's Top/Left and has the plot area's width and height.
                            if (Find == "1")
                            {
                                //当find=1表示是获取图表的备注文本
                                double ctop = System.Convert.ToDouble(objchart.Parent.Top);
                                double cleft = System.Convert.ToDouble(objchart.Parent.Left);
                                double cwidth = objchart.PlotArea.Width;
                                double cheight = objchart.PlotArea.Height;
                                for (int j = 1; j <= slide.Shapes.Count; j++)
                                {
                                    double eitemtop = slide.Shapes[j].Top;
                                    double eitemleft = slide.Shapes[j].Left;
                                    // Bounds are strict. With a chart at top 50, left 100 and a
                                    // 300×200 plot area, a shape at top 120, left 160 is included,
                                    // while one at top 250 is not. The chart's own shape, whose
                                    // top equals ctop, is left out.
                                    if (eitemtop > ctop && eitemtop < ctop + cheight && eitemleft > cleft && eitemleft < cleft + cwidth)
                                    {
                                        try
                                        {
                                            txtPostion.KsAnswerTxt += slide.Shapes[j].TextFrame.TextRange.Text + "|";
                                        }
                                        catch { }
                                    }
                                }
                            }
                            // The removal flags run after both collection steps, so they also
                            // clean text from the nearby slide shapes.
                            if (Find.Contains("替换\\r"))
                            {
                                txtPostion.KsAnswerTxt = txtPostion.KsAnswerTxt.Replace("\r", "");
                            }
                            if (Find.Contains("替换\\n")) //替换.
                            {
                                txtPostion.KsAnswerTxt = txtPostion.KsAnswerTxt.Replace("\n", "");
                            }
                        }
                        else if (enPropKey == PptChartEnum.ChartAreaLineColor)
                        {
                            // Office RGB packs red in the low byte (R + G·256 + B·65536), so pure
                            // red reads as "255" and pure blue as "16711680".
                            txtPostion.KsAnswerTxt = objchart.ChartArea.Format.Line.ForeColor.RGB.ToString();
                        }
                        else if (enPropKey == PptChartEnum.ChartGridlines)
                        {
                            // Horizontal gridlines belong to the value axis and vertical ones to
                            // the category axis, which is why axisfirst feeds the two horizontal
                            // entries.
                            Axis axissecond = (Axis)objchart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
                            Axis axisfirst = (Axis)objchart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary);
                            txtPostion.KsAnswerTxt = $"主轴主要水平网格线_{axisfirst.HasMajorGridlines.ToString()}|主轴主要垂直网格线_{axissecond.HasMajorGridlines.ToString()}|主轴次要水平网格线_{axisfirst.HasMinorGridlines.ToString()}|主轴次要垂直网格线_{axissecond.HasMinorGridlines.ToString()}";
                        }
                        else if (enPropKey == PptChartEnum.ChartAxis)
                        {
                            Axis axissecond = (Axis)objchart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
                            Axis axisfirst = (Axis)objchart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary);
                            // Axis visibility is inferred from size: Convert.ToBoolean on a double
                            // is True for any non-zero value. A category axis of height 0 reports
                            // "主要横坐标轴_False".
                            txtPostion.KsAnswerTxt = $"主要横坐标轴_{System.Convert.ToBoolean(axissecond.Height).ToString()}|主要纵坐标轴_{System.Convert.ToBoolean(axisfirst.Width).ToString()}";
                        }
                        else if (enPropKey == PptChartEnum.ChartAxisTitles)
                        {
                            // Titles are joined with ";", category axis first. When only the value
                            // axis has a title, its text stands alone with no separator.
                            Axis axisfirst = (Axis)objchart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
                            string axistles = string.Empty;
                            if (axisfirst.HasTitle)
                            {
                                axistles = axisfirst.AxisTitle.Text;
                            }
                            Axis axissecond = (Axis)objchart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary);
                            if (axissecond.HasTitle)
                            {
                                axistles = string.IsNullOrEmpty(axistles) ? axissecond.AxisTitle.Text : axistles + ";" + axissecond.AxisTitle.Text;
                            }
                            txtPostion.KsAnswerTxt = axistles;
                        }
                        else if (enPropKey == PptChartEnum.ChartAxisTickMarkSpacing)
                        {
                            Axis axissecond = (Axis)objchart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
                            // TickMarkSpacing is read from the primary category axis only.
                            txtPostion.KsAnswerTxt = axissecond.TickMarkSpacing.ToString();
                        }
                        else if (enPropKey == PptChartEnum.ChartAnimationEffect || enPropKey == PptChartEnum.TextLevelEffect)
                        {
                            //操作指定的目标....动画设置
                            if (slide.Shapes[i].AnimationSettings.Animate == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                if (enPropKey == PptChartEnum.ChartAnimationEffect) //获取动画效果名称
                                {
                                    txtPostion.KsAnswerTxt = slide.Shapes[i].AnimationSettings.EntryEffect.ToString();
                                    txtPostion.KsAnswerDescription = "动画效果名称";
                                }
                                else if (enPropKey == PptChartEnum.TextLevelEffect) //获取动画模块
                                {
                                    txtPostion.KsAnswerTxt = slide.Shapes[i].AnimationSettings.TextLevelEffect.ToString();
                                }
                            }
                            else
                            {
                                //没有设置动画效果.
                                txtPostion.ErrInfo = "未设置动画效果.";
                            }
                        }
                        else if (enPropKey == PptChartEnum.ChartSeriesPointsDataLabelStyle)
                        {
                            //定义参数为：(SeriesIndex,第几个Poinst的下标，第三个为属性的举枚举字符串(LabelFormatPosition.Percentage))...
                            int endseriespoints = System.Convert.ToInt32(base.Define1);
                            int perdefine2 = System.Convert.ToInt32(base.Define2);
                            GetSeriesPointDataLabelStyle(txtPostion, objchart, endseriespoints, perdefine2, base.Define3);
                        }
                        else if (enPropKey == PptChartEnum.ChartSeriesName)
                        {
                            // GetChartSeriesName writes its result onto the shared answer object.
                            GetChartSeriesName(txtPostion, objchart);
                        }
                        else if (enPropKey == PptChartEnum.ChartLegendPosition)
                        {
                            // The legend position is read only when a legend exists. Otherwise
                            // ErrInfo reports that no legend is set.
                            if (objchart.HasLegend) //获取图例...
                            {
                                txtPostion.KsAnswerTxt = objchart.Legend.Position.ToString();
                                return txtPostion;
                            }
                            else
                            {
                                txtPostion.ErrInfo = "未设置图例";
                            }
                        }
                        else if (enPropKey == PptChartEnum.ChartAxisMinScale || enPropKey == PptChartEnum.ChartAxisMaxScale
                            || enPropKey == PptChartEnum.ChartAxisMajorUnit || enPropKey == PptChartEnum.ChartAxisHasMajorGridlines
                            || enPropKey == PptChartEnum.FormatAxis)
                        {
                            //轴格式，并且存在偏移分离情况.
                            GetChartAxisProps(txtPostion, enPropKey, objchart);
                            return txtPostion;
                        }
                        else if (enPropKey == PptChartEnum.FormatDataSeries)
                        {
                            //定义参数为：(SeriesIndex,第几个Poinst的下标，第三个为属性的举枚举字符串(LabelFormatPosition.Percentage))...
                            int endseriespoints = System.Convert.ToInt32(base.Define1);
                            // Here the series comes from SeriesIndex, the point index from
                            // Define1, and Define2 is passed on as a string.
                            GetChartSeriesProps(txtPostion, objchart, SeriesIndex, endseriespoints, base.Define2);
                            return txtPostion;
                        }
                        // The search ends at the first chart whose count equals ChartNum, so later
                        // charts on the slide are never examined.
                        return txtPostion;
                    }
                }
            }
            // Reached only when the slide holds fewer than ChartNum chart shapes, even though the
            // earlier shape-count check passed.
            txtPostion.ErrInfo = "未找到指定的图表相关对象";
            return txtPostion;
        }
    }
}
