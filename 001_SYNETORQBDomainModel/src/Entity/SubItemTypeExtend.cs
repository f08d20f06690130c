/*
 * Maps SubItemType values to the class that SubItem.ConcreteSubItem deserializes its Data into.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;

    internal static class SubItemTypeExtend
    {
        /// <summary>
        /// An extension method, called as subItemType.ConcreteClass(); for example,
        /// SubItemType.Choice yields typeof(SubItemChoice).
        /// </summary>
        public static Type ConcreteClass(this SubItemType e)
        {
            Type result;
            switch (e)
            {
                case SubItemType.Writing:
                    result = typeof(SubItemWriting);
                    break;
                case SubItemType.Operate:
                    result = typeof(SubItemFileOperation);
                    break;
                case SubItemType.Diagram:
                    result = typeof(SubItemDiagram);
                    break;
                case SubItemType.Choice:
                    result = typeof(SubItemChoice);
                    break;
                case SubItemType.FreeStyle:
                    result = typeof(SubItemFreeStyle);
                    break;
                case SubItemType.GapMatch:
                    // GapMatch maps to no class and returns null rather than throwing.
                    result = null;
                    break;
                default:
                    // Any value outside the listed cases throws ArgumentOutOfRangeException
                    // carrying the value.
                    throw new ArgumentOutOfRangeException("e", e, null);
            }
            return result;
        }
    }

}
