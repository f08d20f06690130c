/*
 * Holds only NotSupport, value 0, the default of this type.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordTableSelectRowColEnum
    {
        /// <summary>
        /// 选定行列
        /// </summary>
        NotSupport
    }
}
