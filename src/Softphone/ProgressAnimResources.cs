/*
 * Serves the bitmaps of two numbered image series out of one embedded resource set in this
 * assembly: "progress_anim_01" to "progress_anim_37" and "progress_small_01" to
 * "progress_small_16". Each static accessor asks the shared ResourceManager for its fixed key
 * under the shared resourceCulture, then casts the result to Bitmap. Whichever accessor runs first
 * builds the manager, which is then kept for the life of the process. The culture stays null until
 * a caller sets Culture, and every later lookup uses the value set. The accessors appear in no
 * numeric order, so their place in the file says nothing about sequence; only the number in each
 * key does.
 */
namespace Softphone
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Every member is static and the constructor keeps no state, so the class serves only as a
    /// home for the lookups. DebuggerNonUserCode makes the debugger step over all of it.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ProgressAnimResources
    {
        /// <summary>
        /// Cached manager. It is null until the ResourceManager getter first runs, and no code here
        /// ever resets it.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every GetObject call. While it is null, ResourceManager uses the
        /// calling thread's CurrentUICulture on each lookup, so results follow the UI culture of
        /// whichever thread calls.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Internal and empty, and no member reads instance state, so creating an instance does
        /// nothing. NoInlining keeps the JIT from folding this member, or any other marked member,
        /// into its callers, so each keeps its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressAnimResources()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim20()
        {
            // Worked trace: on a first call with Culture never set, the getter builds the manager,
            // then asks for "progress_anim_20" under null. ResourceManager treats null as the
            // current UI culture, looks for a matching satellite set and falls back to the neutral
            // set in this assembly.
            object obj2 = ResourceManager.GetObject("progress_anim_20", resourceCulture);
            // GetObject returns null when the key is in no resource set, and the cast then yields
            // null. The cast throws InvalidCastException if the stored object is not a Bitmap. If
            // no resource set can be found at all, GetObject throws
            // MissingManifestResourceException before this line runs.
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim13()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_13", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim07()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_07", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim16()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_16", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim28()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_28", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim09()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_09", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall10()
        {
            // The "progress_small" series goes through the same manager and culture as the
            // "progress_anim" series, and only the key prefix differs. Both series must therefore
            // live in the one resource set named in the ResourceManager getter.
            object obj2 = ResourceManager.GetObject("progress_small_10", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim06()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_06", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim21()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_21", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim25()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_25", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim22()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_22", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall02()
        {
            object obj2 = ResourceManager.GetObject("progress_small_02", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim27()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_27", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim30()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_30", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim15()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_15", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim19()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_19", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim26()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_26", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall05()
        {
            object obj2 = ResourceManager.GetObject("progress_small_05", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim02()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_02", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall07()
        {
            object obj2 = ResourceManager.GetObject("progress_small_07", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall06()
        {
            object obj2 = ResourceManager.GetObject("progress_small_06", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim01()
        {
            // Keys are matched exactly, and case-sensitively unless IgnoreCase is set on the
            // manager. Numbers carry two digits from 01 upward, so a key such as "progress_anim_1"
            // would find nothing.
            object obj2 = ResourceManager.GetObject("progress_anim_01", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall11()
        {
            object obj2 = ResourceManager.GetObject("progress_small_11", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim36()
        {
            // Not the last in the file, but "progress_anim_37" further down is the highest.
            // Together, the 37 anim accessors cover 01 through 37 with no gap.
            object obj2 = ResourceManager.GetObject("progress_anim_36", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall14()
        {
            object obj2 = ResourceManager.GetObject("progress_small_14", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall03()
        {
            object obj2 = ResourceManager.GetObject("progress_small_03", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim23()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_23", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall16()
        {
            object obj2 = ResourceManager.GetObject("progress_small_16", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall12()
        {
            object obj2 = ResourceManager.GetObject("progress_small_12", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall08()
        {
            object obj2 = ResourceManager.GetObject("progress_small_08", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim35()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_35", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall15()
        {
            object obj2 = ResourceManager.GetObject("progress_small_15", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim04()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_04", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim14()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_14", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall04()
        {
            object obj2 = ResourceManager.GetObject("progress_small_04", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim10()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_10", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim32()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_32", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim24()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_24", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim17()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_17", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall13()
        {
            object obj2 = ResourceManager.GetObject("progress_small_13", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim34()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_34", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall09()
        {
            object obj2 = ResourceManager.GetObject("progress_small_09", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressSmall01()
        {
            // The 16 "progress_small" accessors cover 01 through 16 with no gap.
            object obj2 = ResourceManager.GetObject("progress_small_01", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim12()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_12", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim37()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_37", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim33()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_33", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim08()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_08", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim18()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_18", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim31()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_31", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim03()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_03", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim05()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_05", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim29()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_29", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ProgressAnim11()
        {
            object obj2 = ResourceManager.GetObject("progress_anim_11", resourceCulture);
            return (Bitmap) obj2;
        }

        /// <summary>
        /// Lazily built manager shared by every accessor. EditorBrowsable Advanced can hide it from
        /// default member lists in editors that honour the attribute. Other code in the assembly
        /// can still call GetObject or GetString on it for keys that have no accessor here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No lock guards this check-then-assign. Two threads that reach the test together
                // can each build a manager, and the later assignment wins. Each call still returns
                // a manager over the same resource set.
                if (ReferenceEquals(resourceMan, null))
                {
                    // The first argument is the base name of the embedded .resources set. It must
                    // match the manifest resource name in the assembly, minus culture and
                    // extension, or the first lookup throws MissingManifestResourceException. The
                    // assembly passed here also anchors the search for satellite assemblies.
                    ResourceManager manager = new ResourceManager("OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.IALLEHPADDBNHDMEEPEENPIKCBFCBHMEHDFC", typeof(ProgressAnimResources).Assembly);
                    // Assigned only after construction finishes, so resourceMan never refers to a
                    // partly built manager. Resource sets are loaded later, on the first
                    // GetObject.
                    resourceMan = manager;
                }
                // Every later call skips construction and returns this same instance. It keeps the
                // resource sets it has loaded for each culture.
                return resourceMan;
            }
        }

        /// <summary>
        /// Static, so a value set here changes the culture for every accessor and every caller in
        /// the process, not for one form or one thread.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null until something sets it. Null here means lookups follow
                // CurrentUICulture rather than a fixed culture.
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Any CultureInfo is accepted without checks, including null, and the next
                // accessor call uses it. Setting null goes back to the calling thread's UI
                // culture. A culture with no satellite set still resolves through fallback to the
                // neutral resources.
                resourceCulture = value;
            }
        }
    }
}
