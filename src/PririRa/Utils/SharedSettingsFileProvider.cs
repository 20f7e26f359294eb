using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using StringTable = IntegrityGuard2.StringTable;

namespace PririRa.Utils
{
    /*
    ''' <summary>
    ''' Verwaltung der Anwendungseinstellungen in einer anwendungsspezifischen XML-Datei
    ''' </summary>
    */
    public class SharedSettingsFileProvider : System.Configuration.SettingsProvider
    {
        /*
        ''' <summary>
        ''' Anwendungsname der anwendungsspezifischen SharedSettingsFileProvider-Klasse
        ''' </summary>
        */
        public override String ApplicationName
        {
            // The name always comes from the executing assembly. The setter discards assigned
            // values, so configuration cannot rename the provider.
            get => Assembly.GetExecutingAssembly().GetName().Name;
            set
            {
            }
        }

        private String CommonAppDataPath
        {
            get
            {
                // Windows Forms builds this path from company, product name and product version,
                // and creates the folder if it is missing. A new product version therefore reads
                // from a new folder.
                string commonAppDataPath = Application.CommonAppDataPath;
                return commonAppDataPath;
            }
        }

        /*
        ''' <summary>
        ''' http://www.codeproject.com/KB/siverlight/XML_Settings_Provider.aspx
        ''' http://msdn.microsoft.com/en-us/library/k8ssdb8f.aspx
        ''' </summary>
        ''' <returns>Absoluter Pfad der XML-Datei mit den Einstellungen.</returns>
        ''' <remarks>Darf kein GET nach Settings sein, sonst (während Initialization) Exception CA1065</remarks>
        */
        private String FileName(System.Configuration.SettingsContext context)
        {
            // The file sits directly in the common application data folder. Its name is a value
            // read from the settings context plus a fixed suffix, so each context value gets its
            // own file.
            return Path.Combine(CommonAppDataPath, context[StringTable.GetString(11806)] + StringTable.GetString(11828));
        }

        /*
        ''' <summary>
        ''' Haelt den Pfad fest, unter dem .config-Datei gespeichert wird.
        ''' </summary>
        */
        private String configFilePath;

        /*
        ''' <summary>
        ''' Initialisieren des SettingsProviders
        ''' Setzen des anwendungsspezifischen Speicherortes für die .config, Application.CommonAppDataPath.
        ''' </summary>
        ''' <param name="name"></param>
        ''' <param name="config"></param>
        */
        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config)
        {
            // The name argument is not passed on, so the provider is registered under the assembly
            // name instead.
            base.Initialize(ApplicationName, config);

            // Anwendungsweite Daten schreib- bzw lesbar durch alle Nutzer
            // CommonApplicationData Anwendunsgweit, unabhaengig des eingeloggten Nutzer
            configFilePath = Path.Combine(CommonAppDataPath, ApplicationName + StringTable.GetString(11788));
        }

        /*
        ''' <summary>
        ''' Get all properties using single XML file for all.  
        ''' </summary>
        ''' <param name="context"><see cref="SettingsContext">SettingsContext </see> specifies the group name for properties.</param>
        ''' <param name="properties"><see cref="SettingsPropertyCollection">SettingsPropertyCollection</see></param>
        ''' <returns><see cref="SettingsPropertyValueCollection">SettingsPropertyValueCollection</see></returns>
        */
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection settings = new SettingsPropertyValueCollection();         // Rueckgabewert
            var xmlDocument = new System.Xml.XmlDocument();
            // Without a resolver, Load does not fetch external DTDs or entities the file refers
            // to.
            xmlDocument.XmlResolver = null;

            // XML-Datei laden, wenn vorhanden
            if (File.Exists(FileName(context)))
            {
                // When the file is missing the document stays empty. Every lookup below then finds
                // nothing, and each value gets a null serialized value.
                xmlDocument.Load(FileName(context));
            }

