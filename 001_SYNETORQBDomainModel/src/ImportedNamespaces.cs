// Namespaces that 001's files import but from which they use nothing.
namespace SYNETOR.QB.DomainModel.Json
{
}

namespace SYNETOR.QB.DomainModel.GAE
{
}

namespace SYNETOR.QB.DomainModel.Exs
{
}

namespace SYNETOR.Library.Pattern.MarkItem
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.Entity
{
}
