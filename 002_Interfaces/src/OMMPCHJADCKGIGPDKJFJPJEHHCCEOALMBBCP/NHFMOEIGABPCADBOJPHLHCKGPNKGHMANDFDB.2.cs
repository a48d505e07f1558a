#pragma warning disable 1591

namespace OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP {
    /// <summary>
    ///   Třída prostředku pro vyhledávání řetězců atd.
    /// </summary>
    internal partial class NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB {
        
        internal static global::System.Drawing.Bitmap invite_g__on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("invite_g__on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap invite_g__over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("invite_g__over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap invite_line {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("invite_line", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledá místní prostředek typu System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap invite_twit {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("invite_twit", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap invite_twit_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("invite_twit_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap invite_twit_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("invite_twit_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_ask_later {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_ask_later", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_ask_later_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_ask_later_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_ask_later_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_ask_later_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_back {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_back", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_button_x {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_button_x", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_button_x_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_button_x_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_button_x_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_button_x_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_checkbox {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_checkbox", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_checkbox_empty {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_checkbox_empty", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_create {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_create", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_create_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_create_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_create_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_create_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_error {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_error", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_error_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_error_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_error_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_error_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_frame {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_frame", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_help {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_help", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_help_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_help_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_help_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_help_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_info {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_info", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_info_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_info_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_info_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_info_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_minimalize {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_minimalize", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_minimalize_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_minimalize_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_minimalize_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_minimalize_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_sign {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_sign", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_sign_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_sign_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_sign_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("login_sign_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_bckg {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_bckg", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_all {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_all", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_all_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_all_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_all_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_all_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_app {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_app", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_app_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_app_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_app_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_app_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_fav {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_fav", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_fav_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_fav_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_fav_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_filtr_fav_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_contacts_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_contacts_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_dialpad {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_dialpad", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_dialpad_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_dialpad_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_dialpad_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_dialpad_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_messages {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_messages", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_messages_on {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_messages_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_messages_over {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_messages_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap main_menu_more {
            get {
                object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("main_menu_more", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
