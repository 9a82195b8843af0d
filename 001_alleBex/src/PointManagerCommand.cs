/*
 * Defines a Revit external command that builds the point manager form with a search scope chosen
 * by whether an ElementId sequence reached from commandData has any items. It then sets up and
 * shows the form and always passes it to InstanceHolder0177 in a finally block. Static, settable
 * members hold a help link and a provider function for computed points that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Points.Forms;

namespace alleBex
{
	/// <summary>
	/// In manual transaction mode Revit opens no transaction for the command, so any model change
	/// must start its own.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed class PointManagerCommand : ExternalCommandBase
	{
		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Picks one of two ResourceData values as the scope. The first applies when the
			// chained calls on commandData yield at least one ElementId, and the second applies
			// when they yield none.
			PointManager pointManager = SlotHolder115.Invoke(
				(LayoutPointHelper.SearchScope)
					(SelectionHolder.Call(DefaultHolder46.Call(StaticHolder1164.Call(SingletonHolder114.Call(commandData)))).Any<ElementId>() ? ResourceData.ReadInt32(16968) : ResourceData.ReadInt32(16964))
			);
			Result result;
			try
			{
				StaticHolder502.Call(pointManager, CommandName);
				ControlExtensions.InitializeForm(pointManager, this, ResourceData.ReadInt32(16972) != 0);
				SingletonHolder0667.Call(pointManager, ColorizerSettingsKey.Owner);
				// result is set only if every setup call returns. An exception skips this line and
				// propagates after the finally block runs.
				result = (Result)ResourceData.ReadInt32(16976);
			}
			finally
			{
				// Runs whether or not setup threw.
				if (pointManager != null)
				{
					InstanceHolder0177.Call(pointManager);
				}
			}
			return result;
		}

		protected override string ButtonText
		{
			get
			{
				return Holder1273.Invoke();
			}
		}

		public override Stream IconResource
		{
			get
			{
				return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), "Acaweb-Ribbon-pointerca-1.png");
			}
		}

		/// <summary>
		/// This link is static, so all instances share it, and it is separate from HelpUrl, which
		/// reads ServiceHolder232.
		/// </summary>
		internal static string HelpLinkUrl
		{
			get
			{
				return PointManagerCommand.helpLinkUrl;
			}
			set
			{
				PointManagerCommand.helpLinkUrl = value;
			}
		}

		protected override Result FailureResult
		{
			get
			{
				return (Result)ResourceData.ReadInt32(16960);
			}
		}

		/// <summary>
		/// One provider, mapping a Document, a Transform and a search scope to point data, is
		/// shared by all instances and stays null until it is assigned.
		/// </summary>
		internal static Func<Document, Transform, LayoutPointHelper.SearchScope, IEnumerable<PointManagerData>> GetComputedPoints
		{
			get
			{
				return PointManagerCommand.computedPointsProvider;
			}
			set
			{
				PointManagerCommand.computedPointsProvider = value;
			}
		}

		protected override string DisplayName
		{
			get
			{
				return Lahar.Invoke(Pass.Invoke(), CommandName);
			}
		}

		public override string HelpUrl
		{
			get
			{
				return ServiceHolder232.Invoke();
			}
		}

		private static string helpLinkUrl;

		private static Func<Document, Transform, LayoutPointHelper.SearchScope, IEnumerable<PointManagerData>> computedPointsProvider;
	}
}
