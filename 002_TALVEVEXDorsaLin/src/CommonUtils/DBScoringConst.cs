/*
 * Declares no state or behavior, only an empty public constructor.
 */
namespace TALVEVEX.DorsaLin.CommonUtils
{
    public class DBScoringConst
    {
        public DBScoringConst()
        {
        }
    }
}
