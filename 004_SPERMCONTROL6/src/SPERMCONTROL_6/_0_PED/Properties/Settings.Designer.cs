namespace SPERMCONTROL_6._0_PED.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Server=tcp:cpsdb.example,1433;Initial Catalog=bdCPS;Persist Security " +
            "Info=False;User ID=DB_USER;Password=DB_PASSWORD;MultipleActiveResultSets=False;Enc" +
            "rypt=True;TrustServerCertificate=False;Connection Timeout=30;Language=Brazilian")]
        public string ConexaoNuvem {
            get {
                return ((string)(this["ConexaoNuvem"]));
            }
        }
    }
}
