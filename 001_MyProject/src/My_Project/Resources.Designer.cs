using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DB.My.Resources
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	[StandardModule]
	[HideModuleName]
	internal sealed class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(DB.My.Resources.Resources.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("DB.Resources", typeof(Resources).Assembly);

					DB.My.Resources.Resources.resourceMan = resourceManager;
				}
				return DB.My.Resources.Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return DB.My.Resources.Resources.resourceCulture;
			}
			set
			{
				DB.My.Resources.Resources.resourceCulture = value;
			}
		}
	}
}
