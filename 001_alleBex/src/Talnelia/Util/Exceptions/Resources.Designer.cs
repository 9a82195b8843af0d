using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;

namespace Talnelia.Util.Exceptions
{
	[Serializable]
	internal sealed class UserCanceledException : Exception
	{
		public UserCanceledException() : base("使用者取消")
		{
		}

		public UserCanceledException(int cancelCode) : this()
		{
			this.CancelCode = cancelCode;
		}

		public int CancelCode { get; }
	}
}
namespace Talnelia.Util.Exceptions
{
	[Serializable]
	internal sealed class InvalidDataException : Exception
	{
		public InvalidDataException(string message) : base(string.Concat(new string[]
		{
			"錯誤的參數: ",
			"" + Environment.NewLine,
			message
		}))
		{
		}
	}
}
namespace Talnelia.Util.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	internal sealed class Resources
	{
		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				bool flag = Resources.resourceManager == null;
				if (flag)
				{
					Resources.resourceManager = new ResourceManager("Talnelia.Util.Properties.Resources", typeof(Resources).Assembly);
				}
				return Resources.resourceManager;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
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

		public static string AbandonChangesPromptText
		{
			get
			{
				return Resources.ResourceManager.GetString("AbandonChangesPromptText", Resources.resourceCulture);
			}
		}

		public static string AbandonChangesPromptTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("AbandonChangesPromptTitle", Resources.resourceCulture);
			}
		}

		public static string ConfirmPromptTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("ConfirmPromptTitle", Resources.resourceCulture);
			}
		}

		public static string ErrorPromptTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("ErrorPromptTitle", Resources.resourceCulture);
			}
		}

		public static string NoticePromptTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("NoticePromptTitle", Resources.resourceCulture);
			}
		}

		public static string WarningPromptTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("WarningPromptTitle", Resources.resourceCulture);
			}
		}

		public static string WindowsFilePathLimitationsText
		{
			get
			{
				return Resources.ResourceManager.GetString("WindowsFilePathLimitationsText", Resources.resourceCulture);
			}
		}

		public static string WouldYouLikeToContinue
		{
			get
			{
				return Resources.ResourceManager.GetString("WouldYouLikeToContinue", Resources.resourceCulture);
			}
		}

		private static ResourceManager resourceManager;

		private static CultureInfo resourceCulture;
	}
}
