/*
 * Enumerates request content types; CT_NONE aliases the zero-valued undefined default.
 */
namespace RennoZa.Common.WebApiInterop
{
    public enum WebContentType
    {
        CT_UNDEFINED = 0,
        CT_NONE = CT_UNDEFINED,
        CT_APP_X_WWW_FORM_URLENCODED = 1,
        CT_APP_JSON = 2
    };
}
