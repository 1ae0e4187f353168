namespace Quest.Tuning.Oracle.Common {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class rcRegistryMigration {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcRegistryMigration() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcRegistryMigration", typeof(rcRegistryMigration).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Reg720 {
            get {
                return ResourceManager.GetString("Reg720", resourceCulture);
            }
        }
        
        internal static string Reg730 {
            get {
                return ResourceManager.GetString("Reg730", resourceCulture);
            }
        }
        
        internal static string Reg740 {
            get {
                return ResourceManager.GetString("Reg740", resourceCulture);
            }
        }
        
        internal static string Reg741 {
            get {
                return ResourceManager.GetString("Reg741", resourceCulture);
            }
        }
        
        internal static string Reg750 {
            get {
                return ResourceManager.GetString("Reg750", resourceCulture);
            }
        }
        
        internal static string Reg751 {
            get {
                return ResourceManager.GetString("Reg751", resourceCulture);
            }
        }
        
        internal static string Reg752 {
            get {
                return ResourceManager.GetString("Reg752", resourceCulture);
            }
        }
        
        internal static string Reg753 {
            get {
                return ResourceManager.GetString("Reg753", resourceCulture);
            }
        }
        
        internal static string Reg800 {
            get {
                return ResourceManager.GetString("Reg800", resourceCulture);
            }
        }
        
        internal static string Reg850 {
            get {
                return ResourceManager.GetString("Reg850", resourceCulture);
            }
        }
        
        internal static string Reg860 {
            get {
                return ResourceManager.GetString("Reg860", resourceCulture);
            }
        }
        
        internal static string Reg870 {
            get {
                return ResourceManager.GetString("Reg870", resourceCulture);
            }
        }
        
        internal static string Reg871 {
            get {
                return ResourceManager.GetString("Reg871", resourceCulture);
            }
        }
        
        internal static string Reg880 {
            get {
                return ResourceManager.GetString("Reg880", resourceCulture);
            }
        }
        
        internal static string Reg881 {
            get {
                return ResourceManager.GetString("Reg881", resourceCulture);
            }
        }

        internal static string Reg890
        {
            get
            {
                return ResourceManager.GetString("Reg890", resourceCulture);
            }
        }

        internal static string Reg891
        {
            get
            {
                return ResourceManager.GetString("Reg891", resourceCulture);
            }
        }

        internal static string Reg900
        {
            get
            {
                return ResourceManager.GetString("Reg900", resourceCulture);
            }
        }

        internal static string Reg910
        {
            get
            {
                return ResourceManager.GetString("Reg910", resourceCulture);
            }
        }

        internal static string Reg920
        {
            get
            {
                return ResourceManager.GetString("Reg920", resourceCulture);
            }
        }

        internal static string Reg921 {
            get {
                return ResourceManager.GetString("Reg921", resourceCulture);
            }
        }
        
        internal static string Reg922 {
            get {
                return ResourceManager.GetString("Reg922", resourceCulture);
            }
        }
        
        internal static string Reg923 {
            get {
                return ResourceManager.GetString("Reg923", resourceCulture);
            }
        }
        
        internal static string Reg930 {
            get {
                return ResourceManager.GetString("Reg930", resourceCulture);
            }
        }
        
        internal static string Reg931 {
            get {
                return ResourceManager.GetString("Reg931", resourceCulture);
            }
        }
        
        internal static string Reg932 {
            get {
                return ResourceManager.GetString("Reg932", resourceCulture);
            }
        }
        
        internal static string Reg933 {
            get {
                return ResourceManager.GetString("Reg933", resourceCulture);
            }
        }

        internal static string Reg934
        {
            get
            {
                return ResourceManager.GetString("Reg934", resourceCulture);
            }
        }
    }
}
