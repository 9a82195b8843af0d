/*
 * Collects small sealed holder classes, one delegate type and one enum. Where a holder has
 * methods, each is a static one-liner that forwards straight to a single property read, property
 * set, operator, constructor or library call on its arguments. Several holders repeat one body
 * under different names such as Invoke, Call and Get, so the name a caller picks never changes the
 * result. No holder keeps state between calls, and the Instance and Empty fields have neither an
 * initializer nor a static constructor, so they read as null. The enumerator holders work as a
 * pair: get the enumerator first, then call MoveNext before each Current read.
 */
namespace alleBex
{
    internal sealed class SingletonHolder0739
    {
        protected internal static readonly SingletonHolder0739 Empty;

        internal static readonly SingletonHolder0739 Instance;

        /// <summary>
        /// Reads ProjectCoordinate from the match and returns it unchanged. Nothing is cached, so
        /// each call reads the property again and sees its value at that moment.
        /// </summary>
        internal static Autodesk.Revit.DB.XYZ Invoke(alleBex.ConnectorMatch match) => match.ProjectCoordinate;

        /// <summary>
        /// Same body as Invoke; Get below is the same as well.
        /// </summary>
        internal static Autodesk.Revit.DB.XYZ Call(alleBex.ConnectorMatch match) => match.ProjectCoordinate;

        internal static Autodesk.Revit.DB.XYZ Get(alleBex.ConnectorMatch match) => match.ProjectCoordinate;

        /// <summary>
        /// Like the three methods above, this returns ProjectCoordinate itself. Nothing here
        /// derives a separate direction or unit vector from that point.
        /// </summary>
        internal static Autodesk.Revit.DB.XYZ GetDirection(alleBex.ConnectorMatch match) => match.ProjectCoordinate;
    }

    internal sealed class SingletonHolder0749
    {
        protected internal static readonly SingletonHolder0749 Empty;

        internal static readonly SingletonHolder0749 Instance;

        /// <summary>
        /// Hands the point to Revit's Curve.Project and returns its IntersectionResult as is. That
        /// result carries the point on the curve nearest to the given point, together with its
        /// curve parameter and its distance. No tolerance is applied here and the curve is not
        /// extended.
        /// </summary>
        internal static Autodesk.Revit.DB.IntersectionResult Invoke(Autodesk.Revit.DB.Curve curve, Autodesk.Revit.DB.XYZ point) => curve.Project(point);

        internal static Autodesk.Revit.DB.IntersectionResult Call(Autodesk.Revit.DB.Curve curve, Autodesk.Revit.DB.XYZ point) => curve.Project(point);

        /// <summary>
        /// Despite its name, Evaluate does not evaluate the curve at a parameter. It projects the
        /// point, exactly as Invoke, Call and Project do.
        /// </summary>
        internal static Autodesk.Revit.DB.IntersectionResult Evaluate(Autodesk.Revit.DB.Curve curve, Autodesk.Revit.DB.XYZ point) => curve.Project(point);

        internal static Autodesk.Revit.DB.IntersectionResult Project(Autodesk.Revit.DB.Curve curve, Autodesk.Revit.DB.XYZ point) => curve.Project(point);
    }

    internal sealed class SingletonHolder0759
    {
        internal static readonly SingletonHolder0759 Instance;
    }

    internal sealed class SingletonHolder0769
    {
        protected internal static readonly SingletonHolder0769 Empty;
    }

    internal sealed class SingletonHolder0779
    {
        protected internal static readonly SingletonHolder0779 Empty;
    }

    internal sealed class SingletonHolder0789
    {
        protected internal static readonly SingletonHolder0789 Empty;
    }

    internal sealed class SingletonHolder0799
    {
        protected internal static readonly SingletonHolder0799 Empty;
    }

    internal sealed class SingletonHolder0809
    {
        internal static readonly SingletonHolder0809 Instance;
    }

    internal sealed class SingletonHolder0819
    {
        protected internal static readonly SingletonHolder0819 Empty;
    }

    internal sealed class SingletonHolder0829
    {
        protected internal static readonly SingletonHolder0829 Empty;

