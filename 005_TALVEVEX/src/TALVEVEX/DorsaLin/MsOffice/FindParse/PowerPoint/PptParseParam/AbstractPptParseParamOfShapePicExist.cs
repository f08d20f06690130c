/*
 * Adds integer SlideNum and PicFrame properties to AbstractFindParseParam for subclasses to set
 * and read.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
	public abstract class AbstractPptParseParamOfShapePicExist : AbstractFindParseParam
	{
        public int SlideNum { get; set; }
        public int PicFrame { get; set; }
    }
}
