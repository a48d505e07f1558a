// The image resources class: its chunks read through a ResourceManager that answers blank placeholders,
// and the images that callers ask for and no chunk declares answer blank bitmaps of their control's size.
using System.Drawing;
using System.Globalization;
using System.Resources;
using static RennoZa.Common.BlankResourceManager;

namespace Softphone
{
    internal partial class AppImages
    {
        static AppImages() { resourceMan = new RennoZa.Common.BlankResourceManager(); }



        // MainForm.Designer
        internal static Bitmap main_add_contact_hover() => Img(295, 32);
        internal static Bitmap main_add_contact() => Img(295, 32);
        internal static Bitmap main_add_contact_pressed() => Img(295, 32);
        internal static Bitmap main_menu_bin_hover() => Img(31);
        internal static Bitmap main_menu_bin() => Img(31);
        internal static Bitmap main_menu_bin_pressed() => Img(31);
        internal static Bitmap main_menu_filter_background() => Img(266, 31);
        internal static Bitmap main_menu_filter_clear_hover() => Img(20);
        internal static Bitmap main_menu_filter_clear() => Img(20);
        internal static Bitmap main_menu_filter_clear_pressed() => Img(20);
        internal static Bitmap main_menu_favorites_hover() => Img(31);
        internal static Bitmap main_menu_favorites() => Img(31);
        internal static Bitmap main_menu_favorites_pressed() => Img(31);
        internal static Bitmap top_menu_user_background() => Img(24);
        internal static Bitmap main_form_hide_right() => Img(20);
        internal static Bitmap main_form_hide_right_hover() => Img(20);
        internal static Bitmap main_form_hide_right_pressed() => Img(20);
        internal static Bitmap main_form_minimize() => Img(20);
        internal static Bitmap main_form_minimize_hover() => Img(20);
        internal static Bitmap main_form_minimize_pressed() => Img(20);
        internal static Bitmap main_form_restore() => Img(20);
        internal static Bitmap main_form_restore_hover() => Img(20);
        internal static Bitmap main_form_restore_pressed() => Img(20);
        internal static Bitmap main_form_maximize_hover() => Img(20);
        internal static Bitmap main_form_maximize() => Img(20);
        internal static Bitmap main_form_maximize_pressed() => Img(20);
        internal static Bitmap main_form_close() => Img(20);
        internal static Bitmap main_form_close_hover() => Img(20);
        internal static Bitmap main_form_close_pressed() => Img(20);
        internal static Bitmap main_form_icon() => Img(24);
        internal static Bitmap main_form_caption() => Img(100, 22);
        internal static Bitmap tray_menu_open() => Img(133, 22);
        internal static Bitmap tray_menu_quit() => Img(133, 22);
        internal static Bitmap tray_menu_sign_out() => Img(133, 22);

        // CallContactViewUniversal
        internal static Bitmap call_video_hover => Img(24);
        internal static Bitmap call_video => Img(24);
        internal static Bitmap call_video_pressed => Img(24);
        internal static Bitmap call_audio_hover => Img(24);
        internal static Bitmap call_audio => Img(24);
        internal static Bitmap call_audio_pressed => Img(24);
        internal static Bitmap call_discard_hover => Img(24);
        internal static Bitmap call_discard => Img(24);
        internal static Bitmap call_discard_pressed => Img(24);
        internal static Bitmap call_detach_hover => Img(13, 9);
        internal static Bitmap call_detach => Img(13, 9);
        internal static Bitmap call_detach_pressed => Img(13, 9);
        internal static Bitmap call_contact => Img(24);

        // LoginWelcome
        internal static Bitmap LoginBtnHover => Img(200, 40);
        internal static Bitmap LoginBtnSmall => Img(200, 40);
        internal static Bitmap LoginBtnPressed => Img(200, 40);
        internal static Bitmap Btn => Img(200, 40);
        internal static Bitmap BtnSmall2 => Img(200, 40);
        internal static Bitmap BtnPressed2 => Img(200, 40);

        // PanelTutorial02
        internal static Bitmap tutorial_step2() => Img(300, 525);

        // PanelNoInternet
        internal static Bitmap Progress06() => Img(32);
        internal static Bitmap Progress07() => Img(32);
        internal static Bitmap Progress08() => Img(32);
        internal static Bitmap Progress09() => Img(32);
        internal static Bitmap Progress10() => Img(32);
        internal static Bitmap Progress11() => Img(32);
        internal static Bitmap Progress12() => Img(32);
        internal static Bitmap Progress13() => Img(32);
        internal static Bitmap Progress14() => Img(32);
        internal static Bitmap Progress15() => Img(32);
        internal static Bitmap Progress16() => Img(32);
        internal static Bitmap Progress01() => Img(30);
        internal static Bitmap Progress02() => Img(32);
        internal static Bitmap Progress03() => Img(32);
        internal static Bitmap Progress04() => Img(68);
        internal static Bitmap Progress05() => Img(32);

        // PanelAttVideo
        internal static Bitmap attach_record() => Img(25);
        internal static Bitmap attach_record_hover() => Img(25);
        internal static Bitmap attach_record_pressed() => Img(25);
        internal static Bitmap attach_recording1() => Img(25);
        internal static Bitmap attach_recording2() => Img(25);
        internal static Bitmap attach_recording3() => Img(25);
        internal static Bitmap attach_recording4() => Img(25);
        internal static Bitmap attach_send_hover() => Img(25);
        internal static Bitmap attach_send() => Img(25);
        internal static Bitmap attach_send_pressed() => Img(25);

