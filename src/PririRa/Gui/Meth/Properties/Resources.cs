using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace PririRa.Gui.Meth.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceMan = new ResourceManager("PyroMark.Gui.Meth.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceMan;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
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

		internal static Bitmap Blå_pilen
		{
			get
			{
				object obj = ResourceManager.GetObject("Blå_pilen", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap btAnalyzeAll_Image
		{
			get
			{
				object obj = ResourceManager.GetObject("btAnalyzeAll_Image", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap btAnalyzeSelected_Image
		{
			get
			{
				object obj = ResourceManager.GetObject("btAnalyzeSelected_Image", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static string NoAnalysisResultsAvailable
		{
			get
			{
				return ResourceManager.GetString("NoAnalysisResultsAvailable", resourceCulture);
			}
		}

		internal Resources()
		{
		}
	}
}
