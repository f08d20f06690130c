// Namespaces that 008 imports but from which it uses nothing.
namespace WELSAVIO.Infrastructure.Json
{
}

namespace WELSAVIO.DomainModel.Business.Database.Entity
{
}

namespace WELSAVIO.Business.Database.Entity
{
}

namespace WELSAVIO.Base.Extensions
{
}

namespace WELSAVIO.AliOssService.FileOperation
{
}

namespace WELSAVIO.Service.ReplyRecord
{
}

namespace SYNETOR.QB.EventArgs.Call
{
}

namespace SYNETOR.QB.MarkModel
{
}

namespace SYNETOR.QB.DomainModel.Call
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.DataContract
{
}
