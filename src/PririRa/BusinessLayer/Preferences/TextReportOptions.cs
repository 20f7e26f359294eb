/*
 * Holds eleven per-user on/off choices for the text report, read and written through the
 * ApplicationSettingsBase indexer and stored by LocalFileSettingsProvider. Each getter treats a
 * setting with no stored value as true, so every option starts out enabled. Callers share one
 * instance through Value, which creates it on first use under a lock.
 */
using System.Configuration;
using System.Threading;
using Integrity;
// using PyroMark.UtilsPyroDefinitions.AssayData; (nothing here uses it)
// using PririRa.Utils.General; (nothing here uses it)

namespace PririRa.BusinessLayer.Preferences
{
	[SettingsProvider(typeof (LocalFileSettingsProvider))]
	public class TextReportOptions : ApplicationSettingsBase, ITextReportOptions
	{
		/// <summary>
		/// Lazily created shared instance returned by Value; null until Value is first read.
		/// </summary>
		private static TextReportOptions instance;
		/// <summary>
		/// Lock object for creating instance; it is set in the static constructor, which runs
		/// before Value can be read.
		/// </summary>
		private static object syncRoot;

		public TextReportOptions()
		{
		}

		[UserScopedSetting]
		public bool IncludeAssayNameColumn
		{
			get
			{
				// A null entry yields true without a cast; otherwise the stored object is unboxed
				// as bool, so a value of another type would throw InvalidCastException.
				return this[AssemblyVerifier.GetString(5720)] == null || (bool) this[AssemblyVerifier.GetString(5768)];
			}
			// Assigning only changes the value held by this instance; this class never calls Save,
			// so persisting it is up to the caller.
			set { this[AssemblyVerifier.GetString(5816)] = value; }
		}

		[UserScopedSetting]
		public bool IncludeWellNoteColumn
		{
			get
			{
				return this[AssemblyVerifier.GetString(5864)] == null || (bool) this[AssemblyVerifier.GetString(5910)];
			}
			set { this[AssemblyVerifier.GetString(5956)] = value; }
		}

		[UserScopedSetting]
		public bool IncludeSampleIDColumn
		{
			get
			{
				return this[AssemblyVerifier.GetString(6002)] == null || (bool) this[AssemblyVerifier.GetString(6048)];
			}
			set { this[AssemblyVerifier.GetString(6094)] = value; }
		}

		[UserScopedSetting]
		public bool IncludePositionNameColumns
		{
			get
			{
				return this[AssemblyVerifier.GetString(6140)] == null || (bool) this[AssemblyVerifier.GetString(6196)];
			}
			set { this[AssemblyVerifier.GetString(6252)] = value; }
		}

		[UserScopedSetting]
		public bool IncludeWarningColumns
		{
			get
			{
				return this[AssemblyVerifier.GetString(6308)] == null || (bool) this[AssemblyVerifier.GetString(6354)];
			}
			set { this[AssemblyVerifier.GetString(6400)] = value; }
		}

		[UserScopedSetting]
		public bool IncludeQualityColumns
		{
			get
			{
				return this[AssemblyVerifier.GetString(6446)] == null || (bool) this[AssemblyVerifier.GetString(6492)];
			}
			set { this[AssemblyVerifier.GetString(6538)] = value; }
		}

		[UserScopedSetting]
		public bool IncludeOriginalQualityColumns
		{
			get
			{
				return this[AssemblyVerifier.GetString(6584)] == null || (bool) this[AssemblyVerifier.GetString(6646)];
			}
			set { this[AssemblyVerifier.GetString(6708)] = value; }
		}

		[UserScopedSetting]
		public bool IncludeEditedColumns
		{
			get
			{
				return this[AssemblyVerifier.GetString(6770)] == null || (bool) this[AssemblyVerifier.GetString(6814)];
			}
			set { this[AssemblyVerifier.GetString(6858)] = value; }
		}

		[UserScopedSetting]
		public bool UseCompleteHeaderNames
		{
			get
			{
				return this[AssemblyVerifier.GetString(6902)] == null || (bool) this[AssemblyVerifier.GetString(6950)];
			}
			set { this[AssemblyVerifier.GetString(6998)] = value; }
		}

		[UserScopedSetting]
		public bool UseAdditionalPositionHeader
		{
			get
			{
				return this[AssemblyVerifier.GetString(7046)] == null || (bool) this[AssemblyVerifier.GetString(7104)];
			}
			set { this[AssemblyVerifier.GetString(7162)] = value; }
		}

		[UserScopedSetting]
		public bool IncludeAnalysisVersionNumber
		{
			get
			{
				return this[AssemblyVerifier.GetString(7220)] == null || (bool) this[AssemblyVerifier.GetString(7264)];
			}
			set { this[AssemblyVerifier.GetString(7308)] = value; }
		}

		public static TextReportOptions Value
		{
			get
			{
				// The first check lets reads skip the lock once instance exists.
				if (instance == null)
				{
					Monitor.Enter(syncRoot);
					try
					{
						// The second check inside the lock stops two threads that both saw null
						// from each creating an instance.
						if (instance == null)
						{
							instance = new TextReportOptions();
						}
					}
					finally
					{
						Monitor.Exit(syncRoot);
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// C# runs this before the first use of any static member, so syncRoot exists before Value
		/// locks on it.
		/// </summary>
		static TextReportOptions()
		{
			syncRoot = new object();
		}
	}
}
