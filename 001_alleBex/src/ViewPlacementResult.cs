/*
 * Holds the outcome of a view placement step: a Revit document, the user's view, a working 3D
 * view, an unfiltered-view flag, the prompt response and a success flag, all fixed at
 * construction, plus one mutable loaded flag. ResolvePlacementView and ConfirmPlacement each reach
 * LoadPlacementView through an || operator, so loading runs only when the left side is false.
 * Every boolean that is returned or passed here is read from ResourceData as an integer, with
 * nonzero meaning true. Each method logs before deciding and again on each exit path.
 */
using System;


namespace alleBex
{
    internal sealed partial class ViewPlacementResult : IDisposable
    {
        /// <summary>
        /// Builds the shared None result once, with every reference left null, so callers get a
        /// placeholder result rather than null.
        /// </summary>
        static ViewPlacementResult() => none = new ViewPlacementResult(null, null, null, ResourceData.ReadInt32(49668) != 0, null, ResourceData.ReadInt32(49672) != 0);

        private static readonly ViewPlacementResult none;

        // Document
        private readonly Autodesk.Revit.DB.Document document;

        // View
        private readonly Autodesk.Revit.DB.View userView;

        // View3D
        private readonly Autodesk.Revit.DB.View3D view;

        private readonly bool isUnfilteredView;

        // Prompt Response
        private readonly string userPromptResponse;

        // Return
        private readonly bool success;

        // Loaded a Placement View Completed
        private bool hasLoadedPlacementView;

        public ViewPlacementResult(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.View userView, Autodesk.Revit.DB.View3D view, bool isUnfilteredView, string userPromptResponse, bool success)
        {
            this.document = document;
            this.userView = userView;
            this.view = view;
            this.isUnfilteredView = isUnfilteredView;
            this.userPromptResponse = userPromptResponse;
            this.success = success;
        }

        /// <summary>
        /// Returns the same instance on every call.
        /// </summary>
        public static ViewPlacementResult None => none;

        // Document
        public Autodesk.Revit.DB.Document Document => document;

        // View
        public Autodesk.Revit.DB.View UserView => userView;

        // Working View3D
        public Autodesk.Revit.DB.View3D View => view;

        public bool IsUnfilteredView => isUnfilteredView;

        public string UserPromptResponse => userPromptResponse;

        // Return
        public bool Success => success;

        /// <summary>
        /// The only state that can change after construction, and it can be written only from
        /// inside the assembly.
        /// </summary>
        internal bool HasLoadedPlacementView { get => hasLoadedPlacementView; set => hasLoadedPlacementView = value; }

        /// <summary>
        /// Returns a view only when three things hold: the InstanceHolder1308 value is valid,
        /// BatchValidator passes, and either SingletonHolder130 is already true or loading that
        /// value succeeds. Every other path logs and returns null.
        /// </summary>
        public Autodesk.Revit.DB.View3D ResolvePlacementView()
        {
            StaticHolder91.Invoke().LogInfo(MessageFormatter.Invoke(StringResource.ReadString(224486), RevitExtensions2.IsValid(InstanceHolder1308.Invoke(this)), SingletonHolder130.Invoke(this)));
            if (RevitExtensions2.IsValid(InstanceHolder1308.Invoke(this)))
            {
                if (BatchValidator.Invoke(this))
                {
                    if (SingletonHolder130.Invoke(this) || LoadPlacementView(InstanceHolder1308.Invoke(this)))
                    {
                        // SingletonHolder130 is checked again after any load, so which message is
                        // logged depends on its value at this point.
                        if (!SingletonHolder130.Invoke(this))
                        {
                            Holder0770.Call(StaticHolder1164.Call(Holder3F92.Invoke()));
                            StaticHolder91.Invoke().LogInfo(StringResource.ReadString(224597));
                        }
                        else StaticHolder91.Invoke().LogInfo(StringResource.ReadString(224612));
                        // StaticHolder594 is called on the success path, before the view is
                        // returned.
                        StaticHolder594.Invoke(this, ResourceData.ReadInt32(49648) != 0);
                        return InstanceHolder1308.Invoke(this);
                    }
                }
            }
            StaticHolder91.Invoke().LogInfo(StringResource.ReadString(224643));
            return null;
        }

        public bool ConfirmPlacement()
        {
            StaticHolder91.Invoke().LogInfo(Lahar.Invoke(StringResource.ReadString(224810), SingletonHolder130.Invoke(this)));
            // Unlike ResolvePlacementView, loading runs here only when SingletonHolder130 is true.
            // When it is false, the first branch is taken without loading.
            if (!SingletonHolder130.Invoke(this) || LoadPlacementView(Holder473.Invoke(this)))
            {
                StaticHolder91.Invoke().LogInfo(StringResource.ReadString(224903));
                return ResourceData.ReadInt32(49652) != 0;
            }
            else
            {
                StaticHolder91.Invoke().LogInfo(StringResource.ReadString(224922));
                return ResourceData.ReadInt32(49656) != 0;
            }
        }

        private bool LoadPlacementView(Autodesk.Revit.DB.View placementView)
        {
            StaticHolder91.Invoke().LogInfo(MessageFormatter.Invoke(StringResource.ReadString(224959), SingletonHolder1314.Call(placementView), SingletonHolder046.Call(placementView)));
            // When the Zephyr check is true, the method returns early and leaves the
            // ActiveDocument setting unchanged.
            if (Zephyr.Call(Holder0546.Invoke(this)))
            {
                StaticHolder91.Invoke().LogInfo(StringResource.ReadString(225042));
                return ResourceData.ReadInt32(49660) != 0;
            }
            // The given view is stored under the ActiveDocument key before Holder514 runs.
            SlotHolder0792.Call(ColorizerSettingsKey.ActiveDocument, placementView);
            Holder514.Invoke();
            StaticHolder91.Invoke().LogInfo(StringResource.ReadString(225165));
            return ResourceData.ReadInt32(49664) != 0;
        }
    }
}
