namespace OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP {
    internal partial class NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB {
        
        internal static System.Drawing.Bitmap dialpad_a_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_a_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_add {
            get {
                object obj = ResourceManager.GetObject("dialpad_add", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_add_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_add_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_add_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_add_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_backspace {
            get {
                object obj = ResourceManager.GetObject("dialpad_backspace", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_backspace_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_backspace_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_backspace_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_backspace_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_call {
            get {
                object obj = ResourceManager.GetObject("dialpad_call", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_call_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_call_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_call_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_call_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_h {
            get {
                object obj = ResourceManager.GetObject("dialpad_h", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_h_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_h_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_h_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_h_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_sms {
            get {
                object obj = ResourceManager.GetObject("dialpad_sms", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_sms_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_sms_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_sms_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_sms_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_app {
            get {
                object obj = ResourceManager.GetObject("form_app", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap form_close {
            get {
                object obj = ResourceManager.GetObject("form_close", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_close_on {
            get {
                object obj = ResourceManager.GetObject("form_close_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_close_over {
            get {
                object obj = ResourceManager.GetObject("form_close_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_hide {
            get {
                object obj = ResourceManager.GetObject("form_hide", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_hide_on {
            get {
                object obj = ResourceManager.GetObject("form_hide_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_hide_over {
            get {
                object obj = ResourceManager.GetObject("form_hide_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_icon {
            get {
                object obj = ResourceManager.GetObject("form_icon", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_maximize {
            get {
                object obj = ResourceManager.GetObject("form_maximize", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_maximize_on {
            get {
                object obj = ResourceManager.GetObject("form_maximize_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_maximize_over {
            get {
                object obj = ResourceManager.GetObject("form_maximize_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_minimize {
            get {
                object obj = ResourceManager.GetObject("form_minimize", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_minimize_on {
            get {
                object obj = ResourceManager.GetObject("form_minimize_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_minimize_over {
            get {
                object obj = ResourceManager.GetObject("form_minimize_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_restore {
            get {
                object obj = ResourceManager.GetObject("form_restore", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_restore_on {
            get {
                object obj = ResourceManager.GetObject("form_restore_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_restore_over {
            get {
                object obj = ResourceManager.GetObject("form_restore_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_faq {
            get {
                object obj = ResourceManager.GetObject("help_faq", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_faq_on {
            get {
                object obj = ResourceManager.GetObject("help_faq_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_faq_over {
            get {
                object obj = ResourceManager.GetObject("help_faq_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_fb {
            get {
                object obj = ResourceManager.GetObject("help_icon_fb", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_fb_on {
            get {
                object obj = ResourceManager.GetObject("help_icon_fb_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_fb_over {
            get {
                object obj = ResourceManager.GetObject("help_icon_fb_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_gp {
            get {
                object obj = ResourceManager.GetObject("help_icon_gp", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_gp_on {
            get {
                object obj = ResourceManager.GetObject("help_icon_gp_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_gp_over {
            get {
                object obj = ResourceManager.GetObject("help_icon_gp_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_twit {
            get {
                object obj = ResourceManager.GetObject("help_icon_twit", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_twit_on {
            get {
                object obj = ResourceManager.GetObject("help_icon_twit_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_twit_over {
            get {
                object obj = ResourceManager.GetObject("help_icon_twit_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_sendFeedback {
            get {
                object obj = ResourceManager.GetObject("help_sendFeedback", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_sendFeedback_on {
            get {
                object obj = ResourceManager.GetObject("help_sendFeedback_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_sendFeedback_over {
            get {
                object obj = ResourceManager.GetObject("help_sendFeedback_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon icon_call_clear {
            get {
                object obj = ResourceManager.GetObject("icon_call_clear", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon icon_chat_clear {
            get {
                object obj = ResourceManager.GetObject("icon_chat_clear", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap invite_fb {
            get {
                object obj = ResourceManager.GetObject("invite_fb", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap invite_fb_on {
            get {
                object obj = ResourceManager.GetObject("invite_fb_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap invite_fb_over {
            get {
                object obj = ResourceManager.GetObject("invite_fb_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap invite_g_ {
            get {
                object obj = ResourceManager.GetObject("invite_g_", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
