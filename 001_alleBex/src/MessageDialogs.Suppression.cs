using System.Linq;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal sealed partial class MessageDialogs
    {
        /// <summary>
        /// Finds the stored entry of the message by its feature and title, adding a new entry when
        /// the user has not seen it yet. Returns false when the user has suppressed the message.
        /// </summary>
        private static bool TryGetDialogMessage(string feature, string message, string title, out SuppressibleDialogMessage dialog)
        {
            SuppressedDialogsRememberedData suppression = GlobalUserSettingsDataBase.Get()?.DialogSuppression;
            dialog = suppression?.Messages.FirstOrDefault(entry => entry.Feature == feature && entry.Title == title);
            if (dialog == null)
            {
                dialog = new SuppressibleDialogMessage
                {
                    Feature = feature,
                    Title = title,
                    Message = message,
                };
                if (suppression != null)
                {
                    suppression.Messages = suppression.Messages.Concat(new[] { dialog }).ToArray();
                }
            }
            return !dialog.IsSuppressed;
        }
    }
}
