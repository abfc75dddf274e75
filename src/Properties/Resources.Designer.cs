namespace QuataRen.Properties {
    /// <summary>
    ///   一個強類型資源類別，用於查詢當地語系化的
    ///   字串等等。
    /// </summary>
    // 這個類別是自動利用 ResGen 2.0
    // 或 Visual Studio 這類工具，透過類別 StronglyTypedResourceBuilder
    // 類別所產生。若要加入或移除成員，請編輯您的 ResX 檔，
    // 然後重新執行 ResGen 或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   傳回這個類別所使用的快取過的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuataRen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是
        ///   使用這個強類型資源類別的所有資源查閱。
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
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Accordance {
            get {
                object obj = ResourceManager.GetObject("Accordance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap VALROREX_BlackBar_01 {
            get {
                object obj = ResourceManager.GetObject("VALROREX_BlackBar_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap VALROREX_Icon_04 {
            get {
                object obj = ResourceManager.GetObject("VALROREX_Icon_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap VALROREX_IconTest {
            get {
                object obj = ResourceManager.GetObject("VALROREX_IconTest", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap BlueWall {
            get {
                object obj = ResourceManager.GetObject("BlueWall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap GreenBar_01 {
            get {
                object obj = ResourceManager.GetObject("GreenBar_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap GreenWall_01 {
            get {
                object obj = ResourceManager.GetObject("GreenWall_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap HDD_03 {
            get {
                object obj = ResourceManager.GetObject("HDD_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Icon) 的 System.Drawing.Icon 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Icon Icon_001 {
            get {
                object obj = ResourceManager.GetObject("Icon_001", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap images {
            get {
                object obj = ResourceManager.GetObject("images", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap LineVertical_01 {
            get {
                object obj = ResourceManager.GetObject("LineVertical_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap RebuildingBar_01 {
            get {
                object obj = ResourceManager.GetObject("RebuildingBar_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap StringBar01 {
            get {
                object obj = ResourceManager.GetObject("StringBar01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap StringBar02 {
            get {
                object obj = ResourceManager.GetObject("StringBar02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap TaskIcon_002 {
            get {
                object obj = ResourceManager.GetObject("TaskIcon_002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Wall_01 {
            get {
                object obj = ResourceManager.GetObject("Wall_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Wall_02 {
            get {
                object obj = ResourceManager.GetObject("Wall_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Wall_03 {
            get {
                object obj = ResourceManager.GetObject("Wall_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Wall_04 {
            get {
                object obj = ResourceManager.GetObject("Wall_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的 System.Drawing.Bitmap 類型的本機化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Wall_05 {
            get {
                object obj = ResourceManager.GetObject("Wall_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
