/*
 * Converts an integer media-type code from SipEngine into the app's pjmedia_type enum.
 */
using SipEngine;
namespace RennoZa.App.Enums
{
	public class pjmedia_type_translator
	{
        public static pjmedia_type translate(int value)
		{
           // Each check asks SipEngine for its code at call time; if two codes were equal, the
           // earlier check would win.
           if (value == SipEngine.e_pjmedia_type.PJMEDIA_TYPE_NONE())
                return RennoZa.App.Enums.pjmedia_type.PJMEDIA_TYPE_NONE;
           if (value == SipEngine.e_pjmedia_type.PJMEDIA_TYPE_AUDIO())
                return RennoZa.App.Enums.pjmedia_type.PJMEDIA_TYPE_AUDIO;
           if (value == SipEngine.e_pjmedia_type.PJMEDIA_TYPE_VIDEO())
                return RennoZa.App.Enums.pjmedia_type.PJMEDIA_TYPE_VIDEO;
           if (value == SipEngine.e_pjmedia_type.PJMEDIA_TYPE_APPLICATION())
                return RennoZa.App.Enums.pjmedia_type.PJMEDIA_TYPE_APPLICATION;
			// Unmatched codes fall back to PJMEDIA_TYPE_NONE instead of throwing.
			return RennoZa.App.Enums.pjmedia_type.PJMEDIA_TYPE_NONE;
		}
	}
}