        // ContactItemEditPhone
        internal static Bitmap contact_phone_delete_pressed() => Img(7);
        internal static Bitmap country_arrow() => Img(24);
        internal static Bitmap country_arrow_hover() => Img(24);
        internal static Bitmap country_arrow_pressed() => Img(24);
        internal static Bitmap phone_type_home() => Img(68, 14);
        internal static Bitmap phone_type_home_pressed() => Img(68, 14);
        internal static Bitmap phone_type_home_hover() => Img(68, 14);
        internal static Bitmap phone_type_mobile() => Img(68, 14);
        internal static Bitmap phone_type_mobile_pressed() => Img(68, 14);
        internal static Bitmap phone_type_mobile_hover() => Img(68, 14);
        internal static Bitmap phone_type_other() => Img(68, 14);
        internal static Bitmap phone_type_other_pressed() => Img(68, 14);
        internal static Bitmap phone_type_other_hover() => Img(68, 14);
        internal static Bitmap phone_type_app() => Img(72, 17);
        internal static Bitmap phone_type_work() => Img(68, 14);
        internal static Bitmap phone_type_work_pressed() => Img(68, 14);
        internal static Bitmap phone_type_work_hover() => Img(68, 14);
        internal static Bitmap phone_type_list_background() => Img(24);
        internal static Bitmap contact_phone_delete_hover() => Img(7);
        internal static Bitmap contact_phone_delete() => Img(7);

        // ContactDisplayInList
        internal static Bitmap star_disabled => Img(24);
        internal static Bitmap star_hover => Img(24);
        internal static Bitmap star_normal => Img(24);
        internal static Bitmap star_press => Img(24);
        internal static Bitmap contact_avatar36 => Img(36);
        internal static Bitmap ellipse_greenNEW => Img(24);
        internal static Bitmap ellipse_green => Img(24);
        internal static Bitmap triangle_greenNEW => Img(24);
        internal static Bitmap triangle_green => Img(24);
        internal static Bitmap ellipse_grayNEW => Img(24);
        internal static Bitmap ellipse_gray => Img(24);
        internal static Bitmap contact_avatar_drag => Img(50);
        internal static Bitmap cursor_contact_drag => Img(24);

        // PanelAttControls
        internal static Bitmap CloseButtonHover() => Img(7);
        internal static Bitmap CloseButton() => Img(7);
        internal static Bitmap CloseButtonPressed() => Img(7);

        // EmoticonImages
        internal static Bitmap GetEm46() => Img(20);
        internal static Bitmap GetEm47() => Img(20);
        internal static Bitmap GetEm48() => Img(20);
        internal static Bitmap GetEm49() => Img(20);
        internal static Bitmap GetEm50() => Img(20);
        internal static Bitmap GetEm51() => Img(20);
        internal static Bitmap GetEm52() => Img(20);
        internal static Bitmap GetEm01() => Img(20);
        internal static Bitmap GetEm02() => Img(20);
        internal static Bitmap GetEm03() => Img(20);
        internal static Bitmap GetEm04() => Img(20);
        internal static Bitmap GetEm05() => Img(20);
        internal static Bitmap GetEm06() => Img(20);
        internal static Bitmap GetEm07() => Img(20);
        internal static Bitmap GetEm08() => Img(20);
        internal static Bitmap GetEm09() => Img(20);
        internal static Bitmap GetEm10() => Img(20);
        internal static Bitmap GetEm11() => Img(20);
        internal static Bitmap GetEm12() => Img(20);
        internal static Bitmap GetEm13() => Img(20);
        internal static Bitmap GetEm14() => Img(20);
        internal static Bitmap GetEm15() => Img(20);
        internal static Bitmap GetEm16() => Img(20);
        internal static Bitmap GetEm17() => Img(20);
        internal static Bitmap GetEm18() => Img(20);
        internal static Bitmap GetEm19() => Img(20);
        internal static Bitmap GetEm20() => Img(20);
        internal static Bitmap GetEm21() => Img(20);
        internal static Bitmap GetEm22() => Img(20);
        internal static Bitmap GetEm23() => Img(20);
        internal static Bitmap GetEm24() => Img(20);
        internal static Bitmap GetEm25() => Img(20);
        internal static Bitmap GetEm26() => Img(20);
        internal static Bitmap GetEm27() => Img(20);
        internal static Bitmap GetEm28() => Img(20);
        internal static Bitmap GetEm29() => Img(20);
        internal static Bitmap GetEm30() => Img(20);
        internal static Bitmap GetEm31() => Img(20);
        internal static Bitmap GetEm32() => Img(20);
        internal static Bitmap GetEm33() => Img(20);
        internal static Bitmap GetEm34() => Img(20);
        internal static Bitmap GetEm35() => Img(20);
        internal static Bitmap GetEm36() => Img(20);
        internal static Bitmap GetEm37() => Img(20);
        internal static Bitmap GetEm38() => Img(20);
        internal static Bitmap GetEm39() => Img(20);
        internal static Bitmap GetEm40() => Img(20);
        internal static Bitmap GetEm41() => Img(20);
        internal static Bitmap GetEm42() => Img(20);
        internal static Bitmap GetEm43() => Img(20);
        internal static Bitmap GetEm44() => Img(20);
        internal static Bitmap GetEm45() => Img(20);

        // MainForm
        internal static Icon GetApplicationIcon() => Ico();

        // PanelTutorial03
        internal static Bitmap tutorial_step3() => Img(300, 525);

        // TutorialPanel
        internal static Bitmap tutorial_step4() => Img(608, 525);
        internal static Bitmap tutorial_step5() => Img(608, 525);
        internal static Bitmap tutorial_step1() => Img(300, 525);

        // CallPadControl
        internal static Bitmap blank_videocontainer_320x240 => Img(320, 240);
        internal static Bitmap freeze => Img(24);
        internal static Bitmap rectifier => Img(24);
        internal static Bitmap blank_videocontainer_hover_320x240 => Img(320, 240);
        internal static Bitmap blank_videocontainer_pressed_320x240 => Img(320, 240);

        // EditAttPhotoControlsII.Designer
        internal static Bitmap PanelSendHover() => Img(25);
        internal static Bitmap PanelSendNormal() => Img(25);
        internal static Bitmap PanelSendPressed() => Img(25);
        internal static Bitmap CameraHover() => Img(25);
        internal static Bitmap CameraNormal() => Img(25);
        internal static Bitmap CameraPressed() => Img(25);
        internal static Bitmap TrashHover() => Img(25);
        internal static Bitmap TrashNormal() => Img(25);
        internal static Bitmap TrashPressed() => Img(25);

        // ContactSelectableDisplayInList.Designer
        internal static Bitmap CheckboxUnchecked => Img(17, 13);

        // ContactSelectableDisplayInList
        internal static Bitmap CheckboxChecked => Img(17, 13);

