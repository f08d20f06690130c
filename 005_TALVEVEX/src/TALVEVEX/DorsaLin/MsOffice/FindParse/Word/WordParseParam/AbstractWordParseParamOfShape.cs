/*
 * Abstract parameter holder adding a shape number, which starts at 1, and a find string to the
 * base find-parse parameter.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam {
    public abstract class AbstractWordParseParamOfShape :
        TALVEVEX.DorsaLin.DorsaLinRule.BaseClass.AbstractFindParseParam {
        /// <summary>
        /// Find stays null until assigned; ShapeNum starts at 1, not 0.
        /// </summary>
        public AbstractWordParseParamOfShape() => ShapeNum = 1;
        private int shapeNum;
        private string find;
        public int ShapeNum {
            get => shapeNum;
            set => shapeNum = value;
        }
        public string Find {
            get => find;
            set => find = value;
        }
    }
}
