/*
 * Hands out named bitmap images to the rest of the program through static accessor methods on the
 * partial class AppImages. Every accessor does the same two steps: it calls
 * ResourceManager.GetObject with a string key spelled exactly like the method name and with the
 * resourceCulture value, then casts the result to System.Drawing.Bitmap. The file only reads the
 * class's ResourceManager and resourceCulture members and keeps no state of its own. Nothing is
 * cached, so each call repeats the lookup, and the methods can be called in any order.
 */
namespace Softphone {
    internal partial class AppImages {
        
        /// <summary>
        /// The NoInlining attribute, repeated on every accessor in this file, stops the JIT from
        /// folding the method body into its callers, so each lookup runs in its own frame and shows
        /// up under its own name in stack traces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_add_contact_on() {
            // The lookup pairs this exact literal with resourceCulture, so the same key can give a
            // different image when resourceCulture holds a different culture. Renaming the
            // resource means changing this string as well as the method name, because the compiler
            // does not check that the two match.
            object obj = ResourceManager.GetObject("messages_details_top_menu_add_contact_on", resourceCulture);
            // An explicit reference cast lets a null reference through as null without throwing,
            // so a caller can get a null Bitmap back. An object of any other type stored under
            // this key makes the cast throw InvalidCastException on this line.
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_add_contact_over() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_add_contact_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_call() {
            // No reference is stored between calls, so every call runs GetObject again. Code that
            // draws this image often can keep the returned reference instead of calling again.
            object obj = ResourceManager.GetObject("messages_details_top_menu_call", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_call_on() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_call_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_call_over() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_call_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_contact_view() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_contact_view", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_contact_view_on() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_contact_view_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_contact_view_over() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_contact_view_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_delete() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_delete", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_delete_on() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_delete_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_delete_over() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_delete_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_forward_paid() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_forward_paid", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_forward_paid_on() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_forward_paid_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_forward_paid_over() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_forward_paid_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_ok() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_ok", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_ok_on() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_ok_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_ok_over() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_ok_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_separate_window() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_separate_window", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_separate_window_on() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_separate_window_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_top_menu_separate_window_over() {
            object obj = ResourceManager.GetObject("messages_details_top_menu_separate_window_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap messages_details_triangle_down() {
            object obj = ResourceManager.GetObject("messages_details_triangle_down", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_change_password() {
            object obj = ResourceManager.GetObject("myProfile_change_password", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_change_password_on() {
            object obj = ResourceManager.GetObject("myProfile_change_password_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_change_password_over() {
            object obj = ResourceManager.GetObject("myProfile_change_password_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit() {
            object obj = ResourceManager.GetObject("myProfile_edit", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_file() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_file", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_file_on() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_file_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_file_over() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_file_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_photo() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_photo", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_photo_on() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_photo_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_photo_over() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_photo_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_x() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_x", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_x_on() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_x_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_avatar_x_over() {
            object obj = ResourceManager.GetObject("myProfile_edit_avatar_x_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_ok() {
            object obj = ResourceManager.GetObject("myProfile_edit_ok", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_ok_on() {
            object obj = ResourceManager.GetObject("myProfile_edit_ok_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_ok_over() {
            object obj = ResourceManager.GetObject("myProfile_edit_ok_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_on() {
            object obj = ResourceManager.GetObject("myProfile_edit_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_over() {
            object obj = ResourceManager.GetObject("myProfile_edit_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_x() {
            object obj = ResourceManager.GetObject("myProfile_edit_x", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_x_on() {
            object obj = ResourceManager.GetObject("myProfile_edit_x_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_edit_x_over() {
            object obj = ResourceManager.GetObject("myProfile_edit_x_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_offers() {
            object obj = ResourceManager.GetObject("myProfile_offers", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_offers_on() {
            object obj = ResourceManager.GetObject("myProfile_offers_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap myProfile_offers_over() {
            object obj = ResourceManager.GetObject("myProfile_offers_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap password_textbox() {
            object obj = ResourceManager.GetObject("password_textbox", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_arrow() {
            object obj = ResourceManager.GetObject("phone_type_arrow", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_arrow_on() {
            object obj = ResourceManager.GetObject("phone_type_arrow_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_arrow_over() {
            object obj = ResourceManager.GetObject("phone_type_arrow_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_app() {
            object obj = ResourceManager.GetObject("phone_type_full_app", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_app_on() {
            object obj = ResourceManager.GetObject("phone_type_full_app_on", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_app_over() {
            object obj = ResourceManager.GetObject("phone_type_full_app_over", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Bitmap phone_type_full_home() {
            object obj = ResourceManager.GetObject("phone_type_full_home", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
