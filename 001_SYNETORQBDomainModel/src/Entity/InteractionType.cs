/*
 * Four interaction kinds numbered 1 to 4; no member has the default value 0.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 交互类型
    /// </summary>
    public enum InteractionType
    {
        InteractionChoice = 1,
        InteractionPlainText = 2,
        InteractionDiagram = 3,
        InteractionFileOperation = 4
    }
}
