/*
 * Reads one fill setting of a chart's back wall, side wall or floor through PowerPoint interop and
 * returns it as text in a string answer. Define1 chooses the surface and Define2 the fill
 * property, and a missing parameter or surface ends early with only ErrInfo set.
 */
using System;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com {
	public partial class PptParseParamOfChartCom :AbstractPptParseParamOfChart {
		#region Private函数
		/// <summary>
		/// 获取图表背景属性值
		/// </summary>
		/// <param name="chart"></param>
		/// <returns></returns>
		private IKsAnswer GetChartBackWallPropVals(Chart chart) {
			KsAnswerOfString ksAnswer = new KsAnswerOfString();
			//获取背景对象
			dynamic chartWall = null;
			// Define1 is checked before any chart access, so an empty value never touches the COM
			// object.
			if (string.IsNullOrEmpty(Define1)) {
				ksAnswer.ErrInfo = "Define1参数为空！";
				return ksAnswer;
			}
			if (Define1.Equals("BackWall", StringComparison.OrdinalIgnoreCase)) {
				chartWall = chart.BackWall;
			} else if (Define1.Equals("SideWall", StringComparison.OrdinalIgnoreCase)) {
				chartWall = chart.SideWall;
			} else if (Define1.Equals("Floor", StringComparison.OrdinalIgnoreCase)) {
				chartWall = chart.Floor;
			}
			// An unmatched Define1 name leaves chartWall null and lands here, e.g. "Wall" instead
			// of "BackWall".
			if (chartWall == null) {
				ksAnswer.ErrInfo = "获取指定背景对象为空！";
				return ksAnswer;
			}
			if ((chartWall == null) || string.IsNullOrEmpty(Define2)) {
				ksAnswer.ErrInfo = "Define2参数为空！";
				return ksAnswer;
			}
			// A Define2 name outside these five sets no text and no error, so the caller gets an
			// empty answer.
			if (Define2.Equals("FillType", StringComparison.OrdinalIgnoreCase)) {
				ksAnswer.KsAnswerTxt = chartWall.Fill.Type.ToString();
			} else if (Define2.Equals("GradientStyle", StringComparison.OrdinalIgnoreCase)) {
				ksAnswer.KsAnswerTxt = chartWall.Fill.GradientStyle.ToString();
			} else if (Define2.Equals("PresetGradientType", StringComparison.OrdinalIgnoreCase)) {
				ksAnswer.KsAnswerTxt = chartWall.Fill.PresetGradientType.ToString();
			} else if (Define2.Equals("PresetTexture", StringComparison.OrdinalIgnoreCase)) {
				ksAnswer.KsAnswerTxt = chartWall.Fill.PresetTexture.ToString();
			} else if (Define2.Equals("TextureType", StringComparison.OrdinalIgnoreCase)) {
				ksAnswer.KsAnswerTxt = chartWall.Fill.TextureType.ToString();
			}
			return ksAnswer;
		}
		#endregion
	}
}