        // FormChat
        internal static Bitmap GetStateOnline() => Img(14);
        internal static Bitmap GetStatePush() => Img(24);
        internal static Bitmap GetStateOffline() => Img(24);
        internal static Bitmap GetChatFreeHover() => Img(22, 30);
        internal static Bitmap GetChatFree() => Img(22, 30);
        internal static Bitmap GetChatFreePressed() => Img(22, 30);
        internal static Bitmap GetChatPaidHover() => Img(22, 30);
        internal static Bitmap GetChatPaid() => Img(22, 30);
        internal static Bitmap GetChatPaidPressed() => Img(22, 30);
        internal static Bitmap GetCallHover() => Img(22, 30);
        internal static Bitmap GetCall() => Img(22, 30);
        internal static Bitmap GetCallPressed() => Img(22, 30);
        internal static Bitmap GetAttachHover() => Img(22, 30);
        internal static Bitmap GetAttach() => Img(22, 30);
        internal static Bitmap GetAttachPressed() => Img(22, 30);
        internal static Bitmap GetMinimizeHover() => Img(20);
        internal static Bitmap GetMinimize() => Img(20);
        internal static Bitmap GetMinimizePressed() => Img(20);
        internal static Bitmap GetRestoreHover() => Img(20);
        internal static Bitmap GetRestore() => Img(20);
        internal static Bitmap GetRestorePressed() => Img(20);
        internal static Bitmap GetMaximizeHover() => Img(20);
        internal static Bitmap GetMaximize() => Img(20);
        internal static Bitmap GetMaximizePressed() => Img(20);
        internal static Bitmap GetCloseHover() => Img(20);
        internal static Bitmap GetClose() => Img(20);
        internal static Bitmap GetClosePressed() => Img(20);
        internal static Bitmap GetFormIcon() => Img(24);
        internal static Bitmap GetCaptionLogo() => Img(32, 22);

        // FormOneCall
        internal static Bitmap CallBackground => Img(461, 348);
        internal static Bitmap AttachHover => Img(22, 30);
        internal static Bitmap AttachNormal => Img(22, 30);
        internal static Bitmap AttachPressed => Img(22, 30);
        internal static Bitmap VolumeBackground => Img(27, 111);
        internal static Bitmap MinimizeHover => Img(20);
        internal static Bitmap MinimizeNormal => Img(20);
        internal static Bitmap MinimizePressed => Img(20);
        internal static Bitmap RestoreHover => Img(20);
        internal static Bitmap RestoreNormal => Img(20);
        internal static Bitmap RestorePressed => Img(20);
        internal static Bitmap MaximizeHover => Img(20);
        internal static Bitmap MaximizeNormal => Img(20);
        internal static Bitmap MaximizePressed => Img(20);
        internal static Bitmap FormIconSmall => Img(24);
        internal static Bitmap CaptionImage => Img(32, 22);
        internal static Bitmap ContactPicture => Img(24);

        // FormPhoneType
        internal static Bitmap SophiaTransparentImage => Img(24);
        internal static Bitmap MessengerPhoneTypeBackgroundImage => Img(64);
        internal static Bitmap menubackground => Img(64);

        // FormSplash
        internal static Bitmap GetSplashBackground() => Img(472, 500);
        internal static Icon GetAppIcon() => Ico();

        // MessageDetailsMenu
        internal static Bitmap GetChatFromFileHover() => Img(31);
        internal static Bitmap GetChatFromFile() => Img(31);
        internal static Bitmap GetChatFromFilePressed() => Img(31);
        internal static Bitmap GetChatMovieHover() => Img(31);
        internal static Bitmap GetChatMovie() => Img(31);
        internal static Bitmap GetChatMoviePressed() => Img(31);
        internal static Bitmap GetChatVoiceHover() => Img(31);
        internal static Bitmap GetChatVoice() => Img(31);
        internal static Bitmap GetChatVoicePressed() => Img(31);
        internal static Bitmap GetChatPhotoHover() => Img(31);
        internal static Bitmap GetChatPhoto() => Img(31);
        internal static Bitmap GetChatPhotoPressed() => Img(31);
        internal static Bitmap GetChatMenuHover() => Img(31);
        internal static Bitmap GetChatMenu() => Img(31);
        internal static Bitmap GetChatMenuPressed() => Img(31);
        internal static Bitmap GetChatEmoticonsHover() => Img(31);
        internal static Bitmap GetChatEmoticons() => Img(31);
        internal static Bitmap GetChatEmoticonsPressed() => Img(31);
        internal static Bitmap GetChatSendHover() => Img(33, 31);
        internal static Bitmap GetChatSend() => Img(33, 31);
        internal static Bitmap GetChatSendPressed() => Img(33, 31);
        internal static Bitmap GetChatSendPaidHover() => Img(17, 13);
        internal static Bitmap GetChatSendPaid() => Img(17, 13);
        internal static Bitmap GetChatMessageBackground() => Img(134, 31);

        // PanelCallSplitView
        internal static Bitmap PanelBackground() => Img(566, 500);
        internal static Bitmap ContentBackground() => Img(566, 500);
        internal static Bitmap DetachHover() => Img(26, 16);
        internal static Bitmap Detach() => Img(26, 16);
        internal static Bitmap DetachPressed() => Img(26, 16);

        // ContactDisplayInListMenu
        internal static Bitmap CallAudioHover() => Img(22);
        internal static Bitmap CallAudioNormal() => Img(22);
        internal static Bitmap CallAudioPressed() => Img(22);
        internal static Bitmap InviteHover() => Img(22);
        internal static Bitmap InviteNormal() => Img(22);
        internal static Bitmap InvitePressed() => Img(22);
        internal static Bitmap CallAudioPaidHover() => Img(22);
        internal static Bitmap CallAudioPaidNormal() => Img(22);
        internal static Bitmap CallAudioPaidPressed() => Img(22);
        internal static Bitmap ShowChatPaidHover() => Img(22);
        internal static Bitmap ShowChatPaidNormal() => Img(22);
        internal static Bitmap ShowChatPaidPressed() => Img(22);
        internal static Bitmap ShowChatHover() => Img(22);
        internal static Bitmap ShowChatNormal() => Img(22);
        internal static Bitmap ShowChatPressed() => Img(22);
        internal static Bitmap CallVideoHover() => Img(22);
        internal static Bitmap CallVideoNormal() => Img(22);
        internal static Bitmap CallVideoPressed() => Img(22);

