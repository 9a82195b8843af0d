using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ParameterUpdaterApp
    {
        /// <summary>
        /// An element can be written unless another user owns it in a workshared model.
        /// </summary>
        private static bool IsModifiableElement(Element element)
        {
            Document document = element.Document;
            return !document.IsWorkshared || WorksharingUtils.GetCheckoutStatus(document, element.Id) != CheckoutStatus.OwnedByOtherUser;
        }
    }
}
