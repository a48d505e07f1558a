/*
 * Exposes a set of images and icons as static read-only properties, each one fetching a named
 * object through ResourceManager with the culture held in resourceCulture and casting it to
 * System.Drawing.Bitmap or System.Drawing.Icon. Nothing is stored here: every property read
 * repeats the lookup, so callers that read the same image many times get whatever GetObject
 * returns on each call. Most names come in groups of three that share a stem: the plain stem, an
 * _on variant and an _over variant. A caller choosing between them only has to vary the suffix.
 * Each getter depends on ResourceManager and resourceCulture being usable at the moment it runs.
 */
namespace Softphone {
    internal partial class AppImages {
        
        /// <summary>
        /// Of the dialpad_a stem, only the _over form is declared among these properties, unlike
        /// the full triples that follow, so a caller picking images by stem and suffix gets no
        /// plain or _on counterpart for it here.
        /// </summary>
        internal static System.Drawing.Bitmap dialpad_a_over {
            get {
                // The string key is independent of the property name. Renaming the property leaves
                // the lookup intact, while editing the literal changes which stored object is
                // fetched, so the key has to match the name under which the resource is stored.
                object obj = ResourceManager.GetObject("dialpad_a_over", resourceCulture);
                // The explicit cast throws InvalidCastException if the stored object is not a
                // Bitmap. If the lookup yields null, the cast passes null through unchanged, so
                // callers get either a Bitmap, null or an exception.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// dialpad_add, dialpad_add_on and dialpad_add_over form the first full triple. The same
        /// three-suffix layout repeats below for backspace, call, h and sms, and each suffix is a
        /// separate key and a separate lookup.
        /// </summary>
        internal static System.Drawing.Bitmap dialpad_add {
            get {
                object obj = ResourceManager.GetObject("dialpad_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_add_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_add_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_add_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_add_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_backspace {
            get {
                // Each read makes a new GetObject call, so nothing in this getter guarantees that
                // two reads of dialpad_backspace return the same Bitmap reference. Comparing these
                // images by reference across reads depends on ResourceManager, not on any caching
                // here.
                object obj = ResourceManager.GetObject("dialpad_backspace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_backspace_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_backspace_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_backspace_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_backspace_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// All three dialpad_call variants pass the same resourceCulture, so a change to that
        /// culture affects the plain, _on and _over images together rather than one at a time.
        /// </summary>
        internal static System.Drawing.Bitmap dialpad_call {
            get {
                object obj = ResourceManager.GetObject("dialpad_call", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_call_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_call_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_call_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_call_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The short stem h is used as it stands; the literal dialpad_h is the only thing tying
        /// this property to its stored image.
        /// </summary>
        internal static System.Drawing.Bitmap dialpad_h {
            get {
                object obj = ResourceManager.GetObject("dialpad_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_h_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_h_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_h_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_h_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_sms {
            get {
                object obj = ResourceManager.GetObject("dialpad_sms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_sms_on {
            get {
                object obj = ResourceManager.GetObject("dialpad_sms_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dialpad_sms_over {
            get {
                object obj = ResourceManager.GetObject("dialpad_sms_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// form_app has no _on or _over partner, so it is fetched as one fixed image, as form_icon
        /// is further down.
        /// </summary>
        internal static System.Drawing.Bitmap form_app {
            get {
                object obj = ResourceManager.GetObject("form_app", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The form_ group mirrors the dialpad_ layout. close, hide, maximize, minimize and restore
        /// each have a plain, an _on and an _over key, giving fifteen lookups for those five stems.
        /// </summary>
        internal static System.Drawing.Bitmap form_close {
            get {
                object obj = ResourceManager.GetObject("form_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_close_on {
            get {
                object obj = ResourceManager.GetObject("form_close_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_close_over {
            get {
                object obj = ResourceManager.GetObject("form_close_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_hide {
            get {
                object obj = ResourceManager.GetObject("form_hide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_hide_on {
            get {
                object obj = ResourceManager.GetObject("form_hide_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_hide_over {
            get {
                object obj = ResourceManager.GetObject("form_hide_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Despite its name, form_icon is cast to Bitmap, not System.Drawing.Icon, so the object
        /// stored under this key has to be a Bitmap for the cast to succeed.
        /// </summary>
        internal static System.Drawing.Bitmap form_icon {
            get {
                object obj = ResourceManager.GetObject("form_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_maximize {
            get {
                object obj = ResourceManager.GetObject("form_maximize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_maximize_on {
            get {
                object obj = ResourceManager.GetObject("form_maximize_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_maximize_over {
            get {
                object obj = ResourceManager.GetObject("form_maximize_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_minimize {
            get {
                object obj = ResourceManager.GetObject("form_minimize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_minimize_on {
            get {
                object obj = ResourceManager.GetObject("form_minimize_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_minimize_over {
            get {
                object obj = ResourceManager.GetObject("form_minimize_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// form_restore and form_maximize are separate triples. A caller switching between them
        /// changes the stem and keeps the same suffix.
        /// </summary>
        internal static System.Drawing.Bitmap form_restore {
            get {
                object obj = ResourceManager.GetObject("form_restore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_restore_on {
            get {
                object obj = ResourceManager.GetObject("form_restore_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap form_restore_over {
            get {
                object obj = ResourceManager.GetObject("form_restore_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The help_ group holds five triples (faq, icon_fb, icon_gp, icon_twit and sendFeedback),
        /// fifteen keys in all, all following the plain, _on, _over pattern.
        /// </summary>
        internal static System.Drawing.Bitmap help_faq {
            get {
                object obj = ResourceManager.GetObject("help_faq", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_faq_on {
            get {
                object obj = ResourceManager.GetObject("help_faq_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_faq_over {
            get {
                object obj = ResourceManager.GetObject("help_faq_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_fb {
            get {
                object obj = ResourceManager.GetObject("help_icon_fb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_fb_on {
            get {
                object obj = ResourceManager.GetObject("help_icon_fb_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_fb_over {
            get {
                object obj = ResourceManager.GetObject("help_icon_fb_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_gp {
            get {
                object obj = ResourceManager.GetObject("help_icon_gp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_gp_on {
            get {
                object obj = ResourceManager.GetObject("help_icon_gp_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_gp_over {
            get {
                object obj = ResourceManager.GetObject("help_icon_gp_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_twit {
            get {
                object obj = ResourceManager.GetObject("help_icon_twit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_twit_on {
            get {
                object obj = ResourceManager.GetObject("help_icon_twit_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_icon_twit_over {
            get {
                object obj = ResourceManager.GetObject("help_icon_twit_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The key keeps the mixed-case spelling sendFeedback. Changing its case in the literal
        /// changes the name that is requested, so it has to stay as the stored resource is named.
        /// </summary>
        internal static System.Drawing.Bitmap help_sendFeedback {
            get {
                object obj = ResourceManager.GetObject("help_sendFeedback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_sendFeedback_on {
            get {
                object obj = ResourceManager.GetObject("help_sendFeedback_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap help_sendFeedback_over {
            get {
                object obj = ResourceManager.GetObject("help_sendFeedback_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// icon_call_clear and icon_chat_clear are the only properties here typed as
        /// System.Drawing.Icon. Their getters cast to Icon, so these keys must hold Icon objects,
        /// and a Bitmap stored under either name would make the cast throw.
        /// </summary>
        internal static System.Drawing.Icon icon_call_clear {
            get {
                object obj = ResourceManager.GetObject("icon_call_clear", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon icon_chat_clear {
            get {
                object obj = ResourceManager.GetObject("icon_chat_clear", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        /// invite_fb starts another plain, _on, _over triple, fetched the same way as the dialpad_
        /// and form_ images.
        /// </summary>
        internal static System.Drawing.Bitmap invite_fb {
            get {
                object obj = ResourceManager.GetObject("invite_fb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap invite_fb_on {
            get {
                object obj = ResourceManager.GetObject("invite_fb_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap invite_fb_over {
            get {
                object obj = ResourceManager.GetObject("invite_fb_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// invite_g_ has no _on or _over companion among these properties, so it is a single
        /// lookup. The trailing underscore is part of the key and must stay for the lookup to ask
        /// for the same stored name.
        /// </summary>
        internal static System.Drawing.Bitmap invite_g_ {
            get {
                object obj = ResourceManager.GetObject("invite_g_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
