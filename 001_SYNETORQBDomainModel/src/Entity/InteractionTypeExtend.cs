/*
 * Maps each interaction type to the class its Data JSON is deserialized into, as
 * Interaction.ConcreteInteraction uses it.
 */
using SYNETOR.QB.DomainModel.Json;

namespace SYNETOR.QB.DomainModel.Entity
{
    internal static class InteractionTypeExtend
    {
        public static System.Type ConcreteClass(this InteractionType e)
        {
            switch (e)
            {
                case InteractionType.InteractionChoice:
                    return typeof(InteractionChoice);
                case InteractionType.InteractionPlainText:
                    return typeof(InteractionPlainText);
                case InteractionType.InteractionDiagram:
                    return typeof(InteractionDiagram);
                case InteractionType.InteractionFileOperation:
                    return typeof(InteractionFileOperation);
                // Any other value yields a null type, so a new interaction type needs its own case
                // here before its Data can be given a concrete class.
                default:
                    return default(System.Type);
            }
        }
    }
}
