/*
 * Declares a node that also supplies read-only name, display name, description and category text.
 */
namespace alleBex {
    internal interface IMetadataSource : INode {
        string Name {
            get;
        }
        string DisplayName {
            get;
        }
        string Description {
            get;
        }
        string Category {
            get;
        }
    }
}
