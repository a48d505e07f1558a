namespace SyraTia {
    /// <summary>
    /// Holds typed accessors for 52 bitmap entries, keyed "emoticon_01" through "emoticon_52",
    /// inside one embedded resource set. All state is static, so every caller in the process shares
    /// one resource manager and one culture setting.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EmoticonResources {
        
        /// <summary>
        /// Stays null until ResourceManager is first read. Nothing else assigns it, so all lookups
        /// in this class go through that one lazily built instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means no override. ResourceManager then resolves each lookup against the current
        /// thread's CurrentUICulture and its fallback chain, ending at the neutral resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EmoticonResources() {
        }
        
        /// <summary>
        /// Marked Advanced so editors that honor EditorBrowsable can hide it from default
        /// completion lists. Callers normally go through the typed EmoticonN methods.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // There is no lock here. Two threads that first read this at the same time can
                // each build a manager, and the later assignment is the one kept. Both read the
                // same embedded data, so later lookups return the same entries.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the manifest resource name embedded in this
                    // assembly, and the match is case-sensitive. A wrong name does not fail here.
                    // It fails on the first GetObject call, with MissingManifestResourceException,
                    // when no resource set for the name exists for the requested culture or the
                    // neutral one.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.EMEKFNDIAOBPGODNCGHEENAHMLDBH" +
                            "JNELPHA", typeof(EmoticonResources).Assembly);
                    // The manager is built fully in a local first and only then published. Another
                    // thread that sees a non-null field therefore always gets a constructed
                    // instance.
                    resourceMan = temp;
                }
                // Every read after the first returns the cached instance. Changing Culture later
                // does not rebuild it; only the culture passed per call changes.
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns only the explicit override. It does not report the culture a lookup
                // actually resolved to.
                return resourceCulture;
            }
            set {
                // Null is accepted and means "use CurrentUICulture" on each lookup. Any non-null
                // culture makes lookups try that culture first, then its parents, then the neutral
                // resources.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon01() {
            // The key must equal the resource entry name exactly, including the underscore and the
            // two-digit zero padding, so "emoticon_1" would not find this entry. If no culture in
            // the fallback chain holds the key, GetObject returns null rather than throwing.
            object obj = ResourceManager.GetObject("emoticon_01", resourceCulture);
            // A null from the lookup passes through this cast as null, so callers must handle a
            // missing entry themselves. An entry stored under this key with a type other than
            // Bitmap throws InvalidCastException here instead.
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon02() {
            // Same pattern as Emoticon01. Only the key differs, and the numeric suffix in the
            // method name matches the key's suffix. Renaming an entry means changing both the key
            // string and, to keep them aligned, the method name.
            object obj = ResourceManager.GetObject("emoticon_02", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon03() {
            object obj = ResourceManager.GetObject("emoticon_03", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon04() {
            object obj = ResourceManager.GetObject("emoticon_04", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon05() {
            object obj = ResourceManager.GetObject("emoticon_05", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon06() {
            object obj = ResourceManager.GetObject("emoticon_06", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon07() {
            object obj = ResourceManager.GetObject("emoticon_07", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon08() {
            object obj = ResourceManager.GetObject("emoticon_08", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon09() {
            object obj = ResourceManager.GetObject("emoticon_09", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon10() {
            // From 10 upward the suffix already has two digits, so the key carries no padding, for
            // example "emoticon_10" for Emoticon10.
            object obj = ResourceManager.GetObject("emoticon_10", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon11() {
            object obj = ResourceManager.GetObject("emoticon_11", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon12() {
            object obj = ResourceManager.GetObject("emoticon_12", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon13() {
            object obj = ResourceManager.GetObject("emoticon_13", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon14() {
            object obj = ResourceManager.GetObject("emoticon_14", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon15() {
            object obj = ResourceManager.GetObject("emoticon_15", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon16() {
            object obj = ResourceManager.GetObject("emoticon_16", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon17() {
            object obj = ResourceManager.GetObject("emoticon_17", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon18() {
            object obj = ResourceManager.GetObject("emoticon_18", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon19() {
            object obj = ResourceManager.GetObject("emoticon_19", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon20() {
            object obj = ResourceManager.GetObject("emoticon_20", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon21() {
            object obj = ResourceManager.GetObject("emoticon_21", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon22() {
            object obj = ResourceManager.GetObject("emoticon_22", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon23() {
            object obj = ResourceManager.GetObject("emoticon_23", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon24() {
            object obj = ResourceManager.GetObject("emoticon_24", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon25() {
            object obj = ResourceManager.GetObject("emoticon_25", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon26() {
            object obj = ResourceManager.GetObject("emoticon_26", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon27() {
            object obj = ResourceManager.GetObject("emoticon_27", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon28() {
            object obj = ResourceManager.GetObject("emoticon_28", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon29() {
            object obj = ResourceManager.GetObject("emoticon_29", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon30() {
            object obj = ResourceManager.GetObject("emoticon_30", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon31() {
            object obj = ResourceManager.GetObject("emoticon_31", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon32() {
            object obj = ResourceManager.GetObject("emoticon_32", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon33() {
            object obj = ResourceManager.GetObject("emoticon_33", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon34() {
            object obj = ResourceManager.GetObject("emoticon_34", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon35() {
            object obj = ResourceManager.GetObject("emoticon_35", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon36() {
            object obj = ResourceManager.GetObject("emoticon_36", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon37() {
            object obj = ResourceManager.GetObject("emoticon_37", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon38() {
            object obj = ResourceManager.GetObject("emoticon_38", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon39() {
            object obj = ResourceManager.GetObject("emoticon_39", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon40() {
            object obj = ResourceManager.GetObject("emoticon_40", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon41() {
            object obj = ResourceManager.GetObject("emoticon_41", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon42() {
            object obj = ResourceManager.GetObject("emoticon_42", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon43() {
            object obj = ResourceManager.GetObject("emoticon_43", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon44() {
            object obj = ResourceManager.GetObject("emoticon_44", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon45() {
            object obj = ResourceManager.GetObject("emoticon_45", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon46() {
            object obj = ResourceManager.GetObject("emoticon_46", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon47() {
            object obj = ResourceManager.GetObject("emoticon_47", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon48() {
            object obj = ResourceManager.GetObject("emoticon_48", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon49() {
            object obj = ResourceManager.GetObject("emoticon_49", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon50() {
            // There is no indexed accessor. A caller that picks an emoticon by number from 1 to 52
            // has to map that number to one of these methods, or format the key itself, for
            // example 7 becomes "emoticon_07", and call ResourceManager.GetObject with Culture as
            // the second argument to keep the same culture behavior.
            object obj = ResourceManager.GetObject("emoticon_50", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon51() {
            object obj = ResourceManager.GetObject("emoticon_51", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Emoticon52() {
            // This is the highest key in the class. Adding an entry to the resource set gives no
            // typed accessor until a matching method is added, but ResourceManager.GetObject can
            // still reach it by name.
            object obj = ResourceManager.GetObject("emoticon_52", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