        /// <summary>
        /// The hash comes entirely from the comparer passed in, so two callers agree on a string's
        /// hash only if they use the same comparer. A comparer that treats "Pipe" and "PIPE" as
        /// equal must also give both the same hash code.
        /// </summary>
        internal static int Invoke(System.Collections.Generic.EqualityComparer<string> comparer, string value) => comparer.GetHashCode(value);
    }

    internal sealed class SingletonHolder0839

    {
        internal static readonly SingletonHolder0839 Instance;

        /// <summary>
        /// Reads the static ConnectTolerance member anew on each call. The holder caches nothing,
        /// so a later change to the command's setting is seen by the next call.
        /// </summary>
        internal static alleBex.Setting<double> Get() => alleBex.FabricationConnectCommand.ConnectTolerance;

        /// <summary>
        /// Returns the application-wide UserSettingsData from Application. As with Get, no value is
        /// held here between calls.
        /// </summary>
        internal static alleBex.Mechanical.Revit.GlobalUserSettingsData Call() => alleBex.Mechanical.Revit.Application.UserSettingsData;
    }

    internal sealed class SingletonHolder0849
    {
        protected internal static readonly SingletonHolder0849 Empty;
    }

    internal sealed class SingletonHolder0859
    {
        protected internal static readonly SingletonHolder0859 Empty;
    }

    internal sealed class SingletonHolder0869
    {
        protected internal static readonly SingletonHolder0869 Empty;
    }

    internal sealed class SingletonHolder0879
    {
        protected internal static readonly SingletonHolder0879 Empty;
    }

    internal sealed class SingletonHolder0889
    {
        internal static readonly SingletonHolder0889 Instance;
    }

    internal sealed class SingletonHolder0899
    {
        internal static readonly SingletonHolder0899 Instance;

        protected internal static readonly SingletonHolder0899 Empty;

        /// <summary>
        /// Returns the Intersection point stored on the given ElementIntersection. No geometry is
        /// computed here.
        /// </summary>
        internal static Autodesk.Revit.DB.XYZ Invoke(alleBex.ElementIntersection intersection) => intersection.Intersection;
    }

    internal sealed class SingletonHolder0909
    {
        protected internal static readonly SingletonHolder0909 Empty;

        internal static readonly SingletonHolder0909 Instance;

        /// <summary>
        /// Hands back the rule's ParameterName unchanged, so a rule whose name is null yields null.
        /// </summary>
        internal static string Invoke(alleBex.Core.Revit.ParameterSync.ParameterSyncDataRule rule) => rule.ParameterName;
    }

    internal sealed class SingletonHolder0919
    {
        internal static readonly SingletonHolder0919 Instance;
    }

    internal sealed class SingletonHolder0929
    {
        protected internal static readonly SingletonHolder0929 Empty;
    }

    internal sealed class SingletonHolder0939
    {
        protected internal static readonly SingletonHolder0939 Empty;
    }

    internal sealed class SingletonHolder0949
    {
        internal static readonly SingletonHolder0949 Instance;
    }

    internal sealed class SingletonHolder0959
    {
        internal static readonly SingletonHolder0959 Instance;

        /// <summary>
        /// Returns the Setting that wraps a function taking a Document and a string and returning a
        /// string. The wrapped function is not called here; any work it does waits until the caller
        /// invokes the delegate.
        /// </summary>
        internal static Setting<System.Func<Autodesk.Revit.DB.Document, string, string>> Invoke() => alleBex.Core.Revit.Integration.API.ResolveFabAncillaryDescription;
    }

    internal sealed class SingletonHolder0969
    {
        internal static readonly SingletonHolder0969 Instance;
    }

    internal sealed class SingletonHolder0979
    {
        internal static readonly SingletonHolder0979 Instance;
    }

    internal sealed class SingletonHolder0989
    {
        internal static readonly SingletonHolder0989 Instance;
    }

    internal sealed class SingletonHolder0999
    {
        protected internal static readonly SingletonHolder0999 Empty;

        /// <summary>
        /// Returns the segment's EndFace as a PlanarFace. Which face counts as the end is decided
        /// inside LineSegment, not here.
        /// </summary>
        internal static Autodesk.Revit.DB.PlanarFace Invoke(LineSegment segment) => segment.EndFace;
    }

    internal sealed class SingletonHolder10011
    {
        internal static readonly SingletonHolder10011 Instance;

