/*
 * Holds application-scoped settings read through one shared synchronized instance. The web service
 * URL is read by key from the settings store, falling back to its declared default when
 * configuration supplies none.
 */
namespace WinPos.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that reads from several threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:18080/edi")]
        public string WinPos_PosWebService_EdiServices {
            get {
                // Application-scoped, so there is no setter; the value is changed through
                // configuration.
                return ((string)(this["WinPos_PosWebService_EdiServices"]));
            }
        }
    }
}
