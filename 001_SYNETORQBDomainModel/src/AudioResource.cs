/*
 * Declares AudioResource as an empty public class with no members or behavior of its own.
 */
namespace SYNETOR.QB.DomainModel
{
    public class AudioResource
    {
    }
}
