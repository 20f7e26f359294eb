/*
 * Holds the user's text report preferences as a single shared ApplicationSettingsBase instance.
 * The Value accessor creates that instance lazily under a lock. Every preference is a user-scoped
 * bool, which LocalFileSettingsProvider keeps in the per-user configuration file. Each getter
 * reads the settings indexer under the property's own name and returns true when that entry is
 * null, so an unset preference counts as included or enabled. Setters only change the in-memory
 * value; it is written out when Save, inherited from ApplicationSettingsBase, is called.
 */
using System;
using System.Configuration;

namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{
    #region ------------------------ TextReportOptions ------------------------
    /// <summary>
    /// Preference settings
    /// </summary>
    [SettingsProvider(typeof(System.Configuration.LocalFileSettingsProvider))]
    public class TextReportOptions : ApplicationSettingsBase, ITextReportOptions
    {
        // ------------------------------------------------------------------
        // Singleton Implementation
        // ------------------------------------------------------------------
        #region -- Singleton Implementation --------
        /// <summary>Singleton instance variable</summary>
        private static TextReportOptions _value = null;

        /// <summary>Object to synchronize singleton access</summary>
        private static object _syncObject = new object();

        /// <summary>Accessor method for singleton</summary>
        public static TextReportOptions Value
        {
            get
            {
                // The first null check skips the lock once the instance exists, so ordinary reads
                // need no synchronization.
                if (_value == null)
                {
                    // Monitor.Enter and Exit are called by hand rather than through lock, so every
                    // path below must release _syncObject exactly once.
                    System.Threading.Monitor.Enter(_syncObject);
                    // The instance is checked again under the lock because another thread may have
                    // created it between the first check and acquiring the lock.
                    if (_value == null)
                    {
                        try
                        {
                            _value = new TextReportOptions();
                        }
                        finally
                        {
                            // The finally releases the lock even when the constructor throws;
                            // _value then stays null, and the next call tries again.
                            System.Threading.Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        // This branch runs when another thread won the race. It releases the lock
                        // and falls through to return that thread's instance.
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        #endregion

        #region -- TextReportOptions Preferences --------
        #region -- Include columns --------
        /// <summary>Text report preference: include the assay name column</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeAssayNameColumn
        {
            get
            {
                // The indexer key must equal the property name, since ApplicationSettingsBase
                // registers each setting under its property name. If one is renamed without the
                // other, the lookup fails.
                if (this["IncludeAssayNameColumn"] == null)
                {
                    return true;
                }
                else
                {
                    // A stored value is cast straight to bool; the null branch above is the only
                    // default, and it gives true.
                    return (bool)(this["IncludeAssayNameColumn"]);
                }
            }
            set
            {
                // The new value lives only in memory until Save is called on this instance.
                this["IncludeAssayNameColumn"] = value;
            }
        }

        /// <summary>Text report preference: include the well note column</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeWellNoteColumn
        {
            get
            {
                if (this["IncludeWellNoteColumn"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludeWellNoteColumn"]);
                }
            }
            set
            {
                this["IncludeWellNoteColumn"] = value;
            }
        }

        /// <summary>Text report preference: include the sample ID column</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeSampleIDColumn
        {
            get
            {
                if (this["IncludeSampleIDColumn"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludeSampleIDColumn"]);
                }
            }
            set
            {
                this["IncludeSampleIDColumn"] = value;
            }
        }

        /// <summary>Text report preference: include the position name columns</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludePositionNameColumns
        {
            get
            {
                if (this["IncludePositionNameColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludePositionNameColumns"]);
                }
            }
            set
            {
                this["IncludePositionNameColumns"] = value;
            }
        }

        /// <summary>Text report preference: include the warning columns</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeWarningColumns
        {
            get
            {
                if (this["IncludeWarningColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludeWarningColumns"]);
                }
            }
            set
            {
                this["IncludeWarningColumns"] = value;
            }
        }

        /// <summary>Text report preference: include the quality columns</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeQualityColumns
        {
            get
            {
                if (this["IncludeQualityColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludeQualityColumns"]);
                }
            }
            set
            {
                this["IncludeQualityColumns"] = value;
            }
        }

        /// <summary>Text report preference: include the original quality columns</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeOriginalQualityColumns
        {
            get
            {
                // Original quality columns default to true, like the quality columns, so both
                // appear unless the user turns each off separately.
                if (this["IncludeOriginalQualityColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludeOriginalQualityColumns"]);
                }
            }
            set
            {
                this["IncludeOriginalQualityColumns"] = value;
            }
        }

        /// <summary>Text report preference: include the edited columns</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeEditedColumns
        {
            get
            {
                if (this["IncludeEditedColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludeEditedColumns"]);
                }
            }
            set
            {
                this["IncludeEditedColumns"] = value;
            }
        }
        #endregion

        #region -- Other Settings --------

        /// <summary>Text report preference: use complete header names</summary>
        [System.Configuration.UserScopedSetting()]
        public bool UseCompleteHeaderNames
        {
            get
            {
                // The other settings follow the same null-means-true rule, so complete header
                // names, the extra position header and the analysis version number are all on for
                // a user with no saved value.
                if (this["UseCompleteHeaderNames"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["UseCompleteHeaderNames"]);
                }
            }
            set
            {
                this["UseCompleteHeaderNames"] = value;
            }
        }

        /// <summary>Text report preference: use an additional position header</summary>
        [System.Configuration.UserScopedSetting()]
        public bool UseAdditionalPositionHeader
        {
            get
            {
                if (this["UseAdditionalPositionHeader"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["UseAdditionalPositionHeader"]);
                }
            }
            set
            {
                // UseAdditionalPositionHeader is stored under its own key, independent of
                // IncludePositionNameColumns, and this class does not tie the two together.
                this["UseAdditionalPositionHeader"] = value;
            }
        }

        /// <summary>Text report preference: include the analysis version number</summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeAnalysisVersionNumber
        {
            get
            {
                if (this["IncludeAnalysisVersionNumber"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)(this["IncludeAnalysisVersionNumber"]);
                }
            }
            set
            {
                // Like every setter here, this neither validates nor saves; it only replaces the
                // entry in the settings collection.
                this["IncludeAnalysisVersionNumber"] = value;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
