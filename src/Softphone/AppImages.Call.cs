/*
 * Exposes the softphone's call-screen images as typed, read-only static properties of the partial
 * AppImages class. Each getter passes its own name as a string key, together with the class member
 * resourceCulture, to ResourceManager.GetObject, then casts the returned object to
 * System.Drawing.Bitmap. No getter stores its result, so every read repeats the lookup. Callers
 * that draw the same image often can keep the returned reference themselves. The properties share
 * no state apart from those two class members, so they can be read in any order.
 */
namespace Softphone {
    internal partial class AppImages {
        
        /// <summary>
        /// The properties follow a naming pattern in which many images come as a base name plus _on
        /// and _over variants. This one exists only as an _over variant, with no plain
        /// call_call_new property in this group.
        /// </summary>
        internal static System.Drawing.Bitmap call_call_new_over {
            get {
                // The key string must match the stored resource name character for character.
                // Renaming the property does not rename the key, and renaming the resource without
                // editing this string leaves the two out of step.
                object obj = ResourceManager.GetObject("call_call_new_over", resourceCulture);
                // An explicit reference cast lets a null result pass through as null. If the
                // stored object is not a Bitmap, the cast throws InvalidCastException, and it does
                // so when the property is read rather than at compile time.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The odd segment cntrl is part of the key. Any change to the property name has to be
        /// repeated in the string below.
        /// </summary>
        internal static System.Drawing.Bitmap call_cntrl_lower_arrow {
            get {
                // Like every getter here, this fetches afresh on each access, so a UI that reads
                // it on every repaint repeats the lookup each time.
                object obj = ResourceManager.GetObject("call_cntrl_lower_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Starts the dialpad group. call_dialpad and each of its keys appear as a triple of plain,
        /// _on and _over properties, each with its own key string.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad {
            get {
                // The plain dialpad image uses the bare group name as its key, with no state
                // suffix.
                object obj = ResourceManager.GetObject("call_dialpad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The hash key has its own triple, with the word hash spelled out in the identifier
        /// because a # character cannot appear in a C# property name.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad_hash {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_hash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Same lookup as the plain hash image, differing only in the _on suffix of the key. A
        /// missing resource therefore affects this variant alone.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad_hash_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_hash_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _over variant of the hash key. All three hash images must exist as separate
        /// resources, because no getter derives one image from another.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad_hash_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_hash_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The star key follows the same triple pattern as hash, with the symbol written as the
        /// word star.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad_star {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad_star_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_star_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// If a star variant is absent from the resources, only reading this particular property is
        /// affected; the other star properties still load independently.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad_star_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad_star_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Digits are separate properties, not an indexed lookup. Code that picks an image from a
        /// pressed digit must map it to a property itself, so '7' maps to call_dialpad7,
        /// call_dialpad7_on or call_dialpad7_over.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad0 {
            get {
                // The digit is written directly after dialpad with no separator, so the key is
                // call_dialpad0 and not call_dialpad_0.
                object obj = ResourceManager.GetObject("call_dialpad0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad0_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad0_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad0_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad0_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Digits 1 to 9 repeat the pattern of digit 0 exactly. Adding a key means adding three
        /// properties with matching resource names.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad1 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad1_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad1_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad1_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad1_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad2 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad2_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad2_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad2_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad2_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The middle row of digits starts here and follows the same triple of plain, _on and _over
        /// lookups.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad3 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad3_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad3_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad3_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad3_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad4 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad4_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad4_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad4_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad4_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Like the other digits, this getter does no caching, so it fetches again on every read.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad5 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad5_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad5_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad5_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad5_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad6 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad6_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad6_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad6_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad6_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The last row of digits begins here. The keys for 7, 8 and 9 use the same un-separated
        /// digit suffix.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad7 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad7_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad7_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad7_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad7_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad8 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad8_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad8_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad8_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad8_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// call_dialpad9 ends the digit sequence. No property outside this file is needed to cover
        /// the full 0 to 9 range.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad9 {
            get {
                object obj = ResourceManager.GetObject("call_dialpad9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_dialpad9_on {
            get {
                object obj = ResourceManager.GetObject("call_dialpad9_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This is the last dialpad entry. Everything after it belongs to the frame, messages and
        /// mic groups.
        /// </summary>
        internal static System.Drawing.Bitmap call_dialpad9_over {
            get {
                object obj = ResourceManager.GetObject("call_dialpad9_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The numbers in the empty_frame names are part of the key strings and are used as they
        /// stand. The four properties differ only in that suffix.
        /// </summary>
        internal static System.Drawing.Bitmap call_empty_frame45 {
            get {
                object obj = ResourceManager.GetObject("call_empty_frame45", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The suffix 50 selects a different stored resource from 45. Nothing in the getter scales
        /// or converts one image into another.
        /// </summary>
        internal static System.Drawing.Bitmap call_empty_frame50 {
            get {
                object obj = ResourceManager.GetObject("call_empty_frame50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_empty_frame60 {
            get {
                object obj = ResourceManager.GetObject("call_empty_frame60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_empty_frame80 {
            get {
                object obj = ResourceManager.GetObject("call_empty_frame80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The messages group has the same plain, _on and _over triple as the dialpad keys.
        /// </summary>
        internal static System.Drawing.Bitmap call_messages {
            get {
                object obj = ResourceManager.GetObject("call_messages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_messages_on {
            get {
                object obj = ResourceManager.GetObject("call_messages_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_messages_over {
            get {
                object obj = ResourceManager.GetObject("call_messages_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The mic group has six properties: call_mic, call_mic_on and call_mic_over, plus
        /// call_mic_off with its own _on and _over variants.
        /// </summary>
        internal static System.Drawing.Bitmap call_mic {
            get {
                object obj = ResourceManager.GetObject("call_mic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The off image is looked up under its own key, not derived from call_mic, so both
        /// resources must be present.
        /// </summary>
        internal static System.Drawing.Bitmap call_mic_off {
            get {
                object obj = ResourceManager.GetObject("call_mic_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The key combines off and _on. Its suffix order must match the resource name exactly, as
        /// with every other key.
        /// </summary>
        internal static System.Drawing.Bitmap call_mic_off_on {
            get {
                object obj = ResourceManager.GetObject("call_mic_off_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_mic_off_over {
            get {
                object obj = ResourceManager.GetObject("call_mic_off_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap call_mic_on {
            get {
                object obj = ResourceManager.GetObject("call_mic_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Reading this property, like any other here, returns null when the lookup yields null, so
        /// callers assigning it to a control should allow for that case.
        /// </summary>
        internal static System.Drawing.Bitmap call_mic_over {
            get {
                object obj = ResourceManager.GetObject("call_mic_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
