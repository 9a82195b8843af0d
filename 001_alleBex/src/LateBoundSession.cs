using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    /// <summary>
    /// One late-bound spreadsheet application and the workbooks opened or created through it.
    /// Release closes the workbooks still held and quits the application.
    /// </summary>
    internal sealed class LateBoundSession
    {
        private object application;
        private readonly List<LateBoundItem> items = new List<LateBoundItem>();

        public LateBoundSession()
        {
            application = Interaction.CreateObject("Excel.Application");
        }

        public object ComObject => application;

        public bool IsNull => application == null;

        /// <summary>
        /// Whether the user sees and can work in the application.
        /// </summary>
        public bool Enabled
        {
            get => Conversions.ToBoolean(NewLateBinding.LateGet(application, null, "Visible", new object[0], null, null, null));
            set
            {
                NewLateBinding.LateSet(application, null, "Visible", new object[] { value }, null, null);
                NewLateBinding.LateSet(application, null, "Interactive", new object[] { value }, null, null);
            }
        }

        /// <summary>
        /// Adds a new workbook. Its sheets are cleared down to one placeholder, which goes when
        /// the first sheet is added.
        /// </summary>
        public LateBoundItem CreateItem()
        {
            object workbooks = NewLateBinding.LateGet(application, null, "Workbooks", new object[0], null, null, null);
            object workbook = NewLateBinding.LateGet(workbooks, null, "Add", new object[0], null, null, null);
            return Track(workbook, "");
        }

        /// <summary>
        /// Opens the workbook file, with the password when one is given, keeping its sheets.
        /// </summary>
        public LateBoundItem CreateItem(string fileName, string password)
        {
            object workbooks = NewLateBinding.LateGet(application, null, "Workbooks", new object[0], null, null, null);
            object workbook = string.IsNullOrEmpty(password)
                ? NewLateBinding.LateGet(workbooks, null, "Open", new object[] { fileName }, null, null, null)
                : NewLateBinding.LateGet(workbooks, null, "Open", new object[] { fileName, password }, new[] { "Filename", "Password" }, null, null);
            return Track(workbook, fileName);
        }

        private LateBoundItem Track(object workbook, string name)
        {
            LateBoundSession self = this;
            LateBoundItem item = new LateBoundItem(ref self, ref workbook, name);
            items.Add(item);
            return item;
        }

        /// <summary>
        /// Drops the workbooks that were released.
        /// </summary>
        public void RemoveDeadItems()
        {
            items.RemoveAll(item => item.IsNull);
        }

        /// <summary>
        /// Releases the workbooks still held, then quits the application.
        /// </summary>
        public void Release()
        {
            foreach (LateBoundItem item in items.ToArray())
            {
                if (!item.IsNull)
                {
                    item.Release();
                }
            }
            items.Clear();
            if (application != null)
            {
                NewLateBinding.LateCall(application, null, "Quit", new object[0], null, null, null, true);
                application = null;
            }
        }
    }
}
