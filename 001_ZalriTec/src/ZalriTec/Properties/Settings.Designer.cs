//------------------------------------------------------------------------------
// The user settings of ZalriTec, written by hand in the shape that the settings designer
// generates. ConnectionSettingForm keeps its size and its place beside the owner window here.
//------------------------------------------------------------------------------

namespace ZalriTec.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ConnectionSettingFormLocation {
            get {
                return ((global::System.Drawing.Point)(this["ConnectionSettingFormLocation"]));
            }
            set {
                this["ConnectionSettingFormLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("520, 440")]
        public global::System.Drawing.Size ConnectionSettingFormSize {
            get {
                return ((global::System.Drawing.Size)(this["ConnectionSettingFormSize"]));
            }
            set {
                this["ConnectionSettingFormSize"] = value;
            }
        }
    }
}