        /// <summary>
        /// Taking the nullable by ref passes the caller's variable itself rather than a copy.
        /// HasValue only reads it, so that variable is left as it was. For int? x = null the method
        /// returns false; after x = 5 it returns true.
        /// </summary>
        internal static bool Invoke<T>(ref T? value) where T : struct => value.HasValue;
    }

    internal sealed class SingletonHolder10111
    {
        protected internal static readonly SingletonHolder10111 Empty;

        /// <summary>
        /// Asks Revit whether the element may be hidden in the given view and returns that answer.
        /// The call itself hides nothing.
        /// </summary>
        internal static bool Call(Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.View view) => element.CanBeHidden(view);
    }
    internal sealed class SingletonHolder10211
    {
        internal static readonly SingletonHolder10211 Instance;
    }

    internal sealed class SingletonHolder10311
    {
        protected internal static readonly SingletonHolder10311 Empty;
    }

    internal sealed class SingletonHolder10411
    {
        protected internal static readonly SingletonHolder10411 Empty;
    }

    internal sealed class SingletonHolder10511
    {
        internal static readonly SingletonHolder10511 Instance;
    }

    internal sealed class SingletonHolder10610
    {
        internal static readonly SingletonHolder10610 Instance;
    }

    internal sealed class SingletonHolder10711
    {
        internal static readonly SingletonHolder10711 Instance;

        /// <summary>
        /// Reads the LocationConfigurationButtonText resource on every call. The text therefore
        /// follows the resource culture in effect at the time of the call.
        /// </summary>
        internal static string Get() => Properties.Resources.LocationConfigurationButtonText;
    }

    internal sealed class SingletonHolder10811
    {
        internal static readonly SingletonHolder10811 Instance;
    }

    internal sealed class SingletonHolder10911
    {
        internal static readonly SingletonHolder10911 Instance;

        protected internal static readonly SingletonHolder10911 Empty;
    }

    /// <summary>
    /// Maps any object to a sequence of key/value pairs, with both key and value typed as object.
    /// The delegate fixes only this shape; what counts as an entry depends on the method bound to
    /// it.
    /// </summary>
    internal delegate System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<
        object, object>> ObjectEntryEnumerator(object o);
    internal sealed class SingletonHolder11011
    {
        internal static readonly SingletonHolder11011 Instance;
    }
    internal sealed class SingletonHolder11111
    {
        internal static readonly SingletonHolder11111 Instance;
    }
    /// <summary>
    /// Member values follow declaration order from zero: DocumentClosed is 0, DocumentOpened is 4,
    /// DocumentSynchronizedWithCentral is 12 and FamilyLoadingIntoDocument is 15. Inserting or reordering names
    /// renumbers every later member, so any stored or compared integer value would then map to a
    /// different state. Add new members at the end.
    /// </summary>
    internal enum DocumentLifecycleState
    {
       /// <summary>
       /// Since DocumentClosed is 0, a field or array slot of this type that is never assigned
       /// reads as DocumentClosed. Most stages come as a pair, an in-progress form (Opening,
       /// Saving) and a finished form (Opened, Saved). SavedAs and SavingAs are kept apart from
       /// Saved and Saving. The names are those of the host events that raise them.
       /// </summary>
       DocumentClosed, DocumentClosing, DocumentCreated, DocumentCreating, DocumentOpened, DocumentOpening, DocumentPrinted, DocumentPrinting, DocumentSaved, DocumentSavedAs, DocumentSaving, DocumentSavingAs, DocumentSynchronizedWithCentral, DocumentSynchronizingWithCentral, FamilyLoadedIntoDocument, FamilyLoadingIntoDocument
    }

    internal sealed class SingletonHolder11211
    {
        internal static readonly SingletonHolder11211 Instance;
    }

    internal sealed class SingletonHolder11311
    {
        protected internal static readonly SingletonHolder11311 Empty;
    }

    internal sealed class SingletonHolder11411
    {
        protected internal static readonly SingletonHolder11411 Empty;
    }
    internal sealed class SingletonHolder11511
    {
        internal static readonly SingletonHolder11511 Instance;
    }

    internal sealed class SingletonHolder11611
    {
        protected internal static readonly SingletonHolder11611 Empty;
    }

    internal sealed class SingletonHolder11711
    {
        internal static readonly SingletonHolder11711 Instance;