        // ContactItemViewPhone
        internal static Bitmap contact_details_rates_pressed() => Img(24);
        internal static Bitmap contact_details_rates() => Img(24);
        internal static Bitmap contact_details_rates_hover() => Img(24);
        internal static Bitmap contact_details_paid_message_hover() => Img(24);
        internal static Bitmap contact_details_paid_message() => Img(24);
        internal static Bitmap contact_details_paid_message_pressed() => Img(24);
        internal static Bitmap contact_details_paid_call_hover() => Img(24);
        internal static Bitmap contact_details_paid_call() => Img(24);
        internal static Bitmap contact_details_paid_call_pressed() => Img(24);
        internal static Bitmap contact_details_price_message() => Img(21, 13);
        internal static Bitmap contact_details_price_call() => Img(21, 13);

        // HistoryItemDisplayInList
        internal static Bitmap call_missed => Img(24);
        internal static Bitmap call_notanswered => Img(24);
        internal static Bitmap call_recv => Img(24);
        internal static Bitmap call_dialed => Img(24);
        internal static Bitmap avatar_def => Img(50);
        internal static Bitmap avatar_drag => Img(50);
        internal static Bitmap drag_cursor => Img(24);
        internal static Bitmap slot_small_online_online => Img(24);
        internal static Bitmap slot_small_online => Img(24);
        internal static Bitmap slot_small_push_online => Img(24);
        internal static Bitmap slot_small_push => Img(24);
        internal static Bitmap slot_small_offline_online => Img(24);
        internal static Bitmap slot_small_offline => Img(24);

        // HistoryViewDetails
        internal static Bitmap HeaderBackground => Img(467, 100);

        // PanelMessageOperator
        internal static Bitmap DownloadMark() => Img(24);
        internal static Bitmap PhotoPlaceholder() => Img(24);

        // VoicemailOneItem
        internal static Bitmap voicemail_play_new() => Img(24);
        internal static Bitmap voicemail_play_new_pressed() => Img(24);
        internal static Bitmap voicemail_play_new_hover() => Img(24);
        internal static Bitmap voicemail_play() => Img(24);
        internal static Bitmap voicemail_play_pressed() => Img(24);
        internal static Bitmap voicemail_play_hover() => Img(24);
        internal static Bitmap voicemail_stop() => Img(24);
        internal static Bitmap voicemail_stop_hover() => Img(24);
        internal static Bitmap voicemail_stop_pressed() => Img(24);

        // PanelCallHandler
        internal static Bitmap UserDefaultAvatar => Img(50);
        internal static Bitmap UnholdHover => Img(24);
        internal static Bitmap Unhold => Img(24);
        internal static Bitmap UnholdPressed => Img(24);
        internal static Bitmap HoldHover => Img(24);
        internal static Bitmap Hold => Img(24);
        internal static Bitmap HoldPressed => Img(24);
        internal static Bitmap CallVideo => Img(24);
        internal static Bitmap CallAudio => Img(24);
        internal static Bitmap HangupHover => Img(24);
        internal static Bitmap Hangup => Img(24);
        internal static Bitmap HangupPressed => Img(24);
        internal static Bitmap HangupBigHover => Img(30);
        internal static Bitmap HangupBig => Img(30);
        internal static Bitmap HangupBigPressed => Img(30);

        // DialpadBase
        internal static Bitmap dialpad_key2_hover() => Img(54);
        internal static Bitmap dialpad_key2() => Img(54);
        internal static Bitmap dialpad_key2_pressed() => Img(54);
        internal static Bitmap dialpad_key_hash_hover() => Img(54);
        internal static Bitmap dialpad_key_hash() => Img(54);
        internal static Bitmap dialpad_key_hash_pressed() => Img(54);
        internal static Bitmap dialpad_key9_hover() => Img(54);
        internal static Bitmap dialpad_key9() => Img(54);
        internal static Bitmap dialpad_key9_pressed() => Img(54);
        internal static Bitmap dialpad_key6_hover() => Img(54);
        internal static Bitmap dialpad_key6() => Img(54);
        internal static Bitmap dialpad_key6_pressed() => Img(54);
        internal static Bitmap dialpad_key0_hover() => Img(54);
        internal static Bitmap dialpad_key0() => Img(54);
        internal static Bitmap dialpad_key0_pressed() => Img(54);
        internal static Bitmap dialpad_key8_hover() => Img(54);
        internal static Bitmap dialpad_key8() => Img(54);
        internal static Bitmap dialpad_key8_pressed() => Img(54);
        internal static Bitmap dialpad_key5_hover() => Img(54);
        internal static Bitmap dialpad_key5() => Img(54);
        internal static Bitmap dialpad_key5_pressed() => Img(54);
        internal static Bitmap dialpad_key_star_hover() => Img(54);
        internal static Bitmap dialpad_key_star() => Img(54);
        internal static Bitmap dialpad_key_star_pressed() => Img(54);
        internal static Bitmap dialpad_key7_hover() => Img(54);
        internal static Bitmap dialpad_key7() => Img(54);
        internal static Bitmap dialpad_key7_pressed() => Img(54);
        internal static Bitmap dialpad_key4_hover() => Img(54);
        internal static Bitmap dialpad_key4() => Img(54);
        internal static Bitmap dialpad_key4_pressed() => Img(54);
        internal static Bitmap dialpad_key1_hover() => Img(54);
        internal static Bitmap dialpad_key1() => Img(54);
        internal static Bitmap dialpad_key1_pressed() => Img(54);
        internal static Bitmap dialpad_add_contact_hover() => Img(45, 28);
        internal static Bitmap dialpad_add_contact() => Img(45, 28);
        internal static Bitmap dialpad_add_contact_pressed() => Img(45, 28);
        internal static Bitmap dialpad_delete_hover() => Img(49, 28);
        internal static Bitmap dialpad_delete() => Img(49, 28);
        internal static Bitmap dialpad_delete_pressed() => Img(49, 28);
        internal static Bitmap dialpad_call_audio_hover() => Img(149, 40);
        internal static Bitmap dialpad_call_audio() => Img(149, 40);
        internal static Bitmap dialpad_call_audio_pressed() => Img(149, 40);
        internal static Bitmap dialpad_chat_hover() => Img(149, 40);
        internal static Bitmap dialpad_chat() => Img(149, 40);
        internal static Bitmap dialpad_chat_pressed() => Img(149, 40);
        internal static Bitmap dialpad_background() => Img(24);
        internal static Bitmap dialpad_key3() => Img(54);
        internal static Bitmap dialpad_key3_hover() => Img(54);
        internal static Bitmap dialpad_key3_pressed() => Img(54);
        internal static Bitmap dialpad_flag_default() => Img(24);

