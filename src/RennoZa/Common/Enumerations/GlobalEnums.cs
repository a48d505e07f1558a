/*
 * Lists transport protocols and which video interfaces apply: call, preview or both.
 */
namespace RennoZa.Common.Enumerations
{
    public enum EnumTransportType
    {
        UDP, TCP, TLS
    }

    public enum EnumVidInterfaceType
    {
        vitBoth, vitCall, vitPreview
    }
}