        /// <summary>
        /// Value has no backing field, so each read fetches ColorizerSettingsKey.ProductName again.
        /// </summary>
        internal static string Value => alleBex.ColorizerSettingsKey.ProductName;
    }

    internal sealed class SingletonHolder11811
    {
        protected internal static readonly SingletonHolder11811 Empty;

        /// <summary>
        /// Returns the view's Origin point as Revit reports it.
        /// </summary>
        internal static Autodesk.Revit.DB.XYZ Invoke(Autodesk.Revit.DB.View view) => view.Origin;
    }

    internal sealed class SingletonHolder11911
    {
        internal static readonly SingletonHolder11911 Instance;
    }

    internal sealed class SingletonHolder12011
    {
        protected internal static readonly SingletonHolder12011 Empty;
    }

    internal sealed class SingletonHolder12111
    {
        internal static readonly SingletonHolder12111 Instance;

        /// <summary>
        /// Builds a new CommandCache on each call, so two callers never share a cache through this
        /// method. A cache lives only as long as the caller keeps it.
        /// </summary>
        internal static ParameterCommandBase.CommandCache Call() => new ParameterCommandBase.CommandCache();
    }

    internal sealed class SingletonHolder12211
    {
        internal static readonly SingletonHolder12211 Instance;
    }

    internal sealed class SingletonHolder12311
    {
        protected internal static readonly SingletonHolder12311 Empty;
    }

    internal sealed class SingletonHolder12411
    {
        protected internal static readonly SingletonHolder12411 Empty;
    }

    internal sealed class SingletonHolder12511
    {
        protected internal static readonly SingletonHolder12511 Empty;
    }

    internal sealed class SingletonHolder12611
    {
        internal static readonly SingletonHolder12611 Instance;
    }

    internal sealed class SingletonHolder12711
    {
        protected internal static readonly SingletonHolder12711 Empty;
    }

    internal sealed class SingletonHolder12811
    {
        internal static readonly SingletonHolder12811 Instance;
    }

    internal sealed class SingletonHolder0019
    {
        internal static readonly SingletonHolder0019 Instance;

        protected internal static readonly SingletonHolder0019 Empty;
    }

    internal sealed class SingletonHolder0029
    {
        protected internal static readonly SingletonHolder0029 Empty;
    }

    internal sealed class SingletonHolder0039
    {
        internal static readonly SingletonHolder0039 Instance;
    }

    internal sealed class SingletonHolder0049
    {
        internal static readonly SingletonHolder0049 Instance;

        /// <summary>
        /// Converts the static OpenSpoolConfiguration method to a Func without running it. The
        /// method runs and returns its DialogResult only when the caller invokes the delegate.
        /// </summary>
        internal static System.Func<System.Windows.Forms.DialogResult> Call() => SpoolManagerCommand.OpenSpoolConfiguration;
    }

    internal sealed class SingletonHolder0059
    {
        protected internal static readonly SingletonHolder0059 Empty;
    }

    internal sealed class SingletonHolder0069
    {
        protected internal static readonly SingletonHolder0069 Empty;

        /// <summary>
        /// Uses Dictionary.Add, which throws ArgumentException when the paper format is already a
        /// key. Each format can therefore be mapped only once per dictionary.
        /// </summary>
        internal static void Add(System.Collections.Generic.Dictionary<Autodesk.Revit.DB.ExportPaperFormat, string> dictionary, Autodesk.Revit.DB.ExportPaperFormat key, string value) => dictionary.Add(key, value);
    }

    internal sealed class SingletonHolder0079
    {
        internal static readonly SingletonHolder0079 Instance;
    }

    internal sealed class SingletonHolder0089
    {
        internal static readonly SingletonHolder0089 Instance;
    }

    internal sealed class SingletonHolder0099
    {
        internal static readonly SingletonHolder0099 Instance;
    }

    internal sealed class SingletonHolder0109
    {
        protected internal static readonly SingletonHolder0109 Empty;

        internal static readonly SingletonHolder0109 Instance;
    }

    internal sealed class SingletonHolder0119
    {
        protected internal static readonly SingletonHolder0119 Empty;

        /// <summary>
        /// Returns the image height in pixels from System.Drawing.Image.Height.
        /// </summary>
        internal static int Call(System.Drawing.Image image) => image.Height;
    }