        // PopUpMessageForm
        internal static Bitmap popup_avatar_default() => Img(24);
        internal static Bitmap popup_state_online() => Img(24);
        internal static Bitmap popup_state_push() => Img(24);
        internal static Bitmap popup_state_offline() => Img(24);
        internal static Bitmap popup_other_state_online() => Img(24);
        internal static Bitmap popup_other_state_push() => Img(24);
        internal static Bitmap popup_other_state_offline() => Img(24);

        // PanelContactItemProfile
        internal static Bitmap SwitchToFreeHover() => Img(15, 24);
        internal static Bitmap SwitchToFree() => Img(15, 24);
        internal static Bitmap SwitchToFreePressed() => Img(15, 24);
        internal static Bitmap PaidRatesHover() => Img(24);
        internal static Bitmap PaidRates() => Img(24);
        internal static Bitmap PaidRatesPressed() => Img(24);
        internal static Bitmap PaidMessageHover() => Img(24);
        internal static Bitmap PaidMessage() => Img(24);
        internal static Bitmap PaidMessagePressed() => Img(24);
        internal static Bitmap PaidCallHover() => Img(24);
        internal static Bitmap PaidCall() => Img(24);
        internal static Bitmap PaidCallPressed() => Img(24);
        internal static Bitmap SwitchToPaidHover() => Img(15, 24);
        internal static Bitmap SwitchToPaid() => Img(15, 24);
        internal static Bitmap SwitchToPaidPressed() => Img(15, 24);
        internal static Bitmap FreeVideoHover() => Img(24);
        internal static Bitmap FreeVideo() => Img(24);
        internal static Bitmap FreeVideoPressed() => Img(24);
        internal static Bitmap FreeMessageHover() => Img(24);
        internal static Bitmap FreeMessage() => Img(24);
        internal static Bitmap FreeMessagePressed() => Img(24);
        internal static Bitmap FreeCallHover() => Img(24);
        internal static Bitmap FreeCall() => Img(24);
        internal static Bitmap FreeCallPressed() => Img(24);
        internal static Bitmap PhoneTypeSip() => Img(72, 17);
        internal static Bitmap PriceMessage() => Img(21, 13);
        internal static Bitmap PriceCall() => Img(21, 13);

        // LoginCreateNew.Designer
        internal static Bitmap btn_create_account_hover => Img(200, 40);
        internal static Bitmap btn_create_account => Img(200, 40);
        internal static Bitmap btn_create_account_pressed => Img(200, 40);
        internal static Bitmap btn_sign_in_hover => Img(200, 40);
        internal static Bitmap btn_sign_in => Img(200, 40);
        internal static Bitmap btn_sign_in_pressed => Img(200, 40);
        internal static Bitmap help_hover => Img(22);
        internal static Bitmap help => Img(22);
        internal static Bitmap help_pressed => Img(22);
        internal static Bitmap help_error => Img(24);
        internal static Bitmap help_error_hover => Img(24);
        internal static Bitmap help_error_pressed => Img(24);

        // LoginCtl.Designer
        internal static Bitmap SignInButtonHover() => Img(24);
        internal static Bitmap SignInButton() => Img(24);
        internal static Bitmap SignInButtonPressed() => Img(24);
        internal static Bitmap CreateAccountButtonHover() => Img(24);
        internal static Bitmap CreateAccountButton() => Img(24);
        internal static Bitmap CreateAccountButtonPressed() => Img(24);
        internal static Bitmap HelpHover() => Img(24);
        internal static Bitmap Help() => Img(24);
        internal static Bitmap HelpPressed() => Img(24);

        // LoginCtl
        internal static Bitmap HelpAlert() => Img(24);
        internal static Bitmap HelpAlertHover() => Img(24);
        internal static Bitmap HelpAlertPressed() => Img(24);

