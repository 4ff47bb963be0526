namespace MenuBase {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0" +
        ".0")]
    public sealed class MenuSet : global::System.Configuration.ApplicationSettingsBase {
        
        private static MenuSet defaultInstance = ((MenuSet)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MenuSet())));
        
        public static MenuSet Default {
            get {
                return defaultInstance;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Default")]
        public string SettingDefault {
            get {
                return ((string)(this["SettingDefault"]));
            }
            set {
                this["SettingDefault"] = value;
            }
        }
    }
}
