namespace Popcorn.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost")]
        public string VLCWebInterfaceURL {
            get {
                return ((string)(this["VLCWebInterfaceURL"]));
            }
            set {
                this["VLCWebInterfaceURL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8080")]
        public int VLCWebInterfacePort {
            get {
                return ((int)(this["VLCWebInterfacePort"]));
            }
            set {
                this["VLCWebInterfacePort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost")]
        public string MPCWebInterfaceURL {
            get {
                return ((string)(this["MPCWebInterfaceURL"]));
            }
            set {
                this["MPCWebInterfaceURL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13579")]
        public int MPCWebInterfacePort {
            get {
                return ((int)(this["MPCWebInterfacePort"]));
            }
            set {
                this["MPCWebInterfacePort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Relevant")]
        public string VimeoOrderBy {
            get {
                return ((string)(this["VimeoOrderBy"]));
            }
            set {
                this["VimeoOrderBy"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.popcornservice.example/PopcornService.asmx")]
        public string Popcorn_servicePopcorn_PopcornService {
            get {
                return ((string)(this["Popcorn_servicePopcorn_PopcornService"]));
            }
        }
    }
}
