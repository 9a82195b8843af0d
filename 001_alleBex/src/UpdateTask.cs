/*
 * Defines document tasks that change parameter values on Revit elements. ParameterTask supplies
 * the shared parameter name, the row display text and a TaskName built from each subclass's format
 * text. Callers fill in the task's properties, then call Execute. Most subclasses then write
 * values inside a single named transaction on TaskDocument, and some refresh fabrication
 * properties afterwards. ElementParameterUpdate works on the current document instead.
 * ParameterCopyTask has no Execute and only derives its document from the copy data's source
 * element.
 */
using System.Linq;
using System.Collections.Generic;

using Talnelia.Autodesk.Revit;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.PropertiesPanel;

namespace alleBex
{
   internal abstract class ParameterTask : DocumentTask
   {
      string m_parameterName;
      string m_rowDisplayText;

      /// <summary>
      /// Used as a composite format string: {0} receives the update-parameters task text and {1}
      /// the parameter name.
      /// </summary>
      protected abstract string GridRowObjectText { get; }

      public override string TaskName => 
         string.Format(GridRowObjectText, MechanicalStrings.TaskName_UpdateParameters, ParameterName);

      public abstract void Execute();

      public string ParameterName
      {
         get => m_parameterName;
         set => m_parameterName = value;
      }

      public string RowDisplayText
      {
         get => m_rowDisplayText;
         set => m_rowDisplayText = value;
      }
   }

   internal sealed class ElementParameterUpdate : ParameterTask
   {
      string m_updateScope;
      ICollection<ElementId> m_ids;

      protected override string GridRowObjectText => UpdateScope;

      public string UpdateScope
      {
         get => m_updateScope;
         set => m_updateScope = value;
      }

      public ICollection<ElementId> ElementIds
      {
         get => m_ids;
         set => m_ids = value;
      }

      public override void Execute()
      {
         var doc = DocumentProvider.CurrentDocument;
         // allTypes is true only when the scope is exactly the all-types string.
         bool allTypes = m_updateScope == MechanicalStrings.PropertiesGridUpdateScope_AllTypes;
         // Only the Selection scope uses the ids assigned through ElementIds. Any other scope,
         // including all-types, takes the ids held in ElementIdCollectionSlot.
         ICollection<ElementId> ids = m_updateScope == MechanicalStrings.PropertiesGridUpdateScope_Selection
            ? m_ids
            : ElementIdCollectionSlot.CachedElementIds;

         FabricationExtensions.UpdateFabricationProperties(doc, allTypes, ids);
      }
   }

   internal class ElementParameterSetter : ParameterTask
   {
      IList<Element> m_elements;
      string m_parameterValue;

      protected override string GridRowObjectText => ElementIdListParameterValueEditor.UPDATING_PARAM_VALUE_TEXT;

      public IList<Element> Elements
      {
         get => m_elements;
         set => m_elements = value;
      }

      public string ParameterValue
      {
         get => m_parameterValue;
         set => m_parameterValue = value;
      }

      public override void Execute()
      {
         // All elements are set inside one transaction named from RowDisplayText, so the undo
         // history shows them as one step. The returned status is not examined.
         TransactionStatus status = RevitExtensions2.Transact(TaskDocument,
            string.Format(MechanicalStrings.TransactionName_UpdateParameter, RowDisplayText),
            delegate
            {
               // Every element gets the same string value, written to a type or instance parameter
               // named ParameterName.
               m_elements.ForEach((element) => RevitExtensions2.SetParameterValue(element, ParameterName, m_parameterValue, false, ParameterScope.TypeOrInstance));
            }
         );
      }
   }

   internal sealed class ConnectorParameterSetter : ElementParameterSetter
   {
      /// <summary>
      /// Selects which connector on each part is changed; it is resolved per part through
      /// GetConnectorById.
      /// </summary>
      int m_connectorIndex;

      public int ConnectorIndex
      {
         get => m_connectorIndex;
         set => m_connectorIndex = value;
      }

      protected override string GridRowObjectText => ElementIdListGeometricParameterValueEditor.UPDATING_PARAM_VALUE_TEXT;

      public override void Execute()
      {
         RevitExtensions2.Transact(TaskDocument,
            string.Format(MechanicalStrings.TransactionName_UpdateParameter, RowDisplayText),
            delegate
            {
               FabricationConfiguration config = FabricationConfiguration.GetFabricationConfiguration(TaskDocument);
               // ParameterValue must hold the connector id as integer text. int.Parse throws on
               // null or non-numeric text, inside the transaction delegate.
               int connectorId = int.Parse(ParameterValue);
               string connectorName = config.GetFabricationConnectorName(connectorId);

               // If setting the connector id on a part fails, an error dialog names the connector
               // and that part's parameter write is skipped. The loop then goes on to the next
               // part.
               void setValue(FabricationPart fabPart)
               {
                  try
                     { RevitExtensions2.GetConnectorById(fabPart, ConnectorIndex).GetFabricationConnectorInfo().SetFabricationConnectorId(connectorId); }
                  catch (System.Exception)
                     { Dialogs.ShowError(string.Format(MechanicalStrings.AppError_CouldNotFlipConnector, connectorName), StringHolder.Text); return; }

                  RevitExtensions2.SetParameterValue(fabPart, ParameterName, connectorName, false, ParameterScope.TypeOrInstance);
               }

               // Cast throws if any element in Elements is not a FabricationPart.
               Elements.Cast<FabricationPart>().ForEach(setValue);
               // Refreshes properties once for the whole element list, after every part has been
               // handled.
               FabricationExtensions.RefreshElementProperties(TaskDocument, Elements, FabricationExtensions.PropertiesRefreshType.AllProperties, null, IntActionHolder.Callback);
            }
         );
      }
   }

