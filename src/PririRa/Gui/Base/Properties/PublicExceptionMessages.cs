/*
 * Provides localized exception message strings as static properties, each fetched by key from one
 * resource manager that is built on first use and then cached. Every property passes the shared
 * Culture value to the lookup. While Culture is null, the resource manager uses the current UI
 * culture, so setting Culture changes the language of every later message.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Text;

namespace PririRa.Gui.Base.Properties
{
    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class PublicExceptionMessages
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        /// <summary>
        /// The constructor is internal and all members are static, so callers read the messages
        /// through the class itself rather than through an instance.
        /// </summary>
        internal PublicExceptionMessages()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created only when the field is still null, so the first call
                // builds it and later calls return the same cached instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name passed here must match the embedded resource's full name, or
                    // every GetString call below fails to find its resources.
                    ResourceManager manager = new ResourceManager("PyroMark.Gui.Base.Properties.PublicExceptionMessages", typeof(PublicExceptionMessages).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string UnableToApplySettings
        {
            // Each message property follows the same pattern: the string key must exist in the
            // resources, and GetString returns null if no resource with that key is found.
            get { return ResourceManager.GetString("UnableToApplySettings", resourceCulture); }
        }

        public static string UnableToLoadReferencePeaks
        {
            get { return ResourceManager.GetString("UnableToLoadReferencePeaks", resourceCulture); }
        }

        public static string InvalidSequenceWhenApplyingAnalysisChanges
        {
            get
            {
                return ResourceManager.GetString("InvalidSequenceWhenApplyingAnalysisChanges", resourceCulture);
            }
        }

        public static string InvalidSequenceWhenApplyingAnalysisChangesDiscardChanges
        {
            get
            {
                return ResourceManager.GetString("InvalidSequenceWhenApplyingAnalysisChangesDiscardChanges", resourceCulture);
            }
        }
    }
}