    internal sealed class SingletonHolder0129
    {
        internal static readonly SingletonHolder0129 Instance;
    }

    internal sealed class SingletonHolder0139
    {
        internal static readonly SingletonHolder0139 Instance;
    }

    internal sealed class SingletonHolder0149
    {
        protected internal static readonly SingletonHolder0149 Empty;
    }

    internal sealed class SingletonHolder0159
    {
        protected internal static readonly SingletonHolder0159 Empty;
    }

    internal sealed class SingletonHolder0169
    {
        protected internal static readonly SingletonHolder0169 Empty;
    }

    internal sealed class SingletonHolder0179
    {
        protected internal static readonly SingletonHolder0179 Empty;

        /// <summary>
        /// Assigns the crop box to the view, and Invoke below does the same. Changing a view's crop
        /// box edits the Revit document, so the call needs an open transaction.
        /// </summary>
        internal static void Call(Autodesk.Revit.DB.View view, Autodesk.Revit.DB.BoundingBoxXYZ cropBox) => view.CropBox = cropBox;

        internal static void Invoke(Autodesk.Revit.DB.View view, Autodesk.Revit.DB.BoundingBoxXYZ cropBox) => view.CropBox = cropBox;
    }

    internal sealed class SingletonHolder0189
    {
        internal static readonly SingletonHolder0189 Instance;
    }

    internal sealed class SingletonHolder0199
    {
        internal static readonly SingletonHolder0199 Instance;
    }

    internal sealed class SingletonHolder0209
    {
        protected internal static readonly SingletonHolder0209 Empty;
    }

    internal sealed class SingletonHolder0219
    {
        protected internal static readonly SingletonHolder0219 Empty;
    }

    internal sealed class SingletonHolder0229
    {
        internal static readonly SingletonHolder0229 Instance;
    }

    internal sealed class SingletonHolder0239
    {
        internal static readonly SingletonHolder0239 Instance;
    }

    internal sealed class SingletonHolder0249
    {
        protected internal static readonly SingletonHolder0249 Empty;
    }

    internal sealed class SingletonHolder0259
    {
        protected internal static readonly SingletonHolder0259 Empty;

        /// <summary>
        /// Sets ScaleToFit on the record passed in. The record is changed in place and nothing is
        /// returned.
        /// </summary>
        internal static void Invoke(alleBex.AnnotationRecord record, bool scaleToFit) => record.ScaleToFit = scaleToFit;
    }

    internal sealed class SingletonHolder0269
    {
        protected internal static readonly SingletonHolder0269 Empty;
    }

    internal sealed class SingletonHolder0279
    {
        protected internal static readonly SingletonHolder0279 Empty;
    }

    internal sealed class SingletonHolder0289
    {
        internal static readonly SingletonHolder0289 Instance;
    }

    internal sealed class SingletonHolder0299
    {
        internal static readonly SingletonHolder0299 Instance;
    }

    internal sealed class SingletonHolder0309
    {
        internal static readonly SingletonHolder0309 Instance;
    }

    internal sealed class SingletonHolder0319
    {
        internal static readonly SingletonHolder0319 Instance;

        /// <summary>
        /// All five methods return left + right through XYZ addition, which adds coordinate by
        /// coordinate. For example, (1, 2, 3) + (4, 5, 6) gives (5, 7, 9). Neither input is
        /// changed.
        /// </summary>
        internal static Autodesk.Revit.DB.XYZ Add(Autodesk.Revit.DB.XYZ left, Autodesk.Revit.DB.XYZ right) => left + right;

        internal static Autodesk.Revit.DB.XYZ Call(Autodesk.Revit.DB.XYZ left, Autodesk.Revit.DB.XYZ right) => left + right;

        internal static Autodesk.Revit.DB.XYZ Create(Autodesk.Revit.DB.XYZ left, Autodesk.Revit.DB.XYZ right) => left + right;

        internal static Autodesk.Revit.DB.XYZ Get(Autodesk.Revit.DB.XYZ left, Autodesk.Revit.DB.XYZ right) => left + right;

        internal static Autodesk.Revit.DB.XYZ Invoke(Autodesk.Revit.DB.XYZ left, Autodesk.Revit.DB.XYZ right) => left + right;
    }

