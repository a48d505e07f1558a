// Namespaces that chat files import but in which no class of the program stands.
namespace RennoZa.Common.Core { }
namespace RennoZa.Common.Inets { }
namespace SyraTia.Callpad { }
