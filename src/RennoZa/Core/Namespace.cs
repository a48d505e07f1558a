// The namespace that the phone settings fields (Phone/PR/BI/BH.cs) import; its PhoneManager is the SIP engine's phone (GlobalAliases.cs).
namespace RennoZa.Core { }