        // MainMenuMenu
        internal static Bitmap menu_help => Img(40);
        internal static Bitmap menu_help_hover => Img(40);
        internal static Bitmap menu_help_selected => Img(40);
        internal static Bitmap menu_invite => Img(40);
        internal static Bitmap menu_invite_hover => Img(40);
        internal static Bitmap menu_invite_selected => Img(40);
        internal static Bitmap more_sub1 => Img(40, 168);
        internal static Bitmap more_sub1_hover => Img(40, 168);
        internal static Bitmap more_sub1_pressed => Img(40, 168);
        internal static Bitmap more_sub2 => Img(40, 168);
        internal static Bitmap more_sub2_hover => Img(40, 168);
        internal static Bitmap more_sub2_pressed => Img(40, 168);
        internal static Bitmap more_sub3 => Img(40, 168);
        internal static Bitmap more_sub3_hover => Img(40, 168);
        internal static Bitmap more_sub3_pressed => Img(40, 168);
        internal static Bitmap menu_more => Img(40, 168);
        internal static Bitmap menu_more_hover => Img(40, 168);
        internal static Bitmap menu_more_selected => Img(40, 168);
        internal static Bitmap recents_sub1 => Img(40, 123);
        internal static Bitmap recents_sub1_hover => Img(40, 123);
        internal static Bitmap recents_sub1_pressed => Img(40, 123);
        internal static Bitmap recents_sub2 => Img(40, 123);
        internal static Bitmap recents_sub2_hover => Img(40, 123);
        internal static Bitmap recents_sub2_pressed => Img(40, 123);
        internal static Bitmap menu_recents => Img(40, 123);
        internal static Bitmap menu_recents_hover => Img(40, 123);
        internal static Bitmap menu_recents_selected => Img(40, 123);
        internal static Bitmap menu_dialpad => Img(40, 43);
        internal static Bitmap menu_dialpad_hover => Img(40, 43);
        internal static Bitmap menu_dialpad_selected => Img(40, 43);
        internal static Bitmap menu_messages => Img(40, 43);
        internal static Bitmap menu_messages_hover => Img(40, 43);
        internal static Bitmap menu_messages_selected => Img(40, 43);
        internal static Bitmap contacts_sub1 => Img(40, 163);
        internal static Bitmap contacts_sub1_hover => Img(40, 163);
        internal static Bitmap contacts_sub1_pressed => Img(40, 163);
        internal static Bitmap contacts_sub2 => Img(40, 163);
        internal static Bitmap contacts_sub2_hover => Img(40, 163);
        internal static Bitmap contacts_sub2_pressed => Img(40, 163);
        internal static Bitmap contacts_sub3 => Img(40, 163);
        internal static Bitmap contacts_sub3_hover => Img(40, 163);
        internal static Bitmap contacts_sub3_pressed => Img(40, 163);
        internal static Bitmap menu_contacts => Img(40, 163);
        internal static Bitmap menu_contacts_hover => Img(40, 163);
        internal static Bitmap menu_contacts_selected => Img(40, 163);
        internal static Bitmap menu_background => Img(46, 615);
        internal static Bitmap DEFAULT_BUDDY => Img(40, 163);
        internal static Bitmap CONTACTS_CIRCLE => Img(40, 163);
        internal static Bitmap CONTACTS_BUTTON => Img(40, 163);
        internal static Bitmap CHAT_BUTTON => Img(40, 43);
        internal static Bitmap DIALPAD_BUTTON => Img(40, 43);
        internal static Bitmap RECENT_CALLS_HEADER => Img(40, 123);
        internal static Bitmap RECENT_CALLS_BUTTON => Img(40, 123);
        internal static Bitmap MORE_HEADER => Img(40, 168);
        internal static Bitmap MORE_CIRCLE => Img(40, 168);
        internal static Bitmap MORE_BUTTON => Img(40, 168);
        internal static Bitmap HELP_BUTTON => Img(40);
        internal static Bitmap INVITE_BUTTON => Img(40);

        // MainMenuSubmenu
        internal static Bitmap menu_badge1() => Img(24);
        internal static Bitmap menu_badge2() => Img(24);

        // LoginConfirmNew
        internal static Bitmap login_confirm_ok_hover() => Img(200, 40);
        internal static Bitmap login_confirm_ok() => Img(200, 40);
        internal static Bitmap login_confirm_ok_pressed() => Img(200, 40);

        // HistoryOneItem
        internal static Bitmap CallMissedImage() => Img(18, 11);
        internal static Bitmap CallNotAnsweredImage() => Img(18, 11);
        internal static Bitmap CallReceivedImage() => Img(18, 11);
        internal static Bitmap CallDialedImage() => Img(18, 11);
        internal static Bitmap StopImage() => Img(24);
        internal static Bitmap StopHoverImage() => Img(24);
        internal static Bitmap StopPressedImage() => Img(24);
        internal static Bitmap PlayImage() => Img(24);
        internal static Bitmap PlayHoverImage() => Img(24);
        internal static Bitmap PlayPressedImage() => Img(24);

        // FormProgressShaped
        internal static Bitmap TransformerBackground() => Img(110);
        internal static Bitmap CloseHover() => Img(16);
        internal static Bitmap CloseNormal() => Img(16);
        internal static Bitmap ClosePressed() => Img(16);
        internal static Bitmap FormBackground() => Img(110);
        internal static Icon AppIcon() => Ico();
        internal static Bitmap Progress17() => Img(32);
        internal static Bitmap Progress18() => Img(32);
        internal static Bitmap Progress19() => Img(32);
        internal static Bitmap Progress20() => Img(32);
        internal static Bitmap Progress21() => Img(32);
        internal static Bitmap Progress22() => Img(32);
        internal static Bitmap Progress23() => Img(32);
        internal static Bitmap Progress24() => Img(32);
        internal static Bitmap Progress25() => Img(32);
        internal static Bitmap Progress26() => Img(32);
        internal static Bitmap Progress27() => Img(32);
        internal static Bitmap Progress28() => Img(32);
        internal static Bitmap Progress29() => Img(32);
        internal static Bitmap Progress30() => Img(32);
        internal static Bitmap Progress31() => Img(32);
        internal static Bitmap Progress32() => Img(32);

        // ContactEditDetails.Designer
        internal static Bitmap contact_details_recent_call => Img(24);
        internal static Bitmap contact_details_recent_sms => Img(24);

        // TooltipForm
        internal static Bitmap GetTooltipHider() => Img(20, 250);

        // PanelPassword
        internal static Bitmap InputBackground() => Img(64);
        internal static Bitmap ButtonDoneHover() => Img(24);
        internal static Bitmap ButtonDone() => Img(24);
        internal static Bitmap ButtonDonePressed() => Img(24);
        internal static Bitmap ButtonCancelHover() => Img(32);
        internal static Bitmap ButtonCancel() => Img(32);
        internal static Bitmap ButtonCancelPressed() => Img(32);

        // PanelAttachmentControls.Designer
        internal static Bitmap Ctrl_Arrow => Img(17, 7);
        internal static Bitmap attachVideoHover => Img(27, 35);
        internal static Bitmap attachVideo => Img(27, 35);
        internal static Bitmap attachVideoPressed => Img(27, 35);
        internal static Bitmap attachPhotoHover => Img(27, 35);
        internal static Bitmap attachPhoto => Img(27, 35);
        internal static Bitmap attachPhotoPressed => Img(27, 35);
        internal static Bitmap attachFileHover => Img(27, 35);
        internal static Bitmap attachFile => Img(27, 35);
        internal static Bitmap attachFilePressed => Img(27, 35);
        internal static Bitmap attachAudioHover => Img(27, 35);
        internal static Bitmap attachAudio => Img(27, 35);
        internal static Bitmap attachAudioPressed => Img(27, 35);
        internal static Bitmap attachPanel => Img(24);