    internal sealed class SingletonHolder0329
    {
        internal static readonly SingletonHolder0329 Instance;
    }

    internal sealed class SingletonHolder0339
    {
        protected internal static readonly SingletonHolder0339 Empty;
    }

    internal sealed class SingletonHolder0349
    {
        protected internal static readonly SingletonHolder0349 Empty;

        /// <summary>The handle of the view's focused row.</summary>
        internal static int Invoke(DevExpress.XtraGrid.Views.Base.ColumnView view) => view.FocusedRowHandle;
    }

    internal sealed class SingletonHolder0359
    {
        protected internal static readonly SingletonHolder0359 Empty;
    }

    internal sealed class SingletonHolder0369
    {
        internal static readonly SingletonHolder0369 Instance;

        /// <summary>
        /// Returns the Changes registry held by ChangeTracker, read at the moment of the call.
        /// </summary>
        internal static ChangedNameRegistry Call() => Core.Revit.UI.ChangeTracker.Changes;
    }

    internal sealed class SingletonHolder0379
    {
        internal static readonly SingletonHolder0379 Instance;
    }

    internal sealed class SingletonHolder0389
    {
        protected internal static readonly SingletonHolder0389 Empty;

        /// <summary>
        /// Dictionary.Add throws ArgumentException for a SolidGeometry key that is already present,
        /// so each key maps to exactly one string.
        /// </summary>
        internal static void Add(System.Collections.Generic.Dictionary<Autodesk.Revit.DB.SolidGeometry, string> dictionary, Autodesk.Revit.DB.SolidGeometry key, string value) => dictionary.Add(key, value);
    }

    internal sealed class SingletonHolder0399
    {
        internal static readonly SingletonHolder0399 Instance;
    }

    internal sealed class SingletonHolder0409
    {
        internal static readonly SingletonHolder0409 Instance;
    }

    internal sealed class SingletonHolder0419
    {
        internal static readonly SingletonHolder0419 Instance;
    }

    internal sealed class SingletonHolder0429
    {
        internal static readonly SingletonHolder0429 Instance;
    }

    internal sealed class SingletonHolder0439
    {
        internal static readonly SingletonHolder0439 Instance;
    }

    internal sealed class SingletonHolder0449
    {
        internal static readonly SingletonHolder0449 Instance;
    }

    internal sealed class SingletonHolder0459
    {
        protected internal static readonly SingletonHolder0459 Empty;
    }

    internal sealed class SingletonHolder0469
    {
        protected internal static readonly SingletonHolder0469 Empty;

        /// <summary>
        /// Current is defined only after MoveNext has returned true and before the next MoveNext.
        /// Read before the first MoveNext, or after MoveNext returns false, the value is undefined.
        /// Call below behaves the same.
        /// </summary>
        internal static T Invoke<T>(System.Collections.Generic.IEnumerator<T> enumerator) => enumerator.Current;

        internal static T Call<T>(System.Collections.Generic.IEnumerator<T> enumerator) => enumerator.Current;
    }

    internal sealed class SingletonHolder0479
    {
        internal static readonly SingletonHolder0479 Instance;
    }

    internal sealed class SingletonHolder0489
    {
        protected internal static readonly SingletonHolder0489 Empty;
    }

    internal sealed class SingletonHolder0499
    {
        internal static readonly SingletonHolder0499 Instance;
    }

    internal sealed class SingletonHolder0509
    {
        protected internal static readonly SingletonHolder0509 Empty;
    }

    internal sealed class SingletonHolder0519
    {
        protected internal static readonly SingletonHolder0519 Empty;

        /// <summary>
        /// Returns an enumerator over the usage list for use with the Current readers above. Call
        /// MoveNext before each read, and dispose the enumerator when done, since
        /// IEnumerator&lt;T&gt; is IDisposable.
        /// </summary>
        internal static System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.FabricationAncillaryUsage> GetEnumerator(System.Collections.Generic.IList<Autodesk.Revit.DB.FabricationAncillaryUsage> usages) => usages.GetEnumerator();
    }

    internal sealed class SingletonHolder0529
    {
        protected internal static readonly SingletonHolder0529 Empty;

        internal static readonly SingletonHolder0529 Instance;
    }

