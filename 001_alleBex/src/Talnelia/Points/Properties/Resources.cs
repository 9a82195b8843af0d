using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Talnelia.Points.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal sealed class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

        [EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
                    Resources.resourceMan = alleBex.ResourceManagerFactory.Invoke(alleBex.StringResource.ReadString(296402), alleBex.InstanceHolder11219.Call(alleBex.TypeResolver.Invoke(alleBex.ResourcesTypeProvider.GetPointsResourcesTypeHandle())));
				}
				return Resources.resourceMan;
			}
		}

        internal static string FileExtensionNotSupportedError => alleBex.HolderMikeTwo.Call(alleBex.HolderDM.Invoke(), alleBex.StringResource.ReadString(296486), Resources.resourceCulture);

        internal static string SavePointExportFileTitle => alleBex.HolderMikeTwo.Call(alleBex.HolderDM.Invoke(), alleBex.StringResource.ReadString(296547), Resources.resourceCulture);

        internal static string SavePointFileFilter => alleBex.HolderMikeTwo.Call(alleBex.HolderDM.Invoke(), alleBex.StringResource.ReadString(296596), Resources.resourceCulture);

        internal static string BrimetoFormat => alleBex.HolderMikeTwo.Call(alleBex.HolderDM.Invoke(), alleBex.StringResource.ReadString(296635), Resources.resourceCulture);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
            get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static string CSVFormat => alleBex.HolderMikeTwo.Call(alleBex.HolderDM.Invoke(), alleBex.StringResource.ReadString(296467), Resources.resourceCulture);
	}
}
