namespace OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP {
    internal partial class NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_add_contact_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_add_contact_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_add_contact_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_add_contact_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_call() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_call", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_call_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_call_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_call_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_call_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_contact_view() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_contact_view", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_contact_view_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_contact_view_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_contact_view_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_contact_view_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_delete() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_delete", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_delete_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_delete_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_delete_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_delete_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_forward_paid() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_forward_paid", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_forward_paid_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_forward_paid_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_forward_paid_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_forward_paid_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_ok() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_ok", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_ok_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_ok_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_ok_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_ok_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_separate_window() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_separate_window", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_separate_window_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_separate_window_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_separate_window_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_top_menu_separate_window_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_triangle_down() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("messages_details_triangle_down", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_change_password() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_change_password", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_change_password_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_change_password_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_change_password_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_change_password_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_file() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_file", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_file_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_file_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_file_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_file_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_photo() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_photo", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_photo_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_photo_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_photo_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_photo_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_x() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_x", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_x_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_x_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_x_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_avatar_x_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_ok() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_ok", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_ok_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_ok_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_ok_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_ok_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_x() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_x", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_x_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_x_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_x_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_edit_x_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_offers() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_offers", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_offers_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_offers_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_offers_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("myProfile_offers_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap password_textbox() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("password_textbox", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_arrow() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_arrow", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_arrow_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_arrow_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_arrow_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_arrow_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_app() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_app", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_app_on() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_app_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_app_over() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_app_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_home() {
            object obj = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_home", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