        // PanelCallControls
        internal static Bitmap Record() => Img(27, 41);
        internal static Bitmap RecordDown() => Img(27, 41);
        internal static Bitmap RecordRollover() => Img(27, 41);
        internal static Bitmap MessagesRollover() => Img(27, 41);
        internal static Bitmap Messages() => Img(27, 41);
        internal static Bitmap MessagesDown() => Img(27, 41);
        internal static Bitmap AttachmentsRollover() => Img(27, 41);
        internal static Bitmap Attachments() => Img(27, 41);
        internal static Bitmap AttachmentsDown() => Img(27, 41);
        internal static Bitmap StopVideoRollover() => Img(27, 41);
        internal static Bitmap StopVideo() => Img(27, 41);
        internal static Bitmap StopVideoDown() => Img(27, 41);
        internal static Bitmap MuteRollover() => Img(27, 41);
        internal static Bitmap Mute() => Img(27, 41);
        internal static Bitmap MuteDown() => Img(27, 41);
        internal static Bitmap VolumeRollover() => Img(27, 41);
        internal static Bitmap VolumeDown() => Img(27, 41);
        internal static Bitmap UnmuteOverButton() => Img(27, 41);
        internal static Bitmap UnmuteButton() => Img(27, 41);
        internal static Bitmap UnmuteDownButton() => Img(27, 41);
        internal static Bitmap HoldRollover() => Img(27, 41);
        internal static Bitmap HoldDown() => Img(27, 41);
        internal static Bitmap VideoRollover() => Img(27, 41);
        internal static Bitmap Video() => Img(27, 41);
        internal static Bitmap VideoDown() => Img(27, 41);
        internal static Bitmap HangupOverButtonPart() => Img(40, 38);
        internal static Bitmap HangupButtonPart() => Img(40, 38);
        internal static Bitmap HangupDownButtonPart() => Img(40, 38);
        internal static Bitmap AudioOverButton() => Img(40, 38);
        internal static Bitmap AudioButton() => Img(40, 38);
        internal static Bitmap AudioDownButton() => Img(40, 38);
        internal static Bitmap VideoOverButton() => Img(40, 38);
        internal static Bitmap VideoButton() => Img(40, 38);
        internal static Bitmap VideoDownButton() => Img(40, 38);
        internal static Bitmap UnholdRollover() => Img(27, 41);
        internal static Bitmap UnholdDown() => Img(27, 41);
        internal static Bitmap CallNewOverButton() => Img(80, 38);
        internal static Bitmap CallNewButton() => Img(80, 38);
        internal static Bitmap CallNewDownButton() => Img(80, 38);
        internal static Bitmap PlayDown() => Img(27, 11);
        internal static Bitmap HangupOverButton() => Img(80, 38);
        internal static Bitmap HangupButton() => Img(80, 38);
        internal static Bitmap HangupDownButton() => Img(80, 38);
        internal static Bitmap DialpadRollover() => Img(27, 41);
        internal static Bitmap Dialpad() => Img(27, 41);
        internal static Bitmap DialpadDown() => Img(27, 41);

        // PanelConfirm
        internal static Bitmap CancelHover() => Img(24);
        internal static Bitmap Cancel() => Img(24);
        internal static Bitmap CancelPressed() => Img(24);
        internal static Bitmap OkHover() => Img(24);
        internal static Bitmap Ok() => Img(24);
        internal static Bitmap OkPressed() => Img(24);

        // PanelDetailsCommonHeader.Designer
        internal static Bitmap ContactEditHover => Img(22, 30);
        internal static Bitmap ContactEdit => Img(22, 30);
        internal static Bitmap ContactEditPressed => Img(22, 30);
        internal static Bitmap ProfileBackHover => Img(15, 30);
        internal static Bitmap ProfileBack => Img(15, 30);
        internal static Bitmap ProfileBackPressed => Img(15, 30);
        internal static Bitmap ProfileNextHover => Img(15, 30);
        internal static Bitmap ProfileNext => Img(15, 30);
        internal static Bitmap ProfileNextPressed => Img(15, 30);
        internal static Bitmap ChatHover => Img(22, 30);
        internal static Bitmap Chat => Img(22, 30);
        internal static Bitmap ChatPressed => Img(22, 30);
        internal static Bitmap VoicemailDeleteHover => Img(22, 30);
        internal static Bitmap VoicemailDelete => Img(22, 30);
        internal static Bitmap VoicemailDeletePressed => Img(22, 30);
        internal static Bitmap HistoryDeleteHover => Img(22, 30);
        internal static Bitmap HistoryDelete => Img(22, 30);
        internal static Bitmap HistoryDeletePressed => Img(22, 30);
        internal static Bitmap ChatDetachHover => Img(22, 29);
        internal static Bitmap ChatDetach => Img(22, 29);
        internal static Bitmap ChatDetachPressed => Img(22, 29);
        internal static Bitmap ChatPaidHover => Img(22, 30);
        internal static Bitmap ChatPaid => Img(22, 30);
        internal static Bitmap ChatPaidPressed => Img(22, 30);
        internal static Bitmap DoneHover => Img(22, 30);
        internal static Bitmap Done => Img(22, 30);
        internal static Bitmap DonePressed => Img(22, 30);
        internal static Bitmap ContactAddHover => Img(22, 30);
        internal static Bitmap ContactAdd => Img(22, 30);
        internal static Bitmap ContactAddPressed => Img(22, 30);
        internal static Bitmap ContactHover => Img(22, 30);
        internal static Bitmap Contact => Img(22, 30);
        internal static Bitmap ContactPressed => Img(22, 30);
        internal static Bitmap ChatDeleteHover => Img(22, 30);
        internal static Bitmap ChatDelete => Img(22, 30);
        internal static Bitmap ChatDeletePressed => Img(22, 30);
        internal static Bitmap AvatarFrame => Img(72, 62);
        internal static Bitmap StateOffline => Img(14);

        // PanelDetailsCommonHeader
        internal static Bitmap AvatarNoStatus => Img(50);
        internal static Bitmap ProfileIndicatorActive => Img(24);
        internal static Bitmap ProfileIndicatorInactive => Img(24);
        internal static Bitmap StateOnline => Img(24);
        internal static Bitmap StatePush => Img(24);

