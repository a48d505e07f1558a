// Namespaces that files of the recents and voicemail import but in which no class of the program stands.
namespace RennoZa.LanmeniaII.Common.Interfaces { }
namespace RennoZa.Contacts.Beans { }
namespace RennoZa.Network { }
namespace VippieWinForm.API { }