    internal sealed class SingletonHolder0539
    {
        protected internal static readonly SingletonHolder0539 Empty;
    }

    internal sealed class SingletonHolder0549
    {
        internal static readonly SingletonHolder0549 Instance;

        protected internal static readonly SingletonHolder0549 Empty;
    }

    internal sealed class SingletonHolder0559
    {
        internal static readonly SingletonHolder0559 Instance;

        /// <summary>
        /// Reads a member by name at run time through Visual Basic's NewLateBinding.LateGet. The
        /// lookup is on instance, or on type when there is no instance. argumentNames supplies
        /// named arguments, typeArguments serves generic members, and copyBack flags ByRef
        /// arguments whose new values are written back into arguments. A missing or ambiguous
        /// member fails only at run time.
        /// </summary>
        internal static object Invoke(object instance, System.Type type, string memberName, object[] arguments, string[] argumentNames, System.Type[] typeArguments, bool[] copyBack) => Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack);
    }

    internal sealed class SingletonHolder0569
    {
        protected internal static readonly SingletonHolder0569 Empty;
    }

    internal sealed class SingletonHolder0579
    {
        protected internal static readonly SingletonHolder0579 Empty;

        internal static readonly SingletonHolder0579 Instance;
    }

    internal sealed class SingletonHolder0589
    {
        protected internal static readonly SingletonHolder0589 Empty;

        /// <summary>
        /// Sets the lookup editor's ValueMember, the data-source field whose value becomes the
        /// editor's edit value. Invoke below does the same.
        /// </summary>
        internal static void Call(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase item, string member) => item.ValueMember = member;

        internal static void Invoke(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase item, string member) => item.ValueMember = member;
    }

    internal sealed class SingletonHolder0599
    {
        internal static readonly SingletonHolder0599 Instance;
    }

    internal sealed class SingletonHolder0609
    {
        protected internal static readonly SingletonHolder0609 Empty;
    }

    internal sealed class SingletonHolder0619
    {
        internal static readonly SingletonHolder0619 Instance;
    }

    internal sealed class SingletonHolder0629
    {
        protected internal static readonly SingletonHolder0629 Empty;
    }

    internal sealed class SingletonHolder0639
    {
        protected internal static readonly SingletonHolder0639 Empty;
    }

    internal sealed class SingletonHolder0649
    {
        internal static readonly SingletonHolder0649 Instance;
    }

    internal sealed class SingletonHolder0659
    {
        internal static readonly SingletonHolder0659 Instance;
    }

    internal sealed class SingletonHolder0669
    {
        internal static readonly SingletonHolder0669 Instance;

        protected internal static readonly SingletonHolder0669 Empty;

        /// <summary>
        /// Returns true only for array types. For example, typeof(int[]) gives true, while
        /// typeof(System.Array) and typeof(List&lt;int&gt;) give false.
        /// </summary>
        internal static bool Invoke(System.Type type) => type.IsArray;
    }

    internal sealed class SingletonHolder0679
    {
        protected internal static readonly SingletonHolder0679 Empty;
    }

    internal sealed class SingletonHolder0689
    {
        internal static readonly SingletonHolder0689 Instance;
    }

    internal sealed class SingletonHolder0699
    {
        protected internal static readonly SingletonHolder0699 Empty;
    }

    internal sealed class SingletonHolder0709
    {
        internal static readonly SingletonHolder0709 Instance;
    }

    internal sealed class SingletonHolder0719
    {
        protected internal static readonly SingletonHolder0719 Empty;

        /// <summary>
        /// Passes every argument straight to Revit's FabricationPart.AdjustEndLength and returns
        /// the double it gives back. The part is changed at the given connector's end, so, like
        /// other model edits, the call needs an open transaction.
        /// </summary>
        internal static double Invoke(Autodesk.Revit.DB.FabricationPart part, Autodesk.Revit.DB.Connector connector, double deltaLength, bool allowTransition) => part.AdjustEndLength(connector, deltaLength, allowTransition);
    }

    internal sealed class SingletonHolder0729
    {
        internal static readonly SingletonHolder0729 Instance;

        /// <summary>
        /// Returns the FabricationAncillaryTypeName9 resource string, read anew on each call.
        /// </summary>
        internal static string Get() => RevitNameResources.FabricationAncillaryTypeName9;
    }
}
