using alleBex.Mechanical.Revit.Annotation;

namespace alleBex.Core.Revit.Communication
{
    /// <summary>
    /// The questions one part of the add-in asks another about the settings it is given.
    /// </summary>
    internal static class Messenger
    {
        /// <summary>
        /// Asks what an annotation specification can be used for.
        /// </summary>
        internal sealed class AnnotationConfigurationRequestMessage
        {
            private readonly AnnotationSpecificationData specification;

            private AnnotationConfigurationRequestMessage(AnnotationSpecificationData specification)
            {
                this.specification = specification;
            }

            internal static AnnotationConfigurationRequestMessage Create(AnnotationSpecificationData specification)
            {
                return new AnnotationConfigurationRequestMessage(specification);
            }

            /// <summary>
            /// Whether the specification names a discipline: a category its tags are made for.
            /// </summary>
            internal bool Discipline()
            {
                SupportedFamilyCategories category = specification.Category;
                return category != SupportedFamilyCategories.None && category != SupportedFamilyCategories.Other;
            }

            /// <summary>
            /// Whether tags of the specification's category can show a leader, that is, the
            /// category has a tag category of its own.
            /// </summary>
            internal bool SupportsLeaderDisplaySetting()
            {
                return TagCategoryMap.Instance.TryGetElementCategory(specification.RevitCategory, out _);
            }
        }
    }
}