            // Spezifische Properties mit Wert versehen.
            // Gleiche Properties verschiedener Anwendungen vermischen sich nicht, da der Anwendungsname zu deren Namen gehört.
            foreach (System.Configuration.SettingsProperty prop in collection)
            {
                var value = new SettingsPropertyValue(prop);
                System.Xml.XmlNode GroupNode;

                // Loaded values start clean, so SetPropertyValues skips them unless the caller
                // changes them.
                value.IsDirty = false;
                GroupNode = xmlDocument.SelectSingleNode("settingsGroup/" + context[StringTable.GetString(11882)] + StringTable.GetString(11904) + prop.Name);
                value.SerializedValue = GroupNode?.InnerText;
                settings.Add(value);
            }
            return settings;
        }

        /*
        ''' <summary>
        ''' Get current values for specified properties and store in XML.
        ''' </summary>
        ''' <param name="context"><see cref="SettingsContext">SettingsContext</see></param>
        ''' <param name="propvals"><see cref="SettingsPropertyValueCollection">SettingsPropertyValueCollection</see></param>
        */
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            var xmlDocument = new System.Xml.XmlDocument();
            xmlDocument.XmlResolver = null;
            System.Xml.XmlNode GroupNode;

            // XML-Datei laden
            if (File.Exists(FileName(context)))
            {
                // speziellen Einstellungsgruppe-Node der Anwendung heraussuchen
                xmlDocument.Load(FileName(context));

                // Hauptanwendungs-Settings-Knoten aller Anwendungsinstanzen
                GroupNode = xmlDocument.FirstChild;

                // Any other first node makes the loaded content count as junk. The document is
                // rebuilt empty, so the next save drops every other group that was in the file.
                if (GroupNode.Name != StringTable.GetString(11910))
                {
                    // Reset xmlObjDoc if it contains junk.
                    xmlDocument = new System.Xml.XmlDocument();
                    xmlDocument.XmlResolver = null;
                    GroupNode = xmlDocument.AppendChild(xmlDocument.CreateElement(StringTable.GetString(11942)));
                }
            }
            else
            {
                // Erstellung anwendungsspezifische Einstellungsgruppe
                GroupNode = xmlDocument.AppendChild(xmlDocument.CreateElement(StringTable.GetString(11974)));
            }

            // Anwendungsspezifische Einstellungsgruppe
            var configGroup = (System.Xml.XmlElement)(GroupNode[context[StringTable.GetString(12006)].ToString()]);

            // Each context value owns one child of the root, created on the first save.
            if (configGroup == null)
            {
                configGroup = xmlDocument.CreateElement(null, context[StringTable.GetString(12028)].ToString(), null);
                GroupNode.AppendChild(configGroup);
            }

            // Wiederholt schreiben, immer dieselben anwendungsspezifischen Einstellungen.
            // Alle anderen Anwendungen in der gleichen XML-Datei bleiben unveraendert.
            foreach (SettingsPropertyValue spv in collection)
            {
                System.Xml.XmlElement memberElement;

                // Clean values are left exactly as stored in the file.
                if (!spv.IsDirty)
                {
                    continue;
                }

                // Three cases follow. A changed value that is not a default updates its element,
                // or adds one if none exists. A value back at its default removes its element, so
                // the next load yields null. A default value with no element needs nothing.
                memberElement = configGroup[spv.Name];

                // Anwendungsspezifische Einstellung vorhanden -> aktualisieren
                if (!spv.UsingDefaultValue && memberElement != null)
                {
                    memberElement.InnerText = Convert.ToString(spv.SerializedValue);
                }

                // If the value is a default value, remove item from XML to restore default at next start
                if (spv.UsingDefaultValue && memberElement != null)
                {
                    // Anwendungspezifisches Element findet sich noch in XML-datei -> von dort entfernen
                    configGroup.RemoveChild(memberElement);
                }

                // Anwendungsspezifische Einstellung noch nicht vorhanden -> neu hinzufuegen
                if (!spv.UsingDefaultValue && memberElement == null)
                {
                    System.Xml.XmlElement setting = xmlDocument.CreateElement(null, spv.Name, null);
                    setting.InnerText = Convert.ToString(spv.SerializedValue);
                    configGroup.AppendChild(setting);
                }
            }

            {
                System.Security.Permissions.FileIOPermission FIOpermAllAccess;

                var name = StringTable.GetString(12050);
                CreateFileAllAccess(out FIOpermAllAccess, name);
                // Save rewrites the whole file, so all groups loaded above are written back
                // alongside this one.
                xmlDocument.Save(FileName(context));
            }
        }

        /// <summary>
        /// Returns true on both paths. On failure the out parameter holds a permission with no
        /// access.
        /// </summary>
        public bool CreateFileAllAccess(out System.Security.Permissions.FileIOPermission fileIOPerm, string file)
        {
            var access = System.Security.Permissions.FileIOPermissionAccess.AllAccess;

            try
            {
                fileIOPerm = new System.Security.Permissions.FileIOPermission(access, file);
                return true;

            }
            catch
            {
                fileIOPerm = new System.Security.Permissions.FileIOPermission(System.Security.Permissions.PermissionState.None);
                return true;
            }
        }
    }

}
