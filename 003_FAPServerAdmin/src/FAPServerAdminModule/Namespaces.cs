// namespaces that the module names in using lines only
namespace FAPServerAdminModule.Commands { }
namespace FAPServerAdminModule.Constants { }
namespace FAPServerAdminModule.Interfaces { }
