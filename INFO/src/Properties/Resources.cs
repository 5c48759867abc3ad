/*
 * Exposes images embedded in the INFO assembly as typed static properties. Every property reads
 * through one shared ResourceManager, which is built on first use, and looks up its entry by a
 * fixed string key with the culture held in a shared static field. Each read returns the stored
 * object cast to Bitmap, so callers need no key strings or casts of their own. Setting Culture
 * before reading an image changes which localized entry all later reads resolve to, for every
 * property at once.
 */
namespace INFO.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Holds the manager once it is built. It stays null until the ResourceManager property is
        /// first read and is never reset afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup. It starts as null, and with a null culture
        /// ResourceManager uses the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor has an empty body. All members are static, so an instance carries no
        /// state and nothing in this class needs one.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        /// Returns the single manager that every image property reads through. The first read
        /// builds it, and later reads return that same object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resources named
                    // "INFO.Properties.Resources" inside the assembly that contains this class. If
                    // the name or assembly is wrong, the failure shows up when the first image is
                    // read, not here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("INFO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Assigning a culture here makes every image property resolve its entry for that culture.
        /// A missing entry falls back through parent cultures to the neutral resources, and
        /// assigning null returns to the current UI culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Bordo {
            get {
                // The lookup uses this literal key string, not the property name. Renaming the
                // property keeps the lookup working, but changing the string breaks it. If no
                // entry has this key, GetObject returns null and the property returns null.
                object obj = ResourceManager.GetObject("Bordo", resourceCulture);
                // The cast succeeds only if the stored object is a Bitmap or null. An entry of any
                // other type under this key throws InvalidCastException when the property is read.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BreakGlass {
            get {
                object obj = ResourceManager.GetObject("BreakGlass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Broken {
            get {
                object obj = ResourceManager.GetObject("Broken", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CaricoDaCoCP {
            get {
                object obj = ResourceManager.GetObject("CaricoDaCoCP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoCPColleg {
            get {
                object obj = ResourceManager.GetObject("CoCPColleg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoCPColleg2 {
            get {
                object obj = ResourceManager.GetObject("CoCPColleg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Cut {
            get {
                object obj = ResourceManager.GetObject("Cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dimLastra {
            get {
                object obj = ResourceManager.GetObject("dimLastra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DualLine {
            get {
                object obj = ResourceManager.GetObject("DualLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EasyDeletion {
            get {
                object obj = ResourceManager.GetObject("EasyDeletion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FileName {
            get {
                object obj = ResourceManager.GetObject("FileName", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Fotocellula {
            get {
                object obj = ResourceManager.GetObject("Fotocellula", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap IndiceTagli {
            get {
                object obj = ResourceManager.GetObject("IndiceTagli", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap InsOK {
            get {
                object obj = ResourceManager.GetObject("InsOK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Italia {
            get {
                object obj = ResourceManager.GetObject("Italia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Like every image property here, this one performs a fresh lookup on each read. The
        /// Bitmap is never cached in a field of this class.
        /// </summary>
        internal static System.Drawing.Bitmap Logo_Beldevan150Anni {
            get {
                object obj = ResourceManager.GetObject("Logo_Beldevan150Anni", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Logo_Beldevan2 {
            get {
                object obj = ResourceManager.GetObject("Logo_Beldevan2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mola {
            get {
                object obj = ResourceManager.GetObject("Mola", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Network_Folder {
            get {
                object obj = ResourceManager.GetObject("Network_Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No_Power {
            get {
                object obj = ResourceManager.GetObject("No_Power", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NumBlocchi {
            get {
                object obj = ResourceManager.GetObject("NumBlocchi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Lookups are case-sensitive unless the manager's IgnoreCase is set, so this lowercase key
        /// must match the entry name exactly, as must the mixed-case keys around it.
        /// </summary>
        internal static System.Drawing.Bitmap pc_lcd_monitor {
            get {
                object obj = ResourceManager.GetObject("pc_lcd_monitor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Rete {
            get {
                object obj = ResourceManager.GetObject("Rete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Rotellina {
            get {
                object obj = ResourceManager.GetObject("Rotellina", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Rotelline {
            get {
                object obj = ResourceManager.GetObject("Rotelline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ServerMachine {
            get {
                object obj = ResourceManager.GetObject("ServerMachine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This is a separate key from ServerMachine above. Each key is resolved on its own, so one
        /// entry can be present while the other resolves to null.
        /// </summary>
        internal static System.Drawing.Bitmap ServerMachine_KO {
            get {
                object obj = ResourceManager.GetObject("ServerMachine_KO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Stampante {
            get {
                object obj = ResourceManager.GetObject("Stampante", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Taglio {
            get {
                object obj = ResourceManager.GetObject("Taglio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Tronc {
            get {
                object obj = ResourceManager.GetObject("Tronc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UnitaMisura {
            get {
                object obj = ResourceManager.GetObject("UnitaMisura", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This is the last image property. Any new image added to the resources needs its own
        /// property following this same key-and-cast pattern, with the key string equal to the
        /// resource entry name.
        /// </summary>
        internal static System.Drawing.Bitmap WorkMode {
            get {
                object obj = ResourceManager.GetObject("WorkMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
