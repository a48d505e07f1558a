// Maps the engine's media direction number to the application's pjmedia_dir, like the other translators.
using SipEngine;

namespace RennoZa.App.Enums
{
    public class pjmedia_dir_translator
    {
        public static pjmedia_dir translate(int value)
        {
            if (value == e_pjmedia_dir.PJMEDIA_DIR_ENCODING()) return pjmedia_dir.PJMEDIA_DIR_ENCODING;
            if (value == e_pjmedia_dir.PJMEDIA_DIR_DECODING()) return pjmedia_dir.PJMEDIA_DIR_DECODING;
            if (value == e_pjmedia_dir.PJMEDIA_DIR_ENCODING_DECODING()) return pjmedia_dir.PJMEDIA_DIR_ENCODING_DECODING;
            return pjmedia_dir.PJMEDIA_DIR_NONE;
        }
    }
}
