namespace TORRORIX.Base.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Informant.TJ.Full.Dialogs.DialogSplash,Informant.TJ.Full")]
        public string SplashDialog {
            get {
                return ((string)(this["SplashDialog"]));
            }
            set {
                this["SplashDialog"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Informant.TJ.Full.Toolbar.ToolbarBuilder,Informant.TJ.Full")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ToolbarProvider {
            get {
                return ((string)(this["ToolbarProvider"]));
            }
            set {
                this["ToolbarProvider"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Informant.TJ.Full.Menu.MenuBuilder,Informant.TJ.Full")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string MenuBuilder {
            get {
                return ((string)(this["MenuBuilder"]));
            }
            set {
                this["MenuBuilder"] = value;
            }
        }
    }
}
