using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The mark a group of editors shows at its top right while it still needs input: none of its
    /// check boxes is ticked and all of its text boxes are empty.
    /// </summary>
    internal sealed class EditorsValidationNotificationLabel : LabelControl
    {
        public EditorsValidationNotificationLabel()
        {
            Name = nameof(EditorsValidationNotificationLabel);
            Text = "Required";
            AutoSize = true;
            Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Visible = false;
        }

        /// <summary>
        /// Whether the group's editors still need input: no check box ticked and no text typed.
        /// A group without editors needs none.
        /// </summary>
        internal static bool NeedsInput(Control group)
        {
            CheckEdit[] checks = group.Controls.OfType<CheckEdit>().ToArray();
            TextEdit[] texts = group.Controls.OfType<TextEdit>().ToArray();
            if (checks.Length == 0 && texts.Length == 0)
            {
                return false;
            }

            return !checks.Any(check => check.Checked) && texts.All(text => string.IsNullOrEmpty(text.Text));
        }
    }

    internal static class NecessityStyleExtensions
    {
        /// <summary>
        /// Puts the label at the group's top right and, for a mandatory group, shows it whenever
        /// the group's editors still need input (checked again on every change of a check box or
        /// text box in the group). A group that is not mandatory never shows it.
        /// </summary>
        public static void AddNecessityStyleChangeBehavior(this GroupControl group, EditorsValidationNotificationLabel label, bool ShowAsMandatory)
        {
            group.Controls.Add(label);
            label.Location = new System.Drawing.Point(Math.Max(0, group.Width - label.Width - 8), 2);
            label.BringToFront();

            void Update(object sender, EventArgs e) => label.Visible = ShowAsMandatory && EditorsValidationNotificationLabel.NeedsInput(group);

            foreach (CheckEdit check in group.Controls.OfType<CheckEdit>())
            {
                check.CheckedChanged += Update;
            }

            foreach (TextEdit text in group.Controls.OfType<TextEdit>())
            {
                text.TextChanged += Update;
            }

            Update(group, EventArgs.Empty);
        }
    }
}
