/*
 * Exposes localized exception messages read from a resource set embedded in this assembly. The
 * ResourceManager is created on the first access to any message and kept in a static field for
 * later lookups. Each message property passes a key, read from the string table, to GetString
 * together with the stored Culture. While that culture is null, lookups use the current thread's
 * UI culture.
 */
namespace PririRa.Utils.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ExceptionMessages
    {
        /// <summary>
        /// Stays null until the ResourceManager getter runs for the first time; it is shared by
        /// every lookup afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, which lets each lookup fall back to the calling thread's
        /// CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The members are all static, so an instance is never needed to read a message.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ExceptionMessages()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created lazily, so the embedded resources are not touched until a
                // message is first requested.
                if ( ( ( object )( ( PririRa.Utils.Properties.ExceptionMessages.resourceMan ) ) ) == ( ( global::System.Resources.ResourceManager )( null ) ) )
                {
                    // The base name must match the name of the embedded resource. If it does not,
                    // GetString throws a MissingManifestResourceException at lookup time instead
                    // of here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PyroMark.Utils.Properties.ExceptionMessages", typeof( PririRa.Utils.Properties.ExceptionMessages ).Assembly);
                    PririRa.Utils.Properties.ExceptionMessages.resourceMan = temp;
                }
                return PririRa.Utils.Properties.ExceptionMessages.resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return PririRa.Utils.Properties.ExceptionMessages.resourceCulture;
            }
            set
            {
                // Because the field is static, a culture set here applies to every later lookup on
                // all threads until it is changed again.
                PririRa.Utils.Properties.ExceptionMessages.resourceCulture = value;
            }
        }


        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string CouldNotCopyObject
        {
            get
            {
                // GetString returns null when the key is missing from the requested culture and
                // all of its fallbacks, so callers that concatenate the result get no text for it.
                return PririRa.Utils.Properties.ExceptionMessages.ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3660 ), PririRa.Utils.Properties.ExceptionMessages.resourceCulture );
            }
        }


        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string InvalidIupacCode
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3700 ), resourceCulture );
            }
        }


        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string InvalidSnp
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3736 ), resourceCulture );
            }
        }


        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string LogNotStarted
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3760 ), resourceCulture );
            }
        }


        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SupportedPlateFormats
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3790 ), resourceCulture );
            }
        }


        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string UnallowedWellNumber0to23
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3836 ), resourceCulture );
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string UnallowedWellNumber0to95
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3888 ), resourceCulture );
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string UnsupportedStringencyLevel
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3940 ), resourceCulture );
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string UserDefinedStringencyValueException
        {
            get
            {
                return ResourceManager.GetString( IntegrityGuard2.StringTable.Get( 3996 ), resourceCulture );
            }
        }
    }
}
