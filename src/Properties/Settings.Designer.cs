namespace ValdaTra.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MCC {
            get {
                return ((string)(this["MCC"]));
            }
            set {
                this["MCC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MNC {
            get {
                return ((string)(this["MNC"]));
            }
            set {
                this["MNC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultSWVersion {
            get {
                return ((string)(this["DefaultSWVersion"]));
            }
            set {
                this["DefaultSWVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("upgrade")]
        public string UpgradeMode {
            get {
                return ((string)(this["UpgradeMode"]));
            }
            set {
                this["UpgradeMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UpdateDevice {
            get {
                return ((string)(this["UpdateDevice"]));
            }
            set {
                this["UpdateDevice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UpdateDeviceDownload {
            get {
                return ((string)(this["UpdateDeviceDownload"]));
            }
            set {
                this["UpdateDeviceDownload"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultFrame {
            get {
                return ((string)(this["DefaultFrame"]));
            }
            set {
                this["DefaultFrame"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(Default)")]
        public string InstallerList {
            get {
                return ((string)(this["InstallerList"]));
            }
            set {
                this["InstallerList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(Default)")]
        public string DeleteList {
            get {
                return ((string)(this["DeleteList"]));
            }
            set {
                this["DeleteList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8.25")]
        public float FontSize {
            get {
                return ((float)(this["FontSize"]));
            }
            set {
                this["FontSize"] = value;
            }
        }
    }
}
