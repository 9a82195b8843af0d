using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal static class UpdaterRegistry
	{
		/// <summary>
		/// Shared by every caller; only RegisterUpdater adds entries, and nothing here removes
		/// them.
		/// </summary>
		private static readonly List<ExecutionFailureUpdater> updaters;

		static UpdaterRegistry()
		{
			updaters = new List<ExecutionFailureUpdater>();
		}

		private static List<ExecutionFailureUpdater> UpdaterList
		{
			get { return updaters; }
		}

		public static ExecutionFailureUpdater[] RegisteredUpdaters
		{
			// ToArray returns a copy, so callers cannot change the registry through it.
			get { return UpdaterList.ToArray(); }
		}

		public static AddInId AddInId
		{
			get { return FocusTracker.GetAddInId(); }
		}

		internal static void RegisterUpdater(ExecutionFailureUpdater updater)
		{
			// An updater already listed (by Equals) is ignored, so its execution is requested and
			// it is enabled only once.
			if (!UpdaterList.Contains(updater))
			{
				UpdaterList.Add(updater);
				updater.RequestExecution(DocumentHolder.Instance);
				updater.EnableUpdater();
			}
		}

		public static void RunUpdaters()
		{
			// Works on a snapshot, so registrations made meanwhile don't change this run.
			ExecutionFailureUpdater[] registered = RegisteredUpdaters;
			IEnumerable<ExecutionFailureUpdater> results = SequenceIterators.WithEach(registered, updater => updater.CanExecute());
		}
	}
}
