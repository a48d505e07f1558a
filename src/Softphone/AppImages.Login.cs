#pragma warning disable 1591

namespace Softphone {
    /// <summary>
    ///   Třída prostředku pro vyhledávání řetězců atd.
    /// </summary>
    internal partial class AppImages {
        
        /// <summary>
        /// The key string must match a resource entry character for character, including the double
        /// underscore. Renaming the property does not change the key, and a mismatch surfaces only
        /// when the getter runs, not at build time.
        /// </summary>
        internal static global::System.Drawing.Bitmap invite_g__on {
            get {
                // GetObject receives resourceCulture on every call. Whatever that member holds
                // when the getter runs picks the culture used for the lookup, so a change to it
                // affects the next read of any property here.
                object obj = ResourceManager.GetObject("invite_g__on", resourceCulture);
                // This cast is a plain reference cast. A null from GetObject passes through as a
                // null Bitmap, so callers must check for null. An object that is not a Bitmap
                // throws InvalidCastException here rather than failing later.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant that pairs with invite_g__on. Its lookup is independent of
        /// that one, so a missing entry affects only this property.
        /// </summary>
        internal static global::System.Drawing.Bitmap invite_g__over {
            get {
                object obj = ResourceManager.GetObject("invite_g__over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// invite_line has no _on or _over variants in this group. Its getter works exactly like
        /// the others: one keyed lookup followed by a cast.
        /// </summary>
        internal static global::System.Drawing.Bitmap invite_line {
            get {
                object obj = ResourceManager.GetObject("invite_line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledá místní prostředek typu System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap invite_twit {
            // This is the plain member of a trio. invite_twit_on and invite_twit_over follow it
            // and differ only in their key strings.
            get {
                object obj = ResourceManager.GetObject("invite_twit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The _on key is the plain key with a suffix added. Callers that build names by suffix
        /// depend on this spelling staying consistent.
        /// </summary>
        internal static global::System.Drawing.Bitmap invite_twit_on {
            get {
                object obj = ResourceManager.GetObject("invite_twit_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Each access runs a fresh GetObject call. A caller that reads this on every repaint
        /// repeats the lookup each time unless it keeps the result.
        /// </summary>
        internal static global::System.Drawing.Bitmap invite_twit_over {
            get {
                object obj = ResourceManager.GetObject("invite_twit_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the first of the login_ask_later trio. The plain, _on and _over getters follow
        /// the same lookup-then-cast path.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_ask_later {
            get {
                object obj = ResourceManager.GetObject("login_ask_later", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_ask_later. Null and cast behaviour match every other
        /// getter in the class.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_ask_later_on {
            get {
                object obj = ResourceManager.GetObject("login_ask_later_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_ask_later. It is fetched by its own key, so it can be
        /// present or missing independently of the other two.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_ask_later_over {
            get {
                object obj = ResourceManager.GetObject("login_ask_later_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// login_back stands alone in this group, with no suffixed variants.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_back {
            get {
                object obj = ResourceManager.GetObject("login_back", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The login_button_x trio begins here. Its keys keep the same stem-plus-suffix pattern.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_button_x {
            get {
                object obj = ResourceManager.GetObject("login_button_x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_button_x.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_button_x_on {
            get {
                object obj = ResourceManager.GetObject("login_button_x_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_button_x.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_button_x_over {
            get {
                object obj = ResourceManager.GetObject("login_button_x_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// login_checkbox and login_checkbox_empty form a pair rather than an _on/_over trio. Their
        /// keys differ by the _empty suffix.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_checkbox {
            get {
                object obj = ResourceManager.GetObject("login_checkbox", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _empty partner of login_checkbox. It is looked up with its own full key, not
        /// derived from the other.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_checkbox_empty {
            get {
                object obj = ResourceManager.GetObject("login_checkbox_empty", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The login_create trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_create {
            get {
                object obj = ResourceManager.GetObject("login_create", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_create.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_create_on {
            get {
                object obj = ResourceManager.GetObject("login_create_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_create.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_create_over {
            get {
                object obj = ResourceManager.GetObject("login_create_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The login_error trio follows the same three-key pattern. A null result from any of its
        /// members is passed on unchanged.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_error {
            get {
                object obj = ResourceManager.GetObject("login_error", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_error.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_error_on {
            get {
                object obj = ResourceManager.GetObject("login_error_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_error.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_error_over {
            get {
                object obj = ResourceManager.GetObject("login_error_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// login_frame has no variants, so only this single key needs to exist for it.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_frame {
            get {
                object obj = ResourceManager.GetObject("login_frame", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The login_help trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_help {
            get {
                object obj = ResourceManager.GetObject("login_help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_help.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_help_on {
            get {
                object obj = ResourceManager.GetObject("login_help_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_help.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_help_over {
            get {
                object obj = ResourceManager.GetObject("login_help_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The login_info trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_info {
            get {
                object obj = ResourceManager.GetObject("login_info", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_info.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_info_on {
            get {
                object obj = ResourceManager.GetObject("login_info_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_info.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_info_over {
            get {
                object obj = ResourceManager.GetObject("login_info_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The key is spelled login_minimalize, and the _on and _over keys below repeat that exact
        /// spelling. Correcting the spelling in one key alone would break the lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_minimalize {
            get {
                object obj = ResourceManager.GetObject("login_minimalize", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_minimalize.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_minimalize_on {
            get {
                object obj = ResourceManager.GetObject("login_minimalize_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_minimalize.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_minimalize_over {
            get {
                object obj = ResourceManager.GetObject("login_minimalize_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The login_sign trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_sign {
            get {
                object obj = ResourceManager.GetObject("login_sign", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of login_sign.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_sign_on {
            get {
                object obj = ResourceManager.GetObject("login_sign_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of login_sign.
        /// </summary>
        internal static global::System.Drawing.Bitmap login_sign_over {
            get {
                object obj = ResourceManager.GetObject("login_sign_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// main_menu_bckg is a single image with no suffixed variants.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_bckg {
            get {
                object obj = ResourceManager.GetObject("main_menu_bckg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the plain main_menu_contacts key. Its _on and _over variants appear further
        /// down, after the three main_menu_contacts_filtr trios.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The main_menu_contacts_filtr_all trio begins here. The keys use the spelling filtr,
        /// which must be kept as it is.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_all {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_all", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of main_menu_contacts_filtr_all.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_all_on {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_all_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of main_menu_contacts_filtr_all.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_all_over {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_all_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The main_menu_contacts_filtr_app trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_app {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_app", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of main_menu_contacts_filtr_app.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_app_on {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_app_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of main_menu_contacts_filtr_app.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_app_over {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_app_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The main_menu_contacts_filtr_fav trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_fav {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_fav", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of main_menu_contacts_filtr_fav.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_fav_on {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_fav_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of main_menu_contacts_filtr_fav.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_filtr_fav_over {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_filtr_fav_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant that completes main_menu_contacts together with the plain key
        /// above.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_on {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of main_menu_contacts.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_contacts_over {
            get {
                object obj = ResourceManager.GetObject("main_menu_contacts_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The main_menu_dialpad trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_dialpad {
            get {
                object obj = ResourceManager.GetObject("main_menu_dialpad", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of main_menu_dialpad.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_dialpad_on {
            get {
                object obj = ResourceManager.GetObject("main_menu_dialpad_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of main_menu_dialpad.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_dialpad_over {
            get {
                object obj = ResourceManager.GetObject("main_menu_dialpad_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The main_menu_messages trio begins here.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_messages {
            get {
                object obj = ResourceManager.GetObject("main_menu_messages", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _on variant of main_menu_messages.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_messages_on {
            get {
                object obj = ResourceManager.GetObject("main_menu_messages_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This is the _over variant of main_menu_messages.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_messages_over {
            get {
                object obj = ResourceManager.GetObject("main_menu_messages_over", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// main_menu_more has no _on or _over variant among these properties. It is fetched and
        /// cast like every other image.
        /// </summary>
        internal static global::System.Drawing.Bitmap main_menu_more {
            get {
                object obj = ResourceManager.GetObject("main_menu_more", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
