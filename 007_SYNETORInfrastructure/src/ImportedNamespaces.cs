// Namespaces that other parts import but from which they use nothing.
namespace SYNETOR.Infrastructure.Configuration
{
}

namespace SYNETOR.Infrastructure.XmlSerialization
{
}

namespace SYNETOR.Infrastructure.FileManager
{
}

namespace SYNETOR.Infrastructure.MarkModel
{
}

namespace SYNETOR.Infrastructure.SupportFunction.Decompress
{
}