   internal sealed class DimensionValueTask : ParameterTask
   {
      readonly FabricationDimensionDefinition Dimension;

      public DimensionValueTask(FabricationDimensionDefinition dim) : base()
      {
         Dimension = dim;
      }

      FabricationPart m_part;

      internal FabricationPart Part
      {
         get => m_part;
         set => m_part = value;
      }

      string m_valueString;

      internal string ValueString
      {
         get => m_valueString;
         set => m_valueString = value;
      }

      /// <summary>
      /// Computed on every read, not stored: ValueString is parsed again each time, as a length of
      /// the kind mapped from the dimension's type.
      /// </summary>
      double m_lastValue => RevitExtensions2.ParseLength(ValueString, TaskDocument, RevitExtensions2.ToDimensionKind(Dimension.DimensionType));

      protected override string GridRowObjectText => PartDimensionParameterValuesGridPage.DIMENSIONAL_PARAM_VALUE_TEXT;

      public override void Execute()
      {
         TransactionStatus status = RevitExtensions2.Transact(TaskDocument,
            string.Format(MechanicalStrings.TransactionName_UpdateParameter, RowDisplayText),
            delegate
            {
               // The dimension is set on the part first, then the named parameter is given the
               // same parsed value.
               Part.SetDimensionValue(Dimension, m_lastValue);
               RevitExtensions2.SetParameterValue(Part, ParameterName, m_lastValue, false, ParameterScope.TypeOrInstance);

               Document doc = TaskDocument;
               // RefreshElementProperties takes a list, so the single part is wrapped in one.
               List<Element> list = new List<Element>();
               list.Add(Part);
               FabricationExtensions.RefreshElementProperties(doc, list, FabricationExtensions.PropertiesRefreshType.AllProperties, null, IntActionHolder.Callback);
            }
         );
      }
   }

   internal sealed class CarryOverParameterTask : ParameterTask
   {
      string[] library;
      string m_changeDescription;

      protected override string GridRowObjectText => CarryOverParameterValuesGridPage.CARRY_OVER_ROW_OBJECT_TEXT;

      public string[] CarryOverParameterNames
      {
         get => library;
         set => library = value;
      }

      public string ChangeDescription
      {
         get => m_changeDescription;
         set => m_changeDescription = value;
      }

      public override void Execute()
      {
         // The transaction name uses the same format as TaskName, but with ChangeDescription in
         // place of the parameter name.
         TransactionStatus status =
            RevitExtensions2.Transact(TaskDocument,
               string.Format(GridRowObjectText, MechanicalStrings.TaskName_UpdateParameters, ChangeDescription),
               CarryOverParameterValues);
      }

      void CarryOverParameterValues()
      {
         // Read-modify-write: the stored configuration is loaded, its parameter names are replaced
         // wholesale, and it is stored back in the same transaction.
         CarryOverValues values = RevitConfigurationExtensions.LoadConfiguration<CarryOverValues>(TaskDocument);
         values.ParameterNames = CarryOverParameterNames;
         RevitConfigurationExtensions.StoreInDocument(TaskDocument, values);

         // Reloads the fabrication properties data after the new configuration has been stored,
         // using the names held by StringEnumerableHolder.
         FabricationPropertiesCache propertiesCache = FabricationExtensions.LoadPropertiesData(TaskDocument, StringEnumerableHolder.Names);
      }
   }

   internal sealed class ParameterCopyTask : DocumentTask
   {
      readonly string m_taskName;
      ParameterCopier2 m_parameterCopyData;

      public ParameterCopyTask(string taskName)
      {
         m_taskName = taskName;
      }

      public override string TaskName => m_taskName;

      /// <summary>
      /// Returns null until ParameterCopyData is set and has a source element. Otherwise it returns
      /// the source element's document.
      /// </summary>
      public override Document TaskDocument
      {
         get
         {
            ParameterCopier2 copyData = ParameterCopyData;
            if (copyData == null)
               return null;

            Element element = copyData.SourceElement;
            if (element == null)
               return null;

            return element.Document;
         }
      }

      public ParameterCopier2 ParameterCopyData
      {
         get => m_parameterCopyData;
         set => m_parameterCopyData = value;
      }
   }
}
