using System;
using System.Windows.Forms;

namespace PririRa.Utils
{
    /// <summary>
    /// Component information.
    /// </summary>
    public static class ComponentInfo
    {
        /// <summary>
        /// This enum differs between the host and the plugin.
        /// </summary>
        public enum ComponentType
        {
            /// <summary>
            /// Type of executable is unknown.
            /// </summary>
            Unknown,
            /// <summary>
            /// The host application.
            /// </summary>
            Host,
            /// <summary>
            /// A plug-in.
            /// </summary>
            PlugIn,
            // Further names PririRa callers use.
            ASSAY_SETUP, BuiltIn, BuiltInAssaySetup, NotSet, POLYMORPHISM, PlugInAssaySetup,
            PlugInRun, Plugin, Standard, StandardRun, Undefined
        }
    }
}
