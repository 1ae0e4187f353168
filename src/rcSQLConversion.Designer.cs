namespace Quest.Tuning.Oracle.Common {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class rcSQLConversion {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcSQLConversion() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcSQLConversion", typeof(rcSQLConversion).Assembly);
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

        internal static string labCobolConvDesc_C {
            get {
                return ResourceManager.GetString("labCobolConvDesc_C", resourceCulture);
            }
        }
        
        internal static string labCobolConvDesc_Co {
            get {
                return ResourceManager.GetString("labCobolConvDesc_Co", resourceCulture);
            }
        }
        
        internal static string labCobolConvDesc_CoC {
            get {
                return ResourceManager.GetString("labCobolConvDesc_CoC", resourceCulture);
            }
        }
        
        internal static string labCobolConvDesc_V {
            get {
                return ResourceManager.GetString("labCobolConvDesc_V", resourceCulture);
            }
        }
        
        internal static string labCobolConvDesc_VC {
            get {
                return ResourceManager.GetString("labCobolConvDesc_VC", resourceCulture);
            }
        }
        
        internal static string labCobolConvDesc_VCo {
            get {
                return ResourceManager.GetString("labCobolConvDesc_VCo", resourceCulture);
            }
        }
        
        internal static string labCobolConvDesc_VCoC {
            get {
                return ResourceManager.GetString("labCobolConvDesc_VCoC", resourceCulture);
            }
        }
        
        internal static string labCobolConvTitle {
            get {
                return ResourceManager.GetString("labCobolConvTitle", resourceCulture);
            }
        }
        
        internal static string labDateConvDesc {
            get {
                return ResourceManager.GetString("labDateConvDesc", resourceCulture);
            }
        }
        
        internal static string labDateConvTitle {
            get {
                return ResourceManager.GetString("labDateConvTitle", resourceCulture);
            }
        }
        
        internal static string labExtParamConvDesc {
            get {
                return ResourceManager.GetString("labExtParamConvDesc", resourceCulture);
            }
        }
        
        internal static string labExtParamConvTitle {
            get {
                return ResourceManager.GetString("labExtParamConvTitle", resourceCulture);
            }
        }
        
        internal static string labIndicatorConvDesc {
            get {
                return ResourceManager.GetString("labIndicatorConvDesc", resourceCulture);
            }
        }
        
        internal static string labIndicatorConvTitle {
            get {
                return ResourceManager.GetString("labIndicatorConvTitle", resourceCulture);
            }
        }
        
        internal static string labLocalVarConvDesc {
            get {
                return ResourceManager.GetString("labLocalVarConvDesc", resourceCulture);
            }
        }
        
        internal static string labLocalVarConvTitle {
            get {
                return ResourceManager.GetString("labLocalVarConvTitle", resourceCulture);
            }
        }
        
        internal static string labPackageConvDesc {
            get {
                return ResourceManager.GetString("labPackageConvDesc", resourceCulture);
            }
        }
        
        internal static string labPackageConvTitle {
            get {
                return ResourceManager.GetString("labPackageConvTitle", resourceCulture);
            }
        }
        
        internal static string labPLSQLConvDesc {
            get {
                return ResourceManager.GetString("labPLSQLConvDesc", resourceCulture);
            }
        }
        
        internal static string labPLSQLConvTitle {
            get {
                return ResourceManager.GetString("labPLSQLConvTitle", resourceCulture);
            }
        }
        
        internal static string labSCLDConvDesc {
            get {
                return ResourceManager.GetString("labSCLDConvDesc", resourceCulture);
            }
        }
        
        internal static string labSCLDConvTitle {
            get {
                return ResourceManager.GetString("labSCLDConvTitle", resourceCulture);
            }
        }
    }
}