        // PanelNewSearchContact
        internal static Bitmap search_button_hover => Img(32);
        internal static Bitmap search_button => Img(32);
        internal static Bitmap search_button_pressed => Img(32);
        internal static Bitmap search_results_background => Img(424, 317);
        internal static Bitmap search_results_content => Img(424, 317);

        // PanelReturnToCallOne
        internal static Bitmap _27_1 => Img(24);
        internal static Bitmap _27_0 => Img(24);
        internal static Bitmap _27_2 => Img(24);
        internal static Bitmap _25_1 => Img(24);
        internal static Bitmap _25_0 => Img(24);
        internal static Bitmap _26_1 => Img(24);
        internal static Bitmap _26_0 => Img(24);
        internal static Bitmap _26_2 => Img(24);
        internal static Bitmap _24_1 => Img(15, 24);
        internal static Bitmap _24_0 => Img(15, 24);
        internal static Bitmap _24_2 => Img(15, 24);
        internal static Bitmap _23_1 => Img(15, 24);
        internal static Bitmap _23_0 => Img(15, 24);
        internal static Bitmap _23_2 => Img(15, 24);

        // PanelSelectContact
        internal static Bitmap ButtonOkHover => Img(32);
        internal static Bitmap ButtonOk => Img(32);
        internal static Bitmap ButtonOkPressed => Img(32);

        // PanelTilesFromImage.Designer
        internal static Bitmap SyraTiaWinPanel_Corner_RightBottom => Img(50);

        // PanelTutorial04.Designer
        internal static Bitmap _005_clickHere => Img(608, 525);

        // PanelTutorial05
        internal static Bitmap BookBitmap => Img(608, 525);

        // PanelVolume
        internal static Bitmap VolumeHover => Img(27, 41);
        internal static Bitmap Volume => Img(27, 41);
        internal static Bitmap VolumePressed => Img(27, 41);
        internal static Bitmap VolumeMute => Img(24);
        internal static Bitmap VolumeMuteHover => Img(24);
        internal static Bitmap VolumeMutePressed => Img(24);

        // PnlContactsEmptyList
        internal static Bitmap GetInviteHoverImage() => Img(173, 149);
        internal static Bitmap GetInviteImage() => Img(173, 149);
        internal static Bitmap GetInvitePressedImage() => Img(173, 149);

        // PnlSearchItem
        internal static Bitmap nophoto => Img(24);
        internal static Bitmap add_hover => Img(20);
        internal static Bitmap add => Img(20);
        internal static Bitmap add_pressed => Img(20);

        // TopMainMenuUser
        internal static Bitmap XTRA_sm_trash_hover => Img(24);
        internal static Bitmap XTRA_sm_trash_normal => Img(24);
        internal static Bitmap XTRA_sm_trash_pres => Img(24);
        internal static Bitmap XTRA_sm_file_hover => Img(24);
        internal static Bitmap XTRA_sm_file_normal => Img(24);
        internal static Bitmap XTRA_sm_file_pres => Img(24);
        internal static Bitmap XTRA_sm_camera_hover => Img(24);
        internal static Bitmap XTRA_sm_camera_normal => Img(24);
        internal static Bitmap XTRA_sm_camera_pres => Img(24);
        internal static Bitmap XTRA_sm_clear_normal => Img(14);
        internal static Bitmap XTRA_labelminibutton_edit_01 => Img(20);
        internal static Bitmap XTRA_labelminibutton_edit_02 => Img(20);
        internal static Bitmap XTRA_labelminibutton_edit_03 => Img(20);
        internal static Bitmap XTRA_labelminibutton_check_01 => Img(20);
        internal static Bitmap XTRA_labelminibutton_check_02 => Img(20);
        internal static Bitmap XTRA_labelminibutton_check_03 => Img(20);
        internal static Bitmap XTRA_labelminibutton_no_01 => Img(20);
        internal static Bitmap XTRA_labelminibutton_no_02 => Img(20);
        internal static Bitmap XTRA_labelminibutton_no_03 => Img(20);
        internal static Bitmap _default => Img(24);
        internal static Bitmap XTRA_top_user_background => Img(64);

        // ClassStationCallContactViewEmpty
        internal static Bitmap StationCallContactViewBkg45() => Img(45);
        internal static Bitmap StationCallContactViewBkg50() => Img(50);
        internal static Bitmap StationCallContactViewBkg60() => Img(60);
        internal static Bitmap StationCallContactViewBkg80() => Img(80);
        internal static Bitmap ContactAvatarDefault() => Img(50);

        // MainForm.Confirmations
        internal static Bitmap PhoneFavChecked() => Img(24);
        internal static Bitmap PhoneFavUnchecked() => Img(24);
        internal static Bitmap ThumbImage() => Img(24);

        // DevicesSettingsControl
        internal static Bitmap settings_label_normal() => Img(24);
        internal static Bitmap settings_label_normal_hover() => Img(24);
        internal static Bitmap settings_label_normal_pressed() => Img(24);
        internal static Bitmap settings_label_selected() => Img(24);
        internal static Bitmap settings_label_selected_hover() => Img(24);
        internal static Bitmap settings_label_selected_pressed() => Img(24);
        internal static Bitmap settings_label_right() => Img(24);
        internal static Bitmap settings_label_right_hover() => Img(24);
        internal static Bitmap settings_label_right_pressed() => Img(24);
        internal static Bitmap settings_label_right_selected() => Img(24);
        internal static Bitmap settings_label_right_selected_hover() => Img(24);
        internal static Bitmap settings_label_right_selected_pressed() => Img(24);

        // DevicesSettingsControl.Changes
        internal static Bitmap voicemail_email_radio_checked() => Img(24);
        internal static Bitmap voicemail_off_radio_unchecked() => Img(24);
        internal static Bitmap voicemail_email_radio_unchecked() => Img(24);
        internal static Bitmap voicemail_off_radio_checked() => Img(24);

        // MessageViewDetails
        internal static Bitmap GetHeaderBackground() => Img(549, 100);
    }
}
