namespace OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP {
    
    internal partial class NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB {
        
        internal static global::System.Drawing.Bitmap phone_type_full_home_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_home_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_home_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_home_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_mobile {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_mobile", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_mobile_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_mobile_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_mobile_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_mobile_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_other {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_other", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_other_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_other_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_other_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_other_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_work {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_work", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_work_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_work_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_work_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_full_work_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_list_bcgr {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("phone_type_list_bcgr", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_call24 {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_call24", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_call24_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_call24_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_call24_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_call24_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel_30 {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_cancel_30", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel_30_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_cancel_30_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel_30_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_cancel_30_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel24 {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_cancel24", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel24_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_cancel24_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel24_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_cancel24_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause_off24 {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_pause_off24", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause_off24_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_pause_off24_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause_off24_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_pause_off24_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause24 {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_pause24", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause24_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_pause24_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause24_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_pause24_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_video24 {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_video24", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_video24_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_video24_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_video24_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("popup_video24_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap progress_white_ball {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("progress_white_ball", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap progress_white_ball_frame {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("progress_white_ball_frame", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_play {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_calls_play", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_play_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_calls_play_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_play_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_calls_play_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_stop {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_calls_stop", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_stop_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_calls_stop_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_stop_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_calls_stop_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_failed_call {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_failed_call", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_failed_call_big {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_failed_call_big", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_incoming_call {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_incoming_call", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_incoming_call_big {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_incoming_call_big", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_missed_call {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_missed_call", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_missed_call_big {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_missed_call_big", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_outgoing_call {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_outgoing_call", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_outgoing_call_big {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_outgoing_call_big", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_calls {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_delete_calls", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_calls_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_delete_calls_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_calls_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_delete_calls_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_voicemail {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_delete_voicemail", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_voicemail_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_delete_voicemail_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_voicemail_over {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_delete_voicemail_over", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_send_message {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_send_message", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_send_message_on {
            get {
                object b = FFCOKCNNGHINNLNCCDLADMBNBOFNIAFAOIHP.GetObject("recents_details_top_menu_send_message_on", IOBKFDDOFEOANPCHKCGJCMFIPALBKEDHILHM);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
    }
}
