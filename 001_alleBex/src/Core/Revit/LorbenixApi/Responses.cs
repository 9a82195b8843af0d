/*
 * Holds the classes that responses from the remote API are read into: plain objects with public
 * get/set properties, nested inside one static container. Paged list responses share
 * PagedDataBase, which records the skip and take the request used and the total count, while each
 * subclass adds its own data list or array of items. Types nest inside one another, such as User
 * holding a Company and Location holding LocationPhase arrays, so one response fills a whole
 * object graph. The only computed member is the notification's display check.
 */
namespace alleBex.Core.Revit.LorbenixApi
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Static, so it is never instantiated and only groups the nested types, which callers reach as
    /// Responses.User, Responses.Projects and so on.
    /// </summary>
    public static class Responses
    {
        #region Entitlement

        /// <summary>
        /// Abstract, so only the list subclasses are filled. For example, a page covering items 21
        /// to 30 of 45 carries requestedSkip 20, requestedTake 10 and entireCount 45, and its data
        /// holds at most 10 items.
        /// </summary>
        public abstract class PagedDataBase
        {
            /// <summary>
            /// The API request skip parameter applied
            /// </summary>
            public int requestedSkip { get; set; }
            /// <summary>
            /// The API request take parameter applied
            /// </summary>
            public int requestedTake { get; set; }
            /// <summary>
            /// The number of items in the entire requested data set
            /// </summary>
            public int entireCount { get; set; }
        }

        /// <summary>
        /// Both strings stay null until the response sets them, so a missing token reads as null
        /// rather than empty.
        /// </summary>
        public sealed class Authentication
        {
            /// <summary>
            /// Gets or sets the token.
            /// </summary>
            /// <value>
            /// The token.
            /// </value>
            public string Token { get; set; }
            /// <summary>
            /// Gets or sets the name of the token user.
            /// </summary>
            /// <value>
            /// The name of the token user.
            /// </value>
            public string TokenUserName { get; set; }
        }

        /// <summary>
        /// The company object and companyId are separate members, and nothing here keeps them in
        /// step, so either can be filled while the other is null.
        /// </summary>
        public sealed class User
        {
            public string userId { get; set; }
            public string userName { get; set; }
            public string email { get; set; }
            public string companyId { get; set; }
            public Company company { get; set; }
            public string userStatusId { get; set; }
        }

        public sealed class Company
        {
            public string companyId { get; set; }
            public string companyName { get; set; }
        }

        /// <summary>
        /// The data list stays null when the response has no data member, so check it before
        /// counting or looping.
        /// </summary>
        public sealed class Entitlement : PagedDataBase
        {
            public List<EntitlementInfo> data { get; set; }
        }

        /// <summary>
        /// productPool and productPoolId are filled independently; the nested object can be null
        /// even when the id is present.
        /// </summary>
        public sealed class EntitlementInfo
        {
            public string entitlementId { get; set; }
            public string userId { get; set; }
            public string productPoolId { get; set; }
            public ProductPool productPool { get; set; }
            public string secureData { get; set; }
            public string secureSignature { get; set; }
        }

        /// <summary>
        /// All three members are strings, so ExpirationDate is kept as raw text and any date
        /// parsing falls to the caller.
        /// </summary>
        public sealed class EntitlementData
        {
            public string ClientId { get; set; }
            public string CustomData { get; set; }
            public string ExpirationDate { get; set; }
        }

        /// <summary>
        /// The bool flags are non-nullable, so an absent value reads as false rather than as
        /// unknown.
        /// </summary>
        public sealed class CustomData
        {
            public bool licensingIgnoreMachineName { get; set; }
            public bool statsOptOut { get; set; }
            public string statsOverrideKey { get; set; }
            /// <summary>
            /// The licence level the entitlement grants.
            /// </summary>
            public string LicenseLevel { get; set; }
            /// <summary>
            /// The update channel the entitlement assigns; empty keeps the current one.
            /// </summary>
            public string UpdateChannel { get; set; }
        }

        /// <summary>
        /// poolQuantity is a non-nullable int, so a missing quantity reads as zero.
        /// </summary>
        public sealed class ProductPool
        {
            public string productPoolId { get; set; }
            public string companyId { get; set; }
            public string productId { get; set; }
            public int poolQuantity { get; set; }
        }
        #endregion Entitlement

        #region Project

        public sealed class Projects : PagedDataBase
        {
            public List<Project> data { get; set; }
        }

        public sealed class Project
        {
            public string projectId { get; set; }
            public string projectName { get; set; }
            public string companyId { get; set; }
            public string adminUserId { get; set; }
        }

        #endregion Project

        #region Notification

        public sealed class Notifications : PagedDataBase
        {
            public List<Notification> data { get; set; }
        }

        public sealed class Notification
        {
            public string messageId { get; set; }
            public string companyId { get; set; }
            public string messagePriorityId { get; set; }
            public string messagePriorityCode { get; set; }
            public string fromName { get; set; }
            public string subject { get; set; }
            public string templateId { get; set; }
            public DateTime createdOn { get; set; }

            # region Read-only Properties

            /// <summary>
            /// Recomputed on every read with no caching. It passes the fields returned by
            /// NotificationFields.Read to TextRules.Matches, together with a resource string looked
            /// up by number, and returns that call's result. Being internal, it is not part of the
            /// public surface of the response type.
            /// </summary>
            internal bool IsEligibleForDisplay
            {
                get
                {
                    return TextRules.Matches(NotificationFields.Read(this), ResourceStrings.GetString(353693));
                }
            }

            #endregion Read-only Properties
        }

        #endregion Notification

        /// <summary>
        /// Its members follow the problem-details shape of type, title, status and traceId. The
        /// errors dictionary maps each key to a list of messages, so one key can carry several
        /// messages.
        /// </summary>
        public sealed class Error
        {
            public Dictionary<string, List<string>> errors { get; set; }
            public string type { get; set; }
            public string title { get; set; }
            public int status { get; set; }
            public string traceId { get; set; }
        }

        #region Location

        /// <summary>
        /// Unlike most paged types, this one holds an array, so its item count is fixed once it is
        /// filled.
        /// </summary>
        public sealed class Locations : PagedDataBase
        {
            public Location[] data { get; set; }
        }

        public sealed class LocationPhase
        {
            public string phaseId { get; set; }
            public string phaseName { get; set; }
            public int sortOrder { get; set; }
            public string scopePackageId { get; set; }
            public string scopePackageName { get; set; }
            /// <summary>
            /// Both dates are non-nullable DateTime, so a missing value reads as DateTime.MinValue
            /// rather than null.
            /// </summary>
            public DateTime startDate { get; set; }
            public DateTime endDate { get; set; }
        }

        public sealed class Location
        {
            // added fields for locations used in Forsite app:
            public string FullLocationId { get; set; } = "";
            public string FullLocationName { get; set; } = "";
            public string FullParentLocationId { get; set; } = "";
            public string FullParentLocationName { get; set; } = "";

            /// <summary>
            /// The API members from here on have no initializer and stay null when the response
            /// omits them, unlike the Full* members above, which start as empty strings.
            /// </summary>
            public string locationId { get; set; }
            public string parentLocationId { get; set; }
            public string locationTypeId { get; set; }
            public string locationTypeName { get; set; }
            public string projectId { get; set; }
            public string locationIdentifier { get; set; }
            public string locationName { get; set; }
            public int sortOrder { get; set; }
            public bool hasChildren { get; set; }
            public LocationPhase[] locationPhases { get; set; }
        }

        #endregion Location

        #region Materials

        /// <summary>
        /// Carries only the import id returned when a batch is started.
        /// </summary>
        public sealed class MaterialsBatchStart
        {
            public string externalSourceImportId { get; set; }
        }

        /// <summary>
        /// Elements is an array that is null when absent.
        /// </summary>
        public sealed class MaterialsBatch
        {
            public MaterialsBatchElement[] Elements { get; set; }
        }

        public sealed class MaterialsBatchElement
        {
            public string ExternalSourceImportId { get; set; }
            public string UniqueIdentifier { get; set; }
            public string LocationId { get; set; }
            /// <summary>
            /// These ids are typed object, so they take whatever the serializer produces for the
            /// value, including null, and callers must check the runtime type before use.
            /// </summary>
            public object WorkPhaseId { get; set; }
            public object WorkPackageId { get; set; }
            public object KitPlanId { get; set; }
            public object SpoolId { get; set; }
            public object PartId { get; set; }
            public string Name { get; set; }
            public string UomCode { get; set; }
            /// <summary>
            /// Quantity is kept as a string, so any number parsing and unit handling based on
            /// UomCode falls to the caller.
            /// </summary>
            public string Qty { get; set; }
            public MaterialsBatchAttribute[] Attributes { get; set; }
        }

        public sealed class MaterialsBatchAttribute
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion Materials

        #region WorkPhase

        public sealed class WorkPhases : PagedDataBase
        {
            public WorkPhase[] data { get; set; }
        }

        public sealed class WorkPhase
        {
            public string workPhaseId { get; set; }
            public string workPhaseName { get; set; }
            public string workPhaseIdentifier { get; set; }
            public string scopePackageId { get; set; }
            public string scopePackageName { get; set; }
            public string projectId { get; set; }
            public int sortOrder { get; set; }
            public bool hasLocationPhases { get; set; }
        }

        #endregion WorkPhase

        #region DocumentTypes

        public sealed class DocumentType
        {
            public string documentTypeId { get; set; }
            public string documentTypeName { get; set; }
        }

        #endregion DocumentTypes

        #region Documents

        /// <summary>
        /// Same paged pattern as the other list types, with a List of documents as data.
        /// </summary>
        public sealed class DrawingRegisterDocuments : PagedDataBase
        {
            public List<DrawingRegisterDocument> data { get; set; }
        }

        public sealed class DrawingRegisterDocument
        {
            public string documentId { get; set; }
            public string documentTypeId { get; set; }
            public string documentIdentifier { get; set; }
            public string documentName { get; set; }
            /// <summary>
            /// versionNumber is an int, so it reads as zero when absent.
            /// </summary>
            public int versionNumber { get; set; }
            public string latestVersionId { get; set; }
            public string storagePath { get; set; }
            public string extension { get; set; }
        }

        /// <summary>
        /// Describes a pre-signed upload target.
        /// </summary>
        public sealed class DocumentUploadUrl
        {
            public string versionId { get; set; }
            public string objectKey { get; set; }
            /// <summary>
            /// expirationHours is a whole number of hours, so the URL's lifetime is known only to
            /// the hour.
            /// </summary>
            public int expirationHours { get; set; }
            public string preSignedURL { get; set; }
            public string contentType { get; set; }
        }

        #endregion Documents

        #region Folders

        /// <summary>
        /// Folders use the same paged pattern, with skip, take and total count from the base class.
        /// </summary>
        public sealed class DrawingRegisterFolders : PagedDataBase
        {
            public List<DrawingRegisterFolder> data { get; set; }
        }

        /// <summary>
        /// Apart from the attribute on parentFolderId, the members are plain strings like the other
        /// types.
        /// </summary>
        public sealed class DrawingRegisterFolder
        {
            /// <summary>
            /// GUID of class instance.
            /// </summary>
            public string folderId { get; set; }
            /// <summary>
            /// The drawing register folder name.
            /// </summary>
            public string folderDescription { get; set; }
            /// <summary>
            /// Company ID who owns the drawing register folder.
            /// </summary>
            public string companyId { get; set; }
            /// <summary>
            /// The file path when the drawing register folder was initially created.
            /// </summary>
            public string storagePath { get; set; }
            /// <summary>
            /// Only used for API requests. GUID of the parent drawing register folder.
            /// </summary>
            [DataMember(Name = "folderName")]
            public string parentFolderId { get; set; }
        }

        #endregion Folders

        #region QRCode

        /// <summary>
        /// The image arrives as base64 text, so callers decode it with Convert.FromBase64String and
        /// check qrCodeFileFormat, whose listed values include Unknown and Undefined, before
        /// treating the bytes as an image.
        /// </summary>
        public sealed class QRCode
        {
            public string qrCodeId { get; set; }
            public string qrCodeTypeName { get; set; }
            /// <summary>
            /// Holds the data the code encodes, separate from the rendered image below.
            /// </summary>
            public string qrCodeDataToEncode { get; set; }
            /// <summary>
            /// Format of the byte array. Possible returned values: "BMP", "JPEG", "GIF", "TIFF", "PNG", "Unknown", "Undefined"
            /// </summary>
            public string qrCodeFileFormat { get; set; }
            /// <summary>
            /// PNG file representation of the generated QR Code
            /// </summary>
            public string qrCodeBytesInBase64 { get; set; }
        }

        #endregion QRCode
    }
}
