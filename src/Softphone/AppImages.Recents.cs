/*
 * Exposes image resources of the Softphone AppImages class as static read-only Bitmap properties,
 * one per resource key. Every getter follows the same path: it asks the class's ResourceManager
 * for the object stored under a key that matches the property name, passes resourceCulture, and
 * casts the result to Bitmap. The properties use only those two class-level members and keep no
 * state of their own, so they can be read in any order, and each read repeats the lookup. Most
 * images come in sets whose names differ only by an _on or _over suffix, or by a _big suffix.
 */
namespace Softphone {
    
    internal partial class AppImages {
        
        /// <summary>
        /// The getter relies on ResourceManager and resourceCulture being usable when it is first
        /// read. GetObject can return null when no entry with this key exists for the culture or
        /// its fallbacks. The cast passes that null through unchanged, so callers should be ready
        /// for a null image.
        /// </summary>
        internal static global::System.Drawing.Bitmap phone_type_full_home_on {
            get {
                // The string literal decides what is loaded, not the property name. If a resource
                // entry is renamed, this literal must change with it, or the lookup misses even
                // though the code still compiles.
                object b = ResourceManager.GetObject("phone_type_full_home_on", resourceCulture);
                // An explicit cast is used rather than "as". A stored object that is not a Bitmap
                // throws InvalidCastException here instead of quietly becoming null. Only a
                // missing entry yields null.
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// This key differs from the one above only by the _over suffix, so a typo in the suffix
        /// loads the sibling image instead of failing. When resourceCulture names a culture that
        /// lacks this entry, ResourceManager falls back through parent cultures to the neutral
        /// resources before giving up.
        /// </summary>
        internal static global::System.Drawing.Bitmap phone_type_full_home_over {
            get {
                object b = ResourceManager.GetObject("phone_type_full_home_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// When resourceCulture is null, ResourceManager uses the calling thread's
        /// CurrentUICulture. Two threads with different UI cultures reading this property can then
        /// get different localized images.
        /// </summary>
        internal static global::System.Drawing.Bitmap phone_type_full_mobile {
            get {
                object b = ResourceManager.GetObject("phone_type_full_mobile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_mobile_on {
            get {
                object b = ResourceManager.GetObject("phone_type_full_mobile_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_mobile_over {
            get {
                object b = ResourceManager.GetObject("phone_type_full_mobile_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// The "other" keys form the same base, _on and _over triple as the mobile and work keys.
        /// Each variant is a separate resource entry, so one of them can be missing while the
        /// others still load.
        /// </summary>
        internal static global::System.Drawing.Bitmap phone_type_full_other {
            get {
                object b = ResourceManager.GetObject("phone_type_full_other", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_other_on {
            get {
                object b = ResourceManager.GetObject("phone_type_full_other_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_other_over {
            get {
                object b = ResourceManager.GetObject("phone_type_full_other_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// All three work keys share the phone_type_full_work prefix. Adding a new variant means
        /// adding a resource entry plus a matching property in this pattern, because nothing builds
        /// keys from parts at run time.
        /// </summary>
        internal static global::System.Drawing.Bitmap phone_type_full_work {
            get {
                object b = ResourceManager.GetObject("phone_type_full_work", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_work_on {
            get {
                object b = ResourceManager.GetObject("phone_type_full_work_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap phone_type_full_work_over {
            get {
                object b = ResourceManager.GetObject("phone_type_full_work_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// This key has no _on or _over siblings, so there is exactly one image to return for it.
        /// </summary>
        internal static global::System.Drawing.Bitmap phone_type_list_bcgr {
            get {
                object b = ResourceManager.GetObject("phone_type_list_bcgr", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// The 24 is part of the resource name and is passed through as written. Nothing in the
        /// getter reads, checks or scales the bitmap's dimensions.
        /// </summary>
        internal static global::System.Drawing.Bitmap popup_call24 {
            get {
                object b = ResourceManager.GetObject("popup_call24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_call24_on {
            get {
                object b = ResourceManager.GetObject("popup_call24_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_call24_over {
            get {
                object b = ResourceManager.GetObject("popup_call24_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// popup_cancel_30 and popup_cancel24 (below) are distinct keys that differ in both digits
        /// and underscore placement. Swapping one literal for the other loads the other image
        /// without any error.
        /// </summary>
        internal static global::System.Drawing.Bitmap popup_cancel_30 {
            get {
                object b = ResourceManager.GetObject("popup_cancel_30", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel_30_on {
            get {
                object b = ResourceManager.GetObject("popup_cancel_30_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel_30_over {
            get {
                object b = ResourceManager.GetObject("popup_cancel_30_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel24 {
            get {
                object b = ResourceManager.GetObject("popup_cancel24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel24_on {
            get {
                object b = ResourceManager.GetObject("popup_cancel24_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_cancel24_over {
            get {
                object b = ResourceManager.GetObject("popup_cancel24_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// popup_pause_off24 and popup_pause24 are separate entries, each with its own _on and
        /// _over variants. Their getters never touch each other's keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap popup_pause_off24 {
            get {
                object b = ResourceManager.GetObject("popup_pause_off24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause_off24_on {
            get {
                object b = ResourceManager.GetObject("popup_pause_off24_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause_off24_over {
            get {
                object b = ResourceManager.GetObject("popup_pause_off24_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause24 {
            get {
                object b = ResourceManager.GetObject("popup_pause24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause24_on {
            get {
                object b = ResourceManager.GetObject("popup_pause24_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_pause24_over {
            get {
                object b = ResourceManager.GetObject("popup_pause24_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_video24 {
            get {
                object b = ResourceManager.GetObject("popup_video24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_video24_on {
            get {
                object b = ResourceManager.GetObject("popup_video24_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap popup_video24_over {
            get {
                object b = ResourceManager.GetObject("popup_video24_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// The ball and its frame are fetched as two independent resources. Any layering of one
        /// over the other is left to the code that reads both properties.
        /// </summary>
        internal static global::System.Drawing.Bitmap progress_white_ball {
            get {
                object b = ResourceManager.GetObject("progress_white_ball", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap progress_white_ball_frame {
            get {
                object b = ResourceManager.GetObject("progress_white_ball_frame", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// Nothing here caches the result. Reading this property inside a frequently repeated path,
        /// such as a paint handler, calls GetObject every time, so callers that need the image
        /// often can hold it in their own field.
        /// </summary>
        internal static global::System.Drawing.Bitmap recents_details_calls_play {
            get {
                object b = ResourceManager.GetObject("recents_details_calls_play", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_play_on {
            get {
                object b = ResourceManager.GetObject("recents_details_calls_play_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_play_over {
            get {
                object b = ResourceManager.GetObject("recents_details_calls_play_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// The stop keys mirror the play keys above, with the same three suffixes. Code that swaps
        /// between play and stop images has to pick the matching suffix on each side.
        /// </summary>
        internal static global::System.Drawing.Bitmap recents_details_calls_stop {
            get {
                object b = ResourceManager.GetObject("recents_details_calls_stop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_stop_on {
            get {
                object b = ResourceManager.GetObject("recents_details_calls_stop_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_calls_stop_over {
            get {
                object b = ResourceManager.GetObject("recents_details_calls_stop_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_failed_call {
            get {
                object b = ResourceManager.GetObject("recents_details_failed_call", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// The _big keys pair with the plain keys for failed, incoming, missed and outgoing, each
        /// as a separate resource. Requesting a _big image never scales the plain one; it only
        /// looks up a different key.
        /// </summary>
        internal static global::System.Drawing.Bitmap recents_details_failed_call_big {
            get {
                object b = ResourceManager.GetObject("recents_details_failed_call_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_incoming_call {
            get {
                object b = ResourceManager.GetObject("recents_details_incoming_call", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_incoming_call_big {
            get {
                object b = ResourceManager.GetObject("recents_details_incoming_call_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_missed_call {
            get {
                object b = ResourceManager.GetObject("recents_details_missed_call", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_missed_call_big {
            get {
                object b = ResourceManager.GetObject("recents_details_missed_call_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_outgoing_call {
            get {
                object b = ResourceManager.GetObject("recents_details_outgoing_call", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_outgoing_call_big {
            get {
                object b = ResourceManager.GetObject("recents_details_outgoing_call_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// The delete_calls and delete_voicemail keys each have base, _on and _over entries. Their
        /// long shared prefix makes a wrong literal easy to miss, because the only symptom is a
        /// wrong or null image at run time.
        /// </summary>
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_calls {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_delete_calls", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_calls_on {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_delete_calls_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_calls_over {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_delete_calls_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_voicemail {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_delete_voicemail", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_voicemail_on {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_delete_voicemail_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        internal static global::System.Drawing.Bitmap recents_details_top_menu_delete_voicemail_over {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_delete_voicemail_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// The send_message key is read the same way as the others. The getter returns whatever
        /// object is stored under it, cast to Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap recents_details_top_menu_send_message {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_send_message", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
        
        /// <summary>
        /// This is the last accessor in the block. Its key adds the _on suffix to the send_message
        /// name, and a failed lookup yields null as for every other key here.
        /// </summary>
        internal static global::System.Drawing.Bitmap recents_details_top_menu_send_message_on {
            get {
                object b = ResourceManager.GetObject("recents_details_top_menu_send_message_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(b));
            }
        }
    }
}
