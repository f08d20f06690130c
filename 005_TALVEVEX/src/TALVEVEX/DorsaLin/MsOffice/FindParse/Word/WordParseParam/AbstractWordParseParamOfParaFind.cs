/*
 * Abstract holder of four read-write values that extends AbstractFindParseParam; the setters store
 * any value without checks.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
	public abstract class AbstractWordParseParamOfParaFind : AbstractFindParseParam
	{
		private string find;

		private int para;

		private int count;

		private int sectionsNum;

		public string Find
		{
			get
			{
				return find;
			}
			set
			{
				find = value;
			}
		}

		public int Para
		{
			get
			{
				return para;
			}
			set
			{
				para = value;
			}
		}

		public int Count
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}

		public int SectionsNum
		{
			get
			{
				return sectionsNum;
			}
			set
			{
				sectionsNum = value;
			}
		}

		public AbstractWordParseParamOfParaFind()
		{
			// Find stays null and SectionsNum stays 0 until assigned, so only Para and Count start
			// at 1.
			Para = 1;
			Count = 1;
		}
	}
}
