namespace SparkEdit.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ru")]
        public string w_lang {
            get {
                return ((string)(this["w_lang"]));
            }
            set {
                this["w_lang"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000, 650")]
        public global::System.Drawing.Size w_size {
            get {
                return ((global::System.Drawing.Size)(this["w_size"]));
            }
            set {
                this["w_size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50, 50")]
        public global::System.Drawing.Point w_location {
            get {
                return ((global::System.Drawing.Point)(this["w_location"]));
            }
            set {
                this["w_location"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState w_state {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["w_state"]));
            }
            set {
                this["w_state"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string w_path {
            get {
                return ((string)(this["w_path"]));
            }
            set {
                this["w_path"] = value;
            }
        }
    }
}
