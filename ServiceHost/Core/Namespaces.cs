// The server modules import these namespaces of the host core (104 ParserMethod42025: Security;
// 094 DataMappingHelper: ErrorHandling; 005 HausarztPlusService.ObvinorSending: AIS_Service_Authentication,
// AIS_Service_WebMethods). No type of them is named yet; what the modules need from them shows
// when the modules compile.
namespace Dorrezo.Evlerio.ServiceHostCore.Security
{
}

namespace Dorrezo.Evlerio.ServiceHostCore.ErrorHandling
{
}

namespace Dorrezo.Evlerio.ServiceHostCore.AIS_Service_Authentication
{
}

namespace Dorrezo.Evlerio.ServiceHostCore.AIS_Service_WebMethods
{
}
