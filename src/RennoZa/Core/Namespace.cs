// The namespace that the phone settings fields (RennoZa/Controls/PhoneSettingsControl.cs) import; its PhoneManager is the SIP engine's phone (GlobalAliases.cs).
namespace RennoZa.Core { }
