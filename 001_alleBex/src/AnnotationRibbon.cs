/*
 * Builds a set of ribbon push buttons for placing annotation tags, each bound to a user tag
 * specification kept in a file under the user data folder. OnStartup stores this object as the
 * static Instance. CreateTagButtons creates the buttons, loads and normalizes the specifications,
 * writes them back, pads them, then calls RefreshButtonItems. RefreshButtonItems pairs the sorted
 * specifications with buttons by index and gives each one its text, image and click action. Static
 * lookups map supported categories, tag kinds and placement positions to Revit tag categories and
 * resource strings.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.Annotation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;

namespace alleBex
{
  internal sealed partial class AnnotationRibbon : IAppLifecycle
  {
    private const int TagButtonCount = 25;

    /// <summary>
    /// Maps each supported element category to the built-in category of its tag; no other category
    /// has an entry.
    /// </summary>
    private static readonly Dictionary<SupportedFamilyCategories, BuiltInCategory> supportedFamilyCategoriesLookup = new Dictionary<SupportedFamilyCategories, BuiltInCategory>
    {
      {
        SupportedFamilyCategories.Duct,
        BuiltInCategory.OST_DuctTags
      },
      {
        SupportedFamilyCategories.PipeSegment,
        BuiltInCategory.OST_PipeTags
      },
      {
        SupportedFamilyCategories.CableTray,
        BuiltInCategory.OST_CableTrayTags
      },
      {
        SupportedFamilyCategories.Conduit,
        BuiltInCategory.OST_ConduitTags
      },
      {
        SupportedFamilyCategories.DuctInsulation,
        BuiltInCategory.OST_DuctInsulationsTags
      }
    };
    /// <summary>
    /// Maps each supported tag kind to its resource string.
    /// </summary>
    private static readonly Dictionary<SupportedTags, string> supportedTagsLookup = new Dictionary<SupportedTags, string>
    {
      {
        SupportedTags.Agf_ADA,
        Properties.Resources.AGFADA
      },
      {
        SupportedTags.agf_CallOut,
        Properties.Resources.AgfCallOut
      },
      {
        SupportedTags.agf_coordination,
        Properties.Resources.Agf_Coordination
      },
      {
        SupportedTags.agf_Datafields,
        Properties.Resources.AgfDatafields
      },
      {
        SupportedTags.agf_Leaders,
        Properties.Resources.Agf_Leaders
      },
      {
        SupportedTags.agf_Mcs,
        Properties.Resources.AgfMcs
      },
      {
        SupportedTags.agf_NotesTxt,
        Properties.Resources.AgfNotesTxt
      },
      {
        SupportedTags.agf_Quantity,
        Properties.Resources.Agf_Quantity
      }
    };
    /// <summary>
    /// Maps each placement position to its resource string.
    /// </summary>
    private static readonly Dictionary<PlacementPositions, string> placementPositionsLookUp = new Dictionary<PlacementPositions, string>
    {
      {
        PlacementPositions.CenterDuct,
        Properties.Resources.AgfCenterDuctOutside
      },
      {
        PlacementPositions.CenterDuctInside,
        Properties.Resources.AgfCenterDuctInside
      },
      {
        PlacementPositions.LeftCorner,
        Properties.Resources.AGFLeftStart
      },
      {
        PlacementPositions.LeftFacingDown,
        Properties.Resources.AgfLeftFacingDown
      },
      {
        PlacementPositions.LeftFacingUp,
        Properties.Resources.AgfLeftFacingUp
      },
      {
        PlacementPositions.RighFacingUp,
        Properties.Resources.AgfRightFacingUp
      },
      {
        PlacementPositions.Right,
        Properties.Resources.AGFRight
      },
      {
        PlacementPositions.RightCorner,
        Properties.Resources.AGFRightStart
      }
    };

    /// <summary>
    /// Assigned only in OnStartup, so Instance stays null until Revit has started this lifecycle
    /// object.
    /// </summary>
    private static AnnotationRibbon instance;

    private UserAnnotationSpecification[] userTags;

    /// <summary>
    /// Each entry holds one created push button; its index is matched to the same index in the
    /// sorted UserTags.
    /// </summary>
    private ButtonEntry[] buttons;

    public AnnotationRibbon()
    {
    }

    internal static Dictionary<SupportedFamilyCategories, BuiltInCategory> SupportedFamilyCategoriesLookup
    {
      get
      {
        return supportedFamilyCategoriesLookup;
      }
    }

    internal static Dictionary<SupportedTags, string> SupportedTagsLookup
    {
      get
      {
        return supportedTagsLookup;
      }
    }

    internal static Dictionary<PlacementPositions, string> PlacementPositionsLookUp
    {
      get
      {
        return placementPositionsLookUp;
      }
    }

    /// <summary>
    /// Fits the text into the transaction-name format resource; a button click uses the result to
    /// name its transaction group.
    /// </summary>
    internal static string Localize(string text)
    {
      return string.Format(Properties.Resources.TransactionNameFormat, text);
    }

    /// <summary>
    /// CreateTagButtons loads the specifications from this path, and SaveUserTags writes them back
    /// to it.
    /// </summary>
    private static string AgfSmartTagsFile
    {
      get
      {
        return Path.Combine(Core.Revit.Framework.ApplicationBase.UserDataFolder, StringResource.ReadString(292022));
      }
    }

    public static AnnotationRibbon Instance
    {
      get
      {
        return instance;
      }

      private set
      {
        instance = value;
      }
    }

    public UserAnnotationSpecification[] UserTags
    {
      get
      {
        return userTags;
      }

      set
      {
        userTags = value;
      }
    }

    private ButtonEntry[] Buttons
    {
      get
      {
        return buttons;
      }

      set
      {
        buttons = value;
      }
    }

    /// <summary>
    /// Returns a resource-defined flag, without tagging, when the placer cannot tag the element or
    /// finds existing tags. Otherwise it tags using the precomputed placement result if one is
    /// given, and falls back to the view scale when the result is null.
    /// </summary>
    private static bool TryTagElement(
      Element element,
      AnnotationPlacer placer,
      AnnotationPlacer.PlacementResult result,
      View view)
    {
      if (!placer.CanTag(element) || placer.HasExistingTags())
        return ResourceData.ReadInt32(61756) != 0;
      if (result == null)
        return placer.TagElement(view.Scale);
      return placer.TagElement(result);
    }

    public void CreateTagButtons(RibbonButton ribbonButton)
    {
      // The container may be a split button or a pulldown button; a pulldown is configured before
      // any buttons are added.
      SplitButton splitButton = ribbonButton as SplitButton;
      PulldownButton pulldownButton = null;
      if (splitButton == null)
      {
        pulldownButton = ribbonButton as PulldownButton;
        if (pulldownButton != null)
          RibbonExtensions.ConfigurePulldownButton(pulldownButton, ResourceData.ReadInt32(61760) != 0);
      }
      // Both the array size and the loop bounds come from resource values. Each push button gets a
      // name and text ending in its index, e.g. index 4 gives the two resource prefixes followed
      // by "4".
      this.Buttons = new ButtonEntry[ResourceData.ReadInt32(61764)];
      int num = ResourceData.ReadInt32(61768);
      while (num < this.Buttons.Length)
      {
        PushButtonData pushButtonData = new TagCommand().CreateButton(null);
        pushButtonData.Name = StringResource.ReadString(292067) + num.ToString();
        pushButtonData.Text = StringResource.ReadString(291804) + num.ToString();
        // A split button is tried first and a pulldown second; if neither applies, the entry
        // stores a null button.
        PushButton pushButton = splitButton != null ? splitButton.AddPushButton(pushButtonData) : null;
        if (pushButton == null)
          pushButton = pulldownButton != null ? pulldownButton.AddPushButton(pushButtonData) : null;
        this.Buttons[num] = new ButtonEntry(pushButton, null);
        num += ResourceData.ReadInt32(61772);
      }
      // A null result from the load becomes an empty array, so the defaulting, saving and padding
      // below always have an array to work on.
      this.UserTags = LibraryDataFactory.Load<UserAnnotationSpecification[]>(AnnotationRibbon.AgfSmartTagsFile, ResourceData.ReadInt32(61776) != 0, ResourceData.ReadInt32(61780) != 0) ?? Array.Empty<UserAnnotationSpecification>();
      foreach (UserAnnotationSpecification specification in this.UserTags)
        specification.ApplyDefaults();
      // Saving here writes the loaded specifications with defaults applied, before placeholder
      // pages are appended. The placeholders are not written to the file by this method.
      this.SaveUserTags();
      // Appends placeholder pages until the count reaches a resource-defined minimum.
      // RefreshButtonItems reads sorted specifications by button index, so there must be at least
      // as many specifications as indices it reaches. Each placeholder's Order and "Page N" name
      // use the current length plus a resource offset.
      while (this.UserTags.Length < ResourceData.ReadInt32(61788))
      {
        int length = this.UserTags.Length + ResourceData.ReadInt32(61784);
        UserAnnotationSpecification specification = new UserAnnotationSpecification();
        specification.Order = length;
        specification.DisplayName = "Page " + length.ToString();
        this.UserTags = EnumerableExtensions.AppendItem(this.UserTags, specification).ToArray();
      }
      this.RefreshButtonItems();
    }

    public void RefreshButtonItems()
    {
      // Sorting by Order and then DisplayName fixes which specification each button index shows.
      UserAnnotationSpecification[] array = this.UserTags
        .OrderBy(specification => specification.Order)
        .ThenBy(specification => specification.DisplayName)
        .ToArray();
      int num = ResourceData.ReadInt32(61792);
      while (num < this.Buttons.Length)
      {
        ButtonEntry annotationButton = this.Buttons[num];
        RibbonButton ribbonButton = annotationButton.Button;
        UserAnnotationSpecification userTag = array[num];
        // Visibility comes from a resource flag chosen by whether the specification names an
        // annotation family; only specifications that name one get text, image and a click action.
        if (string.IsNullOrEmpty(userTag.AnnotationFamilyName))
        {
          ribbonButton.Visible = ResourceData.ReadInt32(61796) != 0;
        }
        else
        {
          ribbonButton.Visible = ResourceData.ReadInt32(61800) != 0;
          // An empty display name falls back to "Custom Tag" plus the index, e.g. "Custom Tag3" at
          // index 3.
          ribbonButton.ItemText = StringExtensions.DefaultIfEmpty(userTag.DisplayName, "Custom Tag" + num.ToString());
          BitmapFrame bitmapFrame;
          // The image is loaded from the specification's file with retries. If the file is missing
          // or every attempt fails, an embedded resource image is used instead.
          if (!File.Exists(userTag.ImagePathResolved) || !RetryHelper.TryExecute(() => BitmapFrame.Create(File.OpenRead(userTag.ImagePathResolved)), out bitmapFrame, null, null, ResourceData.ReadInt32(61804), ResourceData.ReadInt32(61808)))
            bitmapFrame = BitmapFrame.Create(ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(292094)));
          ribbonButton.Image = bitmapFrame;
          ribbonButton.LargeImage = bitmapFrame;
          // The closure captures this iteration's userTag, so each button places its own
          // specification. The document is read when the button is clicked, not when the buttons
          // are refreshed.
          annotationButton.ClickMethod = () =>
          {
            // Grouping the tag placement under one named transaction group keeps its changes
            // together. The group is committed only if PlaceTags returns without throwing.
            using (TransactionGroup transactionGroup = new TransactionGroup(DocumentProvider.Document, AnnotationRibbon.Localize(userTag.DisplayName)))
            {
              transactionGroup.Start();
              AnnotationRibbon.PlaceTags(DocumentProvider.UIDocument, (SupportedTags)ResourceData.ReadInt32(110516), userTag);
              transactionGroup.Commit();
            }
          };
        }
        num += ResourceData.ReadInt32(61812);
      }
    }

    /// <summary>
    /// Writes the whole current UserTags array, including any placeholders, to the same file that
    /// CreateTagButtons loads.
    /// </summary>
    public void SaveUserTags()
    {
      LibraryDataFactory.Save(this.UserTags, AnnotationRibbon.AgfSmartTagsFile);
    }

    /// <summary>
    /// Registers this object as the shared Instance; the result reported to Revit comes from a
    /// resource value.
    /// </summary>
    public bool OnStartup(UIControlledApplication application)
    {
      AnnotationRibbon.Instance = this;
      return ResourceData.ReadInt32(61816) != 0;
    }

    public void OnShutdown(UIControlledApplication application)
    {
    }
  }
}
