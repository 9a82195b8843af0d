/*
 * Exposes a set of images and two resource-name strings to the rest of the program, each produced
 * on demand when its property is read. Every image property turns a fixed numeric id into a
 * resource name through StringResource.ReadString, then hands that name to LoadImage. LoadImage
 * opens the matching embedded resource in the assembly returned by AssemblyProvider.GetAssembly
 * and passes the stream to Holder12113.FromStream. The two string properties skip this path and
 * call Properties.Resources.GetString, keyed by their own property names. No state is kept between
 * calls, so every read repeats the whole lookup and load, and properties may be read in any order.
 */
using System.Drawing;

namespace alleBex{
/// <summary>
/// The class declares no fields, so nothing is cached or shared between members. Each value is
/// recomputed from the resources on every access.
/// </summary>
internal static class ResourceImages{
/// <summary>
/// Chains three steps in one expression: get the assembly, open the embedded resource named img
/// inside it, and turn that stream into an Image. This method keeps no reference to the stream, so
/// its lifetime is left to FromStream. Nothing here catches exceptions, so a failure in any of the
/// three calls reaches whoever read the image property.
/// </summary>
private static System.Drawing.Image LoadImage(string img){return Holder12113.FromStream(ReflectionExtensions.OpenEmbeddedResource(AssemblyProvider.GetAssembly(), img));}
/// <summary>
/// The names of the system family commands' large ribbon icons among the embedded resources.
/// </summary>
internal static string SYSTEM_FAMILY_UPDATE_LARGE => Properties.Resources.GetString(nameof(SYSTEM_FAMILY_UPDATE_LARGE));
/// <summary>
/// The lookup key comes from nameof, so it is the property name spelled exactly as written,
/// PLACEDMENT included. Renaming either string property silently changes the key it asks for and so
/// the resource it reads. Each read calls GetString again rather than storing the result.
/// </summary>
internal static string SYSTEM_FAMILY_PLACEDMENT_LARGE => Properties.Resources.GetString(nameof(SYSTEM_FAMILY_PLACEDMENT_LARGE));
/// <summary>
/// Each image property follows the same pattern. The literal passed to StringResource.ReadString
/// selects which resource name is loaded, and the property name carries the same digits as that
/// literal. Because the getter reloads on every access, code that reads the same property twice
/// gets the results of two separate loads, not one shared object.
/// </summary>
public static System.Drawing.Image ResourceImage142340{get { return LoadImage(StringResource.ReadString(142340)); }}
public static System.Drawing.Image ResourceImage142377{get { return LoadImage(StringResource.ReadString(142377)); }}
public static System.Drawing.Image ResourceImage142406{get { return LoadImage(StringResource.ReadString(142406)); }}
public static System.Drawing.Image ResourceImage142435{get { return LoadImage(StringResource.ReadString(142435)); }}
public static System.Drawing.Image ResourceImage142464{get { return LoadImage(StringResource.ReadString(142464)); }}
public static System.Drawing.Image ResourceImage142491{get { return LoadImage(StringResource.ReadString(142491)); }}
public static System.Drawing.Image ResourceImage142524{get { return LoadImage(StringResource.ReadString(142524)); }}
public static System.Drawing.Image ResourceImage142561{get { return LoadImage(StringResource.ReadString(142561)); }}
public static System.Drawing.Image ResourceImage142592{get { return LoadImage(StringResource.ReadString(142592)); }}
public static System.Drawing.Image ResourceImage142609{get { return LoadImage(StringResource.ReadString(142609)); }}
public static System.Drawing.Image ResourceImage142632{get { return LoadImage(StringResource.ReadString(142632)); }}
public static System.Drawing.Image ResourceImage142667{get { return LoadImage(StringResource.ReadString(142667)); }}
public static System.Drawing.Image ResourceImage142694{get { return LoadImage(StringResource.ReadString(142694)); }}
public static System.Drawing.Image ResourceImage142741{get { return LoadImage(StringResource.ReadString(142741)); }}
public static System.Drawing.Image ResourceImage142756{get { return LoadImage(StringResource.ReadString(142756)); }}
public static System.Drawing.Image ResourceImage142785{get { return LoadImage(StringResource.ReadString(142785)); }}
public static System.Drawing.Image ResourceImage142806{get { return LoadImage(StringResource.ReadString(142806)); }}
public static System.Drawing.Image ResourceImage142841{get { return LoadImage(StringResource.ReadString(142841)); }}
public static System.Drawing.Image ResourceImage142872{get { return LoadImage(StringResource.ReadString(142872)); }}
public static System.Drawing.Image ResourceImage142899{get { return LoadImage(StringResource.ReadString(142899)); }}
public static System.Drawing.Image ResourceImage142920{get { return LoadImage(StringResource.ReadString(142920)); }}
public static System.Drawing.Image ResourceImage142957{get { return LoadImage(StringResource.ReadString(142957)); }}
/// <summary>
/// Adding an image means adding another property of this shape with its own id. No list or table
/// elsewhere in this class has to be updated, since each getter stands alone.
/// </summary>
public static System.Drawing.Image ResourceImage143004{get { return LoadImage(StringResource.ReadString(143004)); }}
public static System.Drawing.Image ResourceImage143045{get { return LoadImage(StringResource.ReadString(143045)); }}
public static System.Drawing.Image ResourceImage143078{get { return LoadImage(StringResource.ReadString(143078)); }}
public static System.Drawing.Image ResourceImage143113{get { return LoadImage(StringResource.ReadString(143113)); }}
public static System.Drawing.Image ResourceImage143152{get { return LoadImage(StringResource.ReadString(143152)); }}
public static System.Drawing.Image ResourceImage143169{get { return LoadImage(StringResource.ReadString(143169)); }}
public static System.Drawing.Image ResourceImage143224{get { return LoadImage(StringResource.ReadString(143224)); }}
public static System.Drawing.Image ResourceImage143269{get { return LoadImage(StringResource.ReadString(143269)); }}
public static System.Drawing.Image ResourceImage143312{get { return LoadImage(StringResource.ReadString(143312)); }}
public static System.Drawing.Image ResourceImage143349{get { return LoadImage(StringResource.ReadString(143349)); }}
public static System.Drawing.Image ResourceImage143384{get { return LoadImage(StringResource.ReadString(143384)); }}
public static System.Drawing.Image ResourceImage143413{get { return LoadImage(StringResource.ReadString(143413)); }}
public static System.Drawing.Image ResourceImage143430{get { return LoadImage(StringResource.ReadString(143430)); }}
public static System.Drawing.Image ResourceImage143451{get { return LoadImage(StringResource.ReadString(143451)); }}
/// <summary>
/// This getter uses the id shown in its own name like its neighbours. The order of the properties
/// in the class has no effect on the lookups, because each one resolves its name independently
/// through ReadString.
/// </summary>
public static System.Drawing.Image ResourceImage94883{get { return LoadImage(StringResource.ReadString(94883)); }}
public static System.Drawing.Image ResourceImage143490{get { return LoadImage(StringResource.ReadString(143490)); }}
public static System.Drawing.Image ResourceImage143525{get { return LoadImage(StringResource.ReadString(143525)); }}
public static System.Drawing.Image ResourceImage143560{get { return LoadImage(StringResource.ReadString(143560)); }}
public static System.Drawing.Image ResourceImage143585{get { return LoadImage(StringResource.ReadString(143585)); }}
public static System.Drawing.Image ResourceImage143606{get { return LoadImage(StringResource.ReadString(143606)); }}
public static System.Drawing.Image ResourceImage143621{get { return LoadImage(StringResource.ReadString(143621)); }}
public static System.Drawing.Image ResourceImage143650{get { return LoadImage(StringResource.ReadString(143650)); }}
public static System.Drawing.Image ResourceImage143685{get { return LoadImage(StringResource.ReadString(143685)); }}
public static System.Drawing.Image ResourceImage143714{get { return LoadImage(StringResource.ReadString(143714)); }}
public static System.Drawing.Image ResourceImage143749{get { return LoadImage(StringResource.ReadString(143749)); }}
public static System.Drawing.Image ResourceImage143772{get { return LoadImage(StringResource.ReadString(143772)); }}
public static System.Drawing.Image ResourceImage143797{get { return LoadImage(StringResource.ReadString(143797)); }}
public static System.Drawing.Image ResourceImage143834{get { return LoadImage(StringResource.ReadString(143834)); }}
public static System.Drawing.Image ResourceImage143871{get { return LoadImage(StringResource.ReadString(143871)); }}
public static System.Drawing.Image ResourceImage143898{get { return LoadImage(StringResource.ReadString(143898)); }}
public static System.Drawing.Image ResourceImage143933{get { return LoadImage(StringResource.ReadString(143933)); }}
public static System.Drawing.Image ResourceImage143964{get { return LoadImage(StringResource.ReadString(143964)); }}
public static System.Drawing.Image ResourceImage143991{get { return LoadImage(StringResource.ReadString(143991)); }}
public static System.Drawing.Image ResourceImage144030{get { return LoadImage(StringResource.ReadString(144030)); }}
public static System.Drawing.Image ResourceImage144065{get { return LoadImage(StringResource.ReadString(144065)); }}
public static System.Drawing.Image ResourceImage144082{get { return LoadImage(StringResource.ReadString(144082)); }}
public static System.Drawing.Image ResourceImage144113{get { return LoadImage(StringResource.ReadString(144113)); }}
public static System.Drawing.Image ResourceImage144144{get { return LoadImage(StringResource.ReadString(144144)); }}
public static System.Drawing.Image ResourceImage144171{get { return LoadImage(StringResource.ReadString(144171)); }}
public static System.Drawing.Image ResourceImage144202{get { return LoadImage(StringResource.ReadString(144202)); }}
public static System.Drawing.Image ResourceImage144219{get { return LoadImage(StringResource.ReadString(144219)); }}
/// <summary>
/// Last of the image properties. Because each getter loads afresh, a caller that shows or keeps an
/// image should hold on to the returned object rather than reading the property repeatedly, which
/// would repeat the resource lookup and stream conversion each time.
/// </summary>
public static System.Drawing.Image ResourceImage144252{get { return LoadImage(StringResource.ReadString(144252)); }}
}
}
