/*
 * Opens the data profile configuration form, gathers the elements a data profile covers, keeps two
 * shared registries (field column name lists and implementing features) and builds ribbon push
 * buttons. GetProfileElements turns a profile into a selection filter and a scope, asking the user
 * when the scope is Prompt. It collects the matching elements and then runs optional expansion
 * steps on a single ElementGroupBuilder. The register and unregister methods all write into static
 * Setting tables that the internal lookup properties expose. SpecialParameterNameKeys holds the
 * fixed key strings for built-in element, environment, ancillary and project values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex.Core.Revit.Integration
{
    using RevitSelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

    public static
    partial
    class
    API
    {
        public
        static
        void
        OpenDataProfilesDialog
            ( this   Document   document )
        {
            // Profiles are loaded before the form is created, so the form opens with profile data
            // already in place.
            EnsureDataProfilesLoaded();

            System.Windows.Forms.DialogResult
            dialogResult
                = RevitConfigurationExtensions
                    .ShowConfigurationForm<DataProfilesConfigurationData>
                        ( document );
        }

        /// <summary>
        /// Matching uses plain string equality on ColumnName, so it is case-sensitive.
        /// SingleOrDefault throws InvalidOperationException when two fields share the name, and no
        /// match raises an exception carrying the requested field name.
        /// </summary>
        static
        DataProfileFieldDefinition
        FindFieldDefinition
        (   this   DataProfileDefinition   profile
        ,   string                         fieldName
        ) => profile.Fields.SingleOrDefault(field => field.ColumnName == fieldName) ?? throw new ArgumentNullException($"{fieldName}");

        public
        partial
        struct
        SpecialParameterNameKeys
        {
            /// <summary>
            /// Each key is a short coded string grouped by a two-letter prefix that lines up with
            /// the member name groups Element_, alleBex_, FabAncillary_ and Project_.
            /// </summary>
            public const string     Element_Id
                = "EL-1";

            public const string     Element_UniqueId
                = "EL-2";

            public const string     Element_X
                = "EL-3";

            public const string     Element_Y
                = "EL-4";

            public const string     Element_Z
                = "EL-5";

            public const string     Element_InLinkedModel
                = "EL-6";

            public const string     Element_LinkedModelSource
                = "EL-7";

            public const string     Element_IsNested
                = "EL-8";

            public const string     Element_Weight
                = "EL-9";

            public const string     alleBex_ProductVersion
                = "EV-1";

            public const string     alleBex_RevitVersion
                = "EV-2";

            public const string     alleBex_Timestamp
                = "EV-3";

            public const string     alleBex_WindowsUserName
                = "EV-4";

            public const string     alleBex_WorkstationName
                = "EV-5";

            /// <summary>
            /// The test compares against a prefix taken from ArcherBrimetoControlLibrary.Parameter,
            /// not against the FA- constants below. It is an instance call, so a null key throws.
            /// </summary>
            public
            static
            bool
            IsFabAncillaryKey
            (   string   key )
            =>
            key.StartsWith
            (
                ArcherBrimetoControlLibrary.Parameter.FabAncillaryParameterNamePrefix
            );

            public const string     FabAncillary_Depth
                = "FA-1";

            public const string     FabAncillary_Id
                = "FA-2";

            public const string     FabAncillary_Length
                = "FA-3";

            public const string     FabAncillary_ProductCode
                = "FA-4";

            public const string     FabAncillary_Quantity
                = "FA-5";

            public const string     FabAncillary_Type
                = "FA-6";

            public const string     FabAncillary_UsageType
                = "FA-7";

            public const string     FabAncillary_WidthDiameter
                = "FA-8";

            public const string     FabAncillary_Description
                = "FA-9";

            public const string     Project_Address
                = "PJ-1";

            public const string     Project_Author
                = "PJ-2";

            public const string     Project_BuildingName
                = "PJ-3";

            public const string     Project_ClientName
                = "PJ-4";

            public const string     Project_IssueDate
                = "PJ-5";

            public const string     Project_OrgName
                = "PJ-6";

            public const string     Project_OrgDescription
                = "PJ-7";

            public const string     Project_Name
                = "PJ-8";

            public const string     Project_Number
                = "PJ-9";

            public const string     Project_Status
                = "PJ-10";

            public const string     Project_FilePath
                = "PJ-11";

            public const string     Project_FileName
                = "PJ-12";
        };

        /// <summary>
        /// Returns null when the user cancels the scope prompt and otherwise returns the entries
        /// left after expansion. The out filter is assigned before any prompt, so callers receive
        /// it even when the result is null.
        /// </summary>
        internal
        static
        LinkedElementWrapper[]
        GetProfileElements
        (   this   DataProfileDefinition   profile
        ,          Document                document
        ,   out    RevitSelectionFilter    selectionFilter
        )
        {
            ElementGroupBuilder
            builder = new ElementGroupBuilder();

            // The local profile is replaced by the defaulted copy, so every expansion flag read
            // below comes from ApplyExpansionDefaults rather than from the caller's object.
            profile = profile.ApplyExpansionDefaults();

            selectionFilter
            = RevitSelectionFilter.From( profile.SelectionFilterData );

            SelectionScope
            scope = profile.SelectionScope;

            if ( scope == SelectionScope.Prompt )
            {
                Dictionary<SelectionScope, string>
                scopeLabels
                = Forms.DataProfilesConfiguration.SelectionScopeDisplayLookup;

                // Prompt is removed from the offered labels, so the dialog cannot hand back Prompt
                // and start another round of asking.
                scope
                = ControlExtensions.ShowChoiceDialog<SelectionScope>
                  (
                      scopeLabels.Where( entry => entry.Key != SelectionScope.Prompt )
                                 .ToDictionary( entry => entry.Key, entry => entry.Value )
                  ,   DocumentProvider.MainWindowHandle
                  ,   ApplicationBase.ProductIcon
                  ,   null
                  ,   Resources.Messages.SelectionScopeDialogTitle
                  ,   profile.Name
                  ,   SelectionScope.Project
                  ,   SelectionScope.Cancel
                  );

                if ( scope == SelectionScope.Cancel )
                {
                    // Cancel ends the method with null, not an empty array, and skips element
                    // collection entirely.
                    return null;
                }

                // The chosen scope is written back to the profile, so later reads of
                // profile.SelectionScope see the user's choice instead of Prompt.
                profile.SelectionScope = scope;
            }

            // View is the only scope that limits collection to the active view.
            bool      activeViewOnly = scope == SelectionScope.View;

            // Only Selection uses the live UI selection. Every other scope passes the
            // cached id collection.
            ICollection<ElementId>
            selectedElementIds
            = ( scope == SelectionScope.Selection )
                ? DocumentProvider.ActiveUIDocument.Selection.GetElementIds()
                : ElementIdCollectionSlot.CachedElementIds;

            // Initial collection runs through the profile's selection filter. The third flag comes
            // from stored resource data and counts as true when it is nonzero.
            builder.Entries
            = selectionFilter
              .Collect_Elements_WithVR
               (
                   document
               ,   activeViewOnly
               ,   selectedElementIds
               ,   ResourceData.ReadInt32( 11360 ) != 0
               ,   null
               ,   BuiltInCategoryEnumeratorHolder.BuiltInCategories
               );

            // Each builder setting comes straight from one ExpansionOption flag bit, tested
            // independently with HasFlag.
            builder.ExpandGroups
            = profile.ExpansionOption.HasFlag( ExpansionOption.ExpandGroups );

            builder.Elements = new();

            builder.FilterElements
            = profile.ExpansionOption.HasFlag( ExpansionOption.IgnoreFilter );

            // IsMet is handed over as a delegate, so the builder applies the same filter test that
            // drove the initial collection.
            builder.ElementFilter = selectionFilter.IsMet;

            // Nested expansion considers only FamilyInstance entries. ToArray fixes the set of
            // entries before AddParameterElements runs for each one.
            if ( profile.ExpansionOption.HasFlag( ExpansionOption.ExpandNested ) )
            {
                builder.Entries
                    .Where( entry => entry.LinkedElement is FamilyInstance )
                    .ToArray()
                    .ForEach( builder.AddParameterElements );

                // ProjectEntries runs after every expansion step, so the step that follows works
                // from builder.Entries as that call leaves it.
                builder.ProjectEntries();
            }

            // Group expansion comes after nested expansion and uses AddElementsByIds for each
            // Group entry.
            if ( profile.ExpansionOption.HasFlag( ExpansionOption.ExpandGroups ) )
            {
                builder.Entries
                    .Where( entry => entry.LinkedElement is Group )
                    .ToArray()
                    .ForEach( builder.AddElementsByIds );

                builder.ProjectEntries();
            }

            if ( profile.ExpansionOption.HasFlag( ExpansionOption.ExpandChildElements ) )
            {
                // The loop walks a snapshot of the entries. For each entry, its nested elements
                // are appended to builder.Elements before AddEntries runs, and the two stored
                // flags are nonzero tests like the one above.
                foreach ( LinkedElementWrapper entry in builder.Entries.ToArray() )
                {
                    builder.Elements
                        .AddRange
                         (
                             entry.LinkedElement
                                .GetNestedElements
                                 (
                                     ResourceData.ReadInt32( 11388 ) != 0
                                 ,   ResourceData.ReadInt32( 11392 ) != 0
                                 )
                         );

                    builder.AddEntries( entry );
                }

                builder.ProjectEntries();
            }

            return
            builder.Entries.ToArray();
        }

        public
        static
        void
        RegisterFieldColumnNamesSelectionList
        (           string   id
        ,           string   displayName
        ,   IEnumerable<string>   fieldColumnNames
        )
        {
            // A null or empty id or display name raises ArgumentException with a formatted
            // resource message, and nothing is stored.
            if ( string.IsNullOrEmpty( id ) )
            {
                throw
                new ArgumentException(String.Format(Resources.Messages.MSG08_Value_Not_Provided, nameof(id)));
            }

            if ( string.IsNullOrEmpty( displayName ) )
            {
                throw
                new ArgumentException(String.Format(Resources.Messages.MSG08_Value_Not_Provided, nameof(displayName)));
            }

            // Writing through the indexer lets a repeated id replace the earlier registration. A
            // null list is stored as an empty array, and ToArray copies the sequence so later
            // changes to the source do not alter the stored names.
            FieldColumnNamesLookup.Value[ id ]
            = (displayName, fieldColumnNames?.ToArray() ?? Array.Empty<string>());
        }

        public
        static
        void
        UnregisterFieldColumnNamesSelectionList
        (   string   id )
        {
            // A null or unknown id does nothing, so unregistering can safely be repeated.
            if (id is not null)
            {
                if   ( FieldColumnNamesLookup.Value.ContainsKey( id ) )
                {
                    FieldColumnNamesLookup.Value.Remove( id );
                } 
            }
        }

        /// <summary>
        /// Exposes the shared static table that the register and unregister methods above edit
        /// through its Value.
        /// </summary>
        internal
        static
        Setting<Dictionary<string, (string DisplayName, string[] FieldColumnNames)>>
        FieldColumnNamesLookup
        {
            get
            {
                return fieldColumnNameTable;
            }
        }

        public
        static
        void
        RegisterImplementingFeature
        (           string   id
        ,           string   name
        )
        {
            if ( string.IsNullOrEmpty( id ) )
            {
                throw
                new ArgumentException(String.Format(Resources.Messages.MSG08_Value_Not_Provided, nameof(id)));
            }

            if ( string.IsNullOrEmpty( name ) )
            {
                throw
                new ArgumentException(String.Format(Resources.Messages.MSG08_Value_Not_Provided, nameof(name)));
            }

            // Dictionary.Add throws ArgumentException on a duplicate id. Unlike the column name
            // lists, a feature cannot be re-registered until it has been unregistered.
            ImplementingFeaturesLookup.Value.Add( id, name );
        }

        public
        static
        void
        UnregisterImplementingFeature
        (   string   id )
        {
            if (id is not null)
            {
                if   ( ImplementingFeaturesLookup.Value.ContainsKey( id ) )
                {
                    ImplementingFeaturesLookup.Value.Remove( id );
                } 
            }
        }

        internal
        static
        Setting<Dictionary<string, string>>
        ImplementingFeaturesLookup
        {
            get
            {
                return implementingFeatureTable;
            }
        }

        public
        static
        RibbonPanel
        IntegrationRibbonPanel
        {
            get
            {
                return ribbonPanel;
            }
            // Other code can read the panel, while only this assembly can replace it.
            internal set
            {
                ribbonPanel = value;
            }
        }

        public
        static
        PushButtonData
        CreateButton
        (              string   buttonText
        ,              string   executingAssemblyPath
        ,              Type     publicType
        ,              Type     availabilityType
        ,   ImageSource         iconImage      = null
        ,              string   tooltipText    = null
        ,              string   helpLink       = null
        )
        {
            string[]
            nameParts
            = new string[ 4 ];

            // The id parts are the product area name, a fixed marker and the button text. Slot 0
            // is never assigned.
            nameParts[ 1 ]
                = DocumentProvider.ProductAreaName;
            nameParts[ 2 ]
                = "_ButtonId_";
            nameParts[ 3 ]
                = buttonText;

            // Whitespace is stripped from each part before the parts are joined with
            // CommonDefaults.Underscore, so button text that contains spaces still gives an id
            // with none.
            string
            buttonId
            =
            nameParts
             .Select( part => part.RemoveWhiteSpace() )
             .Merge( CommonDefaults.Underscore );

            // When no icon is given, the product icon is converted and used instead.
            ImageSource
            iconImageToUse =
            iconImage
            ??
            ApplicationBase.ProductIcon.ToImageSource();

            PushButtonData
            buttonDataCommand;

            buttonDataCommand
                = new
                  PushButtonData
                  (
                      buttonId,
                      buttonText,
                      executingAssemblyPath,
                      publicType.FullName
                  );

            // The large and small images share the same source.
            buttonDataCommand
                .LargeImage = iconImageToUse;

            buttonDataCommand
                .Image            = iconImageToUse;

            buttonDataCommand
                .ToolTip          = tooltipText;

            // Every button gets the shared holder image as its tooltip image, whatever tooltipText
            // is.
            buttonDataCommand
                .ToolTipImage     = ImageSourceHolder.Image;

            // Both publicType and availabilityType are dereferenced for FullName, so neither may
            // be null.
            buttonDataCommand
                .AvailabilityClassName = availabilityType.FullName;

            // A non-empty help link becomes URL contextual help. A null or empty link falls back
            // to the shared ContextualHelpHolder.Help.
            buttonDataCommand
                .SetContextualHelp
                 ( !string.IsNullOrEmpty( helpLink )
                       ? new
                         ContextualHelp
                          (   ContextualHelpType.Url
                          ,   helpLink
                          )
                       : ContextualHelpHolder.Help
                 );

            return
            buttonDataCommand;
        }
    }
}
