/*
 * Exposes one application-scoped double setting through a single shared settings object that Value
 * creates on first use under a lock.
 */
namespace PririRa.DataLayer {
    using PririRa.DataLayer.Properties;
    using System.Configuration;
    
    
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    [global::System.Configuration.SettingsGroupNameAttribute("DataLayerSettings")]
    public class DataLayerSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static  DataLayerSettings _value;

        public static DataLayerSettings Value {
            get {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating one.
                if ((_value == null)) {
                    System.Threading.Monitor.Enter(_syncObject);
                    if ((_value == null)) {
                       
                        try {
                            _value = new DataLayerSettings();
                        }
                        finally {
                            System.Threading.Monitor.Exit(_syncObject);
                        }
                    } else {
                        // Monitor.Enter is called explicitly, so both branches must release the
                        // lock themselves.
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double IntensityMultiplicationValue
        {
            get {
                // The indexer returns an object that is cast to double; without a configured
                // value, the Xml-serialized default gives 1.0.
                return ((double)(this["IntensityMultiplicationValue"]));
            }
            set {
                this["IntensityMultiplicationValue"] = value;
            }
        }

        public DataLayerSettings() {
        }

        /// <summary>
        /// Static initializers run before Value is first read, so the lock object is never null
        /// there.
        /// </summary>
        private static object _syncObject = new object ();
    }

}
