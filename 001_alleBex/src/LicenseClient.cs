/*
 * Keeps a process-wide licensing state, mostly in AppDomain data slots, so any code in the same
 * AppDomain that reads those slots sees the same product, user and entitlement values.
 * ActivateLicense must run first: it sets LicenseEntry, the logger and the completion callback,
 * and it can load a signed offline license file that is named after this machine's key.
 * ValidateLicense then calls the license service now and then: Authenticate posts the product
 * identity, LoadUser fetches the user, and LoadEntitlements fetches an RSA-signed entitlement
 * whose expiry is cached per product. BuildEntitlementSummary and LoadLicenseData write and read
 * that state as one string encrypted with MachineKey, and FormatPair and LoadSettingsFile do the
 * same for the service settings with a fixed password.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using alleBex.Licensing.Responses;

namespace alleBex
{
    internal static class LicenseClient
    {
        private const string DataSlot1 = "9C446FB8-01B7-9834-75C9-099B4205ED49";
        private const string DataSlot2 = "980E87E8-8793-3371-310D-01A4EF6B8521";
        private const string DataSlot3 = "A5F69B67-3935-2A0F-502E-C63F7481807E";
        private const string DataSlot4 = "C951592C-6971-F748-36C6-F91D2E57598D";
        private const int MarkerCode = 95;
        private const string DataSlot5 = "8DB237D0-2636-8712-803F-123DCCE0E0D6";
        private const string DataSlot6 = "C9106472-F791-B400-C965-AD9C42E01EEF";
        private const string DataSlot7 = "E0D96463-8D9C-74DE-4206-C506D637E7D0";
        private const string DataSlot8 = "0347D0B6-F29C-C632-81E7-4D8E132E30C3";
        private const string DataSlot9 = "082AB57D-01C9-E960-B805-6BDEBAF16242";
        private const string Marker = "`";

        /// <summary>
        /// Holds the computed MachineKey. It stays set for the life of the process once it is
        /// non-blank.
        /// </summary>
        private static string machineKey;

        /// <summary>
        /// Uppercases the service URL and a resource string, strips a substring from each, trims
        /// parts that end with a given suffix, and sorts them. Authenticate adds the result to its
        /// not-authorized message. A null ServiceUrl throws NullReferenceException at
        /// ToUpperInvariant.
        /// </summary>
        public static string[] BuildHostSignature()
        {
            string[] parts = { ApiClient.ServiceUrl, StringResource.ReadString(313300) };
            return parts
                .Select(part => part.ToUpperInvariant())
                .Select(part => part.Replace(StringResource.ReadString(383793), ""))
                .Select(part => part.EndsWith(StringResource.ReadString(276534))
                    ? part.Substring(ResourceData.ReadInt32(113188), part.Length - ResourceData.ReadInt32(113192))
                    : part)
                .OrderBy(part => part)
                .ToArray();
        }

        /// <summary>
        /// Lives in AppDomain data rather than a field. The getter returns an empty string when the
        /// slot is unset or holds something that is not a string.
        /// </summary>
        public static string AuthToken
        {
            get => AppDomain.CurrentDomain.GetData(StringResource.ReadString(313341)) as string ?? "";
            private set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(313341), value);
        }

        public static string ProductName2
        {
            get => AppDomain.CurrentDomain.GetData(StringResource.ReadString(313414)) as string ?? "";
            private set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(313414), value);
        }

        public static string ProductPublicKey
        {
            get => AppDomain.CurrentDomain.GetData(StringResource.ReadString(313487)) as string ?? "";
            private set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(313487), value);
        }

        /// <summary>
        /// Reads false when the slot is unset or holds anything other than a bool.
        /// </summary>
        public static bool IsEntitled
        {
            get => (AppDomain.CurrentDomain.GetData(StringResource.ReadString(313560)) as bool?).GetValueOrDefault();
            set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(313560), value);
        }

        /// <summary>
        /// Authenticate sets this once before its requests and again only after every step has
        /// succeeded, so a failed check leaves the first value in place.
        /// </summary>
        public static bool IsOnline { get; private set; }

        public static bool OfflineLicenseInUse { get; private set; }

        /// <summary>
        /// Sets up licensing for one product. Any later member that reads LicenseEntry.ProductName
        /// throws NullReferenceException until this has run.
        /// </summary>
        public static void ActivateLicense(
            string productName,
            string publicKey,
            LogHandler logger,
            string name,
            string version,
            string hostName,
            string hostVersion,
            Action<bool> onComplete = null,
            Func<bool> condition = null,
            string offlineFolder = null)
        {
            LicenseEntry = new ProductKey(productName, publicKey);
            // Runs before any logging below, because it installs the logger that
            // ApiClient.LogMessage calls at the offline-license step.
            StoreProductKey(name, version, hostName, hostVersion, logger);
            OnLicenseCheckProcessingComplete = onComplete;
            // When no condition is given, FeatureGate gets a lambda that returns a value read from
            // ResourceData.
            FeatureGate.Condition = condition ?? (() => ResourceData.ReadInt32(113196) != 0);

            if (!StringExtensions2.IsBlank(offlineFolder))
            {
                // Writes the machine key into the offline folder. The license file name below
                // embeds the same key, so a license file is only found on the machine that
                // produced it.
                File.WriteAllText(Path.Combine(offlineFolder, StringResource.ReadString(313633)), MachineKey);
                string licenseFile = Path.Combine(offlineFolder, StringResource.ReadString(1387) + MachineKey + StringResource.ReadString(4852));
                // Set on every call that has an offline folder, and false when the file is absent.
                OfflineLicenseInUse = File.Exists(licenseFile);
                if (OfflineLicenseInUse)
                {
                    ApiClient.LogMessage(ResourceData.ReadInt32(71816), StringResource.ReadString(313664) + licenseFile);
                    try
                    {
                        ApplyEntitlement(File.ReadAllText(licenseFile));
                        // TimeSpan.Days truncates. An expiry 10 days and 23 hours away gives 10,
                        // and that is compared with the configured maximum.
                        TimeSpan remaining = EntitlementExpiry - DateTime.Now;
                        if (remaining.Days > ResourceData.ReadInt32(71820))
                        {
                            // Clears the cached expiry before throwing, so HasValidLicense reports
                            // no license for an offline file that is valid too long.
                            ClearEntitlement();
                            throw new Exception(string.Format(Properties.Resources.OfflineLicenseTooLong, ResourceData.ReadInt32(71824)));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every failure, including the too-long case and signature or machine
                        // mismatches from ApplyEntitlement, is wrapped with the file path and the
                        // inner message. OfflineLicenseInUse stays true.
                        string[] message =
                        {
                            Properties.Resources.OfflineLicenseLoadFailed,
                            StringResource.ReadString(1973),
                            licenseFile,
                            StringResource.ReadString(1349),
                            ex.Message
                        };
                        throw new InvalidOperationException(string.Concat(message));
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a null logger with a no-op, so every ApiClient.LogMessage call in this class
        /// can run without a null check.
        /// </summary>
        public static void StoreProductKey(string name, string version, string hostName, string hostVersion, LogHandler logger)
        {
            ClientProduct = new ClientInfo(name, version, hostName, hostVersion);
            ApiClient.LogMessage = logger ?? ((level, message) => { });
        }

        /// <summary>
        /// Product name and RSA public key XML from ActivateLicense. It is null until then.
        /// </summary>
        private static ProductKey LicenseEntry { get; set; }

        public static ClientInfo ClientProduct { get; private set; }

        private static Action<bool> OnLicenseCheckProcessingComplete { get; set; }

        public static string UserName
        {
            get => AppDomain.CurrentDomain.GetData(StringResource.ReadString(313727)) as string ?? "";
            private set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(313727), value);
        }

        public static string UserDisplayName
        {
            get => AppDomain.CurrentDomain.GetData(StringResource.ReadString(313800)) as string ?? "";
            private set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(313800), value);
        }

        /// <summary>
        /// Created lazily and stored back into AppDomain data, so each access returns the same
        /// dictionary. Entries are keyed by product name and hold the parsed expiry plus the raw
        /// data and signature, so the entitlement can be saved and checked again later.
        /// </summary>
        private static Dictionary<string, (DateTime Expires, string Data, string Signature)> EntitlementCache
        {
            get
            {
                var cache = AppDomain.CurrentDomain.GetData(StringResource.ReadString(313873)) as Dictionary<string, (DateTime Expires, string Data, string Signature)>;
                if (cache == null)
                {
                    cache = new Dictionary<string, (DateTime Expires, string Data, string Signature)>();
                    AppDomain.CurrentDomain.SetData(StringResource.ReadString(313873), cache);
                }
                return cache;
            }
        }

        /// <summary>
        /// Falls back to a ResourceData value when the slot is unset. LogLicenseCheck uses it as
        /// the number of days until the next service check.
        /// </summary>
        public static int OfflineGraceDays
        {
            get => (AppDomain.CurrentDomain.GetData(StringResource.ReadString(313946)) as int?).GetValueOrDefault(ResourceData.ReadInt32(71852));
            set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(313946), value);
        }

        /// <summary>
        /// Set when the type is initialized, so the first non-forced ValidateLicense call only
        /// reaches the service after this delay.
        /// </summary>
        private static DateTime NextPhoneHomeTime { get; set; } = DateTime.Now.AddDays(ResourceData.ReadDouble(72176));

        /// <summary>
        /// A missing or cleared product gives the default tuple, whose Expires is
        /// DateTime.MinValue. That date is never in the future, so HasValidLicense fails on that
        /// path.
        /// </summary>
        private static DateTime EntitlementExpiry
        {
            get
            {
                if (!EntitlementCache.TryGetValue(LicenseEntry.ProductName, out var entry))
                {
                    entry = default;
                }
                return entry.Expires;
            }
        }

        private static string UserId
        {
            get => AppDomain.CurrentDomain.GetData(StringResource.ReadString(314019)) as string ?? "";
            set => AppDomain.CurrentDomain.SetData(StringResource.ReadString(314019), value);
        }

        /// <summary>
        /// Returns whether a license is valid, and may contact the service first. Passing a product
        /// name stores it and the key in AppDomain data, and a null key is stored as an empty
        /// string.
        /// </summary>
        public static bool ValidateLicense(bool block, Action onBlock, string productName = null, string publicKey = null, bool alwaysCheck = false)
        {
            if (!StringExtensions2.IsBlank(productName))
            {
                ProductName2 = productName;
                ProductPublicKey = publicKey ?? "";
            }

            // A check only happens when both stored identity values are non-blank and either the
            // call forces it or the scheduled phone-home time has passed.
            if (!StringExtensions2.IsBlank(ProductName2)
                && !StringExtensions2.IsBlank(ProductPublicKey)
                && (alwaysCheck || DateTime.Now > NextPhoneHomeTime))
            {
                // A call made without a new identity while not entitled sends no request. It only
                // reschedules and fires the completion callback.
                if (StringExtensions2.IsBlank(productName) && StringExtensions2.IsBlank(publicKey) && !IsEntitled)
                {
                    LogLicenseCheck();
                }
                else
                {
                    try
                    {
                        // Moves the schedule forward before starting the request, so calls that
                        // arrive while it is still running do not start another one.
                        NextPhoneHomeTime = DateTime.Now.AddHours(ResourceData.ReadDouble(71856));
                        Task check = Task.Run(Authenticate);
                        // A forced check blocks for up to the configured number of seconds. Wait
                        // rethrows an exception from Authenticate as AggregateException, and it
                        // lands in the catch below just like the timeout.
                        if (alwaysCheck)
                        {
                            ApiClient.LogMessage(ResourceData.ReadInt32(71864), LicenseEntry.ProductName + StringResource.ReadString(314092));
                            TimeSpan timeout = TimeSpan.FromSeconds(ResourceData.ReadDouble(71868));
                            if (!check.Wait((int)timeout.TotalMilliseconds))
                            {
                                throw new TimeoutException(Properties.Resources.LicenseServerTimeout);
                            }
                        }
                        else
                        {
                            // A background check logs and fires the callback once the task ends,
                            // whether it succeeded or faulted.
                            check.ContinueWith(task => LogLicenseCheck());
                        }
                    }
                    catch (Exception ex)
                    {
                        ApiClient.LogMessage(ResourceData.ReadInt32(71876), LicenseEntry.ProductName + StringResource.ReadString(314135));
                        string message = ApiClient.ToLogString(ex);
                        // Only forced checks pass the failure on. Otherwise the error is just
                        // logged and the cached state decides validity.
                        if (alwaysCheck)
                        {
                            throw new Exception(Properties.Resources.LicenseCheckFailed + StringResource.ReadString(1349) + message);
                        }
                    }
                    finally
                    {
                        if (alwaysCheck)
                        {
                            // Runs even when the forced check throws, so the callback still
                            // receives the current validity and the next check is rescheduled.
                            LogLicenseCheck();
                        }
                    }
                }
            }

            bool valid = HasValidLicense();
            // The equality is evaluated before the non-short-circuit &. When it matches and block
            // is true, onBlock runs and validity is read again, so onBlock can change the
            // licensing state.
            if ((valid ? 1 : 0) == ResourceData.ReadInt32(71880) & block)
            {
                onBlock();
                valid = HasValidLicense();
            }
            return valid;
        }

        /// <summary>
        /// An offline license skips the user checks. Otherwise both the user name and the display
        /// name must be non-blank, and then the cached expiry must be in the future. In every other
        /// case a value read from ResourceData decides.
        /// </summary>
        public static bool HasValidLicense()
        {
            if (OfflineLicenseInUse || !StringExtensions2.IsBlank(UserName))
            {
                if (OfflineLicenseInUse || !StringExtensions2.IsBlank(UserDisplayName))
                {
                    return EntitlementExpiry > DateTime.Now;
                }
            }
            return ResourceData.ReadInt32(71884) != 0;
        }

        /// <summary>
        /// Gives an empty string for an invalid online license and an expired message for an
        /// invalid offline one. The no-expiry text is only reachable when the ResourceData fallback
        /// in HasValidLicense is what reports validity, because the other path requires an expiry
        /// later than now.
        /// </summary>
        public static string LicenseSummary
        {
            get
            {
                if (!HasValidLicense())
                {
                    if (!OfflineLicenseInUse)
                    {
                        return "";
                    }
                    return Properties.Resources.OfflineLicenseExpired;
                }

                string text = Properties.Resources.LicenseValidUntil;
                string expiry;
                if (!(EntitlementExpiry < DateTime.Now))
                {
                    expiry = EntitlementExpiry.ToString(StringResource.ReadString(314184));
                }
                else
                {
                    expiry = Properties.Resources.LicenseNoExpiry;
                }
                return string.Format(text, expiry);
            }
        }

        /// <summary>
        /// Runs on a thread-pool task from ValidateLicense. The order matters: the token and UserId
        /// must be in place before LoadUser, and LoadUser supplies the UserName that
        /// LoadEntitlements puts into its URL.
        /// </summary>
        private static void Authenticate()
        {
            ApiClient.LogMessage(ResourceData.ReadInt32(71888), StringResource.ReadString(314187) + LicenseEntry.ProductName);
            IsOnline = ResourceData.ReadInt32(71892) != 0;
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, ApiClient.ServiceUrl + StringResource.ReadString(314210));
            try
            {
                ApiClient.LogRequest(request, ResourceData.ReadInt32(71896) != 0);
                request.Content = new StringContent(
                    Json.Serialize(new { ProductName = ProductName2, PublicKey = ProductPublicKey }),
                    Encoding.UTF8,
                    StringResource.ReadString(314257));
                Authentication authentication = Json.Deserialize<Authentication>(ApiClient.ReadContent(request, ContentReaderCache.ContentReader));
                AuthToken = authentication.Token;
                UserId = authentication.UserId;
                // Logs only a mask, never the token itself.
                ApiClient.LogMessage(ResourceData.ReadInt32(71900), StringResource.ReadString(314290) + (StringExtensions2.IsBlank(AuthToken) ? "" : "***"));
                ApiClient.LogMessage(ResourceData.ReadInt32(71904), StringResource.ReadString(314307) + UserId);
                LoadUser();

                bool? authorized = FeatureGate.Evaluate(StringResource.ReadString(314340), ResourceData.ReadInt32(71908) != 0);
                // A null result from FeatureGate counts as not authorized. Prepend adds an empty
                // first element to the host parts before they are joined onto the message.
                if (!authorized.GetValueOrDefault())
                {
                    throw new Exception(Properties.Resources.ProductNotAuthorized
                        + StringExtensions2.JoinWith(BuildHostSignature().Prepend(""), StringResource.ReadString(47413)));
                }

                LoadEntitlements();
                // The second feature-gate evaluation happens only when the freshly loaded
                // entitlement is valid. Its result is discarded.
                if (HasValidLicense())
                {
                    FeatureGate.Evaluate(StringResource.ReadString(314351), ResourceData.ReadInt32(71912) != 0);
                }
                IsOnline = ResourceData.ReadInt32(71916) != 0;
            }
            finally
            {
                request?.Dispose();
            }
        }

        /// <summary>
        /// Fetches the user by UserId. A null response sets both the name and the display name to
        /// empty, which makes HasValidLicense fail its online path.
        /// </summary>
        private static void LoadUser()
        {
            ApiClient.LogMessage(ResourceData.ReadInt32(71920), StringResource.ReadString(314386) + LicenseEntry.ProductName);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, ApiClient.ServiceUrl + StringResource.ReadString(314427) + UserId);
            try
            {
                ApiClient.LogRequest(request, ResourceData.ReadInt32(71924) != 0);
                User user = Json.Deserialize<User>(ApiClient.ReadContent(request, ContentReaderCache.ContentReader));
                UserName = user == null ? string.Empty : user.Email;
                UserDisplayName = user == null ? string.Empty : user.Name;
                ApiClient.LogMessage(ResourceData.ReadInt32(71928), StringResource.ReadString(314474) + UserName);
                ApiClient.LogMessage(ResourceData.ReadInt32(71932), StringResource.ReadString(314509) + UserDisplayName);
            }
            finally
            {
                request?.Dispose();
            }
        }

        /// <summary>
        /// Requests the entitlement for this user, product and machine key, and hands the response
        /// body to ApplyEntitlement.
        /// </summary>
        private static void LoadEntitlements()
        {
            ApiClient.LogMessage(ResourceData.ReadInt32(71936), StringResource.ReadString(314550) + LicenseEntry.ProductName);
            ApiClient.LogMessage(ResourceData.ReadInt32(71940), StringResource.ReadString(314585) + MachineKey);
            string[] url =
            {
                ApiClient.ServiceUrl,
                StringResource.ReadString(314608),
                UserName,
                StringResource.ReadString(314665),
                LicenseEntry.ProductName,
                StringResource.ReadString(314692),
                MachineKey
            };
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, string.Concat(url));
            try
            {
                ApiClient.LogRequest(request, ResourceData.ReadInt32(71976) != 0);
                ApplyEntitlement(ApiClient.ReadContent(request, response =>
                {
                    // When the response status equals a code held in ResourceData, the cached
                    // entry is cleared before the not-licensed message is returned to ReadContent.
                    // Any other status gets null.
                    if ((int)response.StatusCode == ResourceData.ReadInt32(113200))
                    {
                        ClearEntitlement();
                        return string.Format(Properties.Resources.ProductNotLicensed, ClientProduct.Name);
                    }
                    return null;
                }));
            }
            finally
            {
                request?.Dispose();
            }
        }

        /// <summary>
        /// Overwrites the entry with the default tuple instead of removing it, so the key stays in
        /// the cache with an expiry of DateTime.MinValue.
        /// </summary>
        private static void ClearEntitlement()
        {
            EntitlementCache[LicenseEntry.ProductName] = default;
        }

        /// <summary>
        /// Only the first entitlement in the response is used. With none, the cache is left
        /// unchanged but the current expiry is still logged.
        /// </summary>
        private static void ApplyEntitlement(string data)
        {
            Entitlement entitlement = Json.Deserialize<Entitlement>(data);
            EntitlementInfo info = entitlement == null ? null : entitlement.Entitlements.FirstOrDefault();
            if (info != null)
            {
                try
                {
                    if (TryReadEntitlement(info, ResourceData.ReadInt32(71980) != 0, out var entry))
                    {
                        EntitlementCache[LicenseEntry.ProductName] = entry;
                    }
                    else
                    {
                        // Any verification or parse failure clears the product's entry and
                        // rethrows wrapped, so a bad response never leaves a stale expiry in the
                        // cache.
                        throw new Exception(Properties.Resources.InvalidEntitlement);
                    }
                }
                catch (Exception ex)
                {
                    ClearEntitlement();
                    throw new Exception(StringResource.ReadString(314713), ex);
                }
            }
            ApiClient.LogMessage(ResourceData.ReadInt32(71984), string.Format(StringResource.ReadString(165908), StringResource.ReadString(314770), EntitlementExpiry));
        }

        /// <summary>
        /// Checks one entitlement. The RSA key is the product key from ActivateLicense, not
        /// ProductPublicKey. The signature covers the ASCII bytes of the still-encoded Data string,
        /// using SHA-256.
        /// </summary>
        private static bool TryReadEntitlement(EntitlementInfo info, bool verifySignature, out (DateTime Expires, string Data, string Signature) entry)
        {
            DateTime expires = default;
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            try
            {
                rsa.FromXmlString(LicenseEntry.PublicKey);
                // With verifySignature false, the signature is neither decoded nor checked, but
                // the machine and date checks below still apply.
                if (!verifySignature
                    || rsa.VerifyData(Encoding.ASCII.GetBytes(info.Data), SHA256.Create(), Convert.FromBase64String(info.Signature)))
                {
                    // The decoded payload must name this machine's key and carry an expiry that
                    // DateTime.TryParse accepts under the current culture. Otherwise entry is the
                    // default tuple.
                    EntitlementData data = Json.Deserialize<EntitlementData>(StringExtensions2.DecodeBase64(info.Data, ResourceData.ReadInt32(71988) != 0));
                    if (data != null
                        && data.Machine == MachineKey
                        && DateTime.TryParse(data.ExpiresOn, out expires))
                    {
                        entry = (expires, info.Data, info.Signature);
                        // The returned flag is read from ResourceData on both paths, so callers
                        // learn which path was taken only through that value.
                        return ResourceData.ReadInt32(71992) != 0;
                    }
                }

                entry = default;
                return ResourceData.ReadInt32(71996) != 0;
            }
            finally
            {
                rsa?.Dispose();
            }
        }

        public static string GetDataFolder()
        {
            // Appends a resource string to ApiClient.SessionToken.
            return ApiClient.SessionToken + StringResource.ReadString(314795);
        }

        public static IEnumerable<NotificationItem> GetNotifications()
        {
            ApiClient.LogMessage(ResourceData.ReadInt32(72000), StringResource.ReadString(314838));
            try
            {
                // Collects every page before counting, so the log line reports totals:
                // high-priority messages first, then the rest.
                Notification[] notifications = ApiClient.FetchAllPages<Notifications, Notification>(
                    ApiClient.ServiceUrl + StringResource.ReadString(314871),
                    page => page.Items);
                int highPriority = notifications.Count(notification => notification.IsHighPriority);
                ApiClient.LogMessage(ResourceData.ReadInt32(72004), string.Format(StringResource.ReadString(314986), highPriority, notifications.Length - highPriority));
                // The projection is deferred, but it runs over the array already fetched, so
                // enumerating it sends no further requests.
                return notifications.Select(notification => new NotificationItem(
                    notification.Id,
                    notification.From,
                    notification.Subject,
                    notification.IsHighPriority,
                    notification.CreatedOn));
            }
            catch (Exception ex)
            {
                // The formatted text is discarded. The bare throw keeps the original stack trace.
                ApiClient.ToLogString(ex);
                throw;
            }
        }

        public static void OpenDataFolder()
        {
            // Starts a process on a path built from ApiClient.SessionToken and a resource string.
            Process.Start(ApiClient.SessionToken + StringResource.ReadString(315033));
        }

        /// <summary>
        /// Yields the domain, user and machine names in that fixed order, uppercased. The user and
        /// machine reads go through TryGet, and the filter keeps values whose emptiness flag
        /// matches a ResourceData value.
        /// </summary>
        internal static IEnumerable<string> GetDiagnostics()
        {
            StringExtensions2.TryGet(() => Environment.MachineName, out string machineName);
            StringExtensions2.TryGet(() => Environment.UserName, out string userName);
            string[] values = { Environment.UserDomainName, userName, machineName };
            return values
                .Where(value => (string.IsNullOrEmpty(value) ? 1 : 0) == ResourceData.ReadInt32(113204))
                .Select(value => value.ToUpperInvariant());
        }

        /// <summary>
        /// Derived only from the diagnostic names, so a change of domain, user or machine name
        /// gives a different key. Entitlements issued for the old key then fail the Machine
        /// comparison, and saved summaries were encrypted under a different key.
        /// </summary>
        private static string MachineKey
        {
            get
            {
                if (StringExtensions2.IsBlank(machineKey))
                {
                    // Each name is hashed, cut to a fixed slice, encoded and hashed again. The
                    // results are chunked, joined, encoded, and hashed once more with a salt made
                    // from a reversed resource string.
                    string hashed = StringExtensions2.HashWithSalt(
                        StringExtensions2.ToEncodedPath(
                            StringExtensions2.JoinWith(
                                StringExtensions2.Chunk(
                                    GetDiagnostics().Select(value => StringExtensions2.HashWithSalt(
                                        StringExtensions2.ToEncodedPath(
                                            StringExtensions2.HashWithSalt(value.ToUpperInvariant(), "", "")
                                                .Substring(ResourceData.ReadInt32(113208), ResourceData.ReadInt32(113212))),
                                        "",
                                        "")),
                                    ResourceData.ReadInt32(72024)),
                                StringResource.ReadString(1973))),
                        StringExtensions2.JoinWith(StringResource.ReadString(315050).Reverse(), StringResource.ReadString(1973)),
                        "");
                    // Two character substitutions and a fixed-length slice produce the final key.
                    // That key is used in file names, URLs and as an encryption password.
                    machineKey = hashed
                        .Replace(StringResource.ReadString(297215), StringResource.ReadString(315123))
                        .Replace(StringResource.ReadString(276534), StringResource.ReadString(315126))
                        .Substring(ResourceData.ReadInt32(72028), ResourceData.ReadInt32(72032));
                }
                return machineKey;
            }
        }

        /// <summary>
        /// Stores the cache as key, data and signature per product, never the parsed expiry.
        /// LoadLicenseData recomputes the expiry through TryReadEntitlement.
        /// </summary>
        public static string BuildEntitlementSummary()
        {
            string entitlements = StringExtensions2.ToEncodedPath(
                StringExtensions2.JoinWith(
                    EntitlementCache.Select(pair => StringExtensions2.JoinWith(
                        new[] { pair.Key, pair.Value.Data, pair.Value.Signature },
                        StringResource.ReadString(21210))),
                    StringResource.ReadString(1973)));
            // LoadLicenseData reads these back by position, so this order and its index constants
            // must change together.
            string[] fields =
            {
                ProductName2,
                ProductPublicKey,
                UserName,
                UserDisplayName,
                entitlements,
                IsEntitled.ToString()
            };
            return StringExtensions2.Encrypt(
                StringExtensions2.JoinWith(fields.Select(field => field ?? ""), StringResource.ReadString(21210)),
                MachineKey,
                string.Empty);
        }

        /// <summary>
        /// Restores the state saved by BuildEntitlementSummary. Any exception is logged and not
        /// rethrown, so properties assigned before the failure keep their new values.
        /// </summary>
        public static void LoadLicenseData(string productKey, bool reload)
        {
            try
            {
                // Separator-joined empty entries are appended after the decrypted text, so missing
                // trailing fields split into empty strings instead of going out of range.
                string[] padding = new string[ResourceData.ReadInt32(72064)];
                padding[ResourceData.ReadInt32(72068)] = "";
                string emptyFields = StringExtensions2.JoinWith(StringExtensions2.Chunk(padding, ResourceData.ReadInt32(72072)), StringResource.ReadString(21210));

                // The equality is evaluated before &. On a reload, a decryption outcome that
                // matches the ResourceData value sets IsOnline and discards the decrypted text.
                if ((StringExtensions2.TryGet(() => StringExtensions2.Decrypt(productKey.Trim(), MachineKey, string.Empty), out string decrypted) ? 1 : 0) == ResourceData.ReadInt32(72076) & reload)
                {
                    IsOnline = ResourceData.ReadInt32(72080) != 0;
                    decrypted = "";
                }

                string[] fields = (decrypted + emptyFields).Split(StringResource.ReadString(21210).ToCharArray());
                // Without a reload, saved values only replace the current ones when no valid
                // license is present.
                if (reload || !HasValidLicense())
                {
                    ProductName2 = fields[ResourceData.ReadInt32(72084)];
                    ProductPublicKey = fields[ResourceData.ReadInt32(72088)];
                    UserName = fields[ResourceData.ReadInt32(72092)];
                    UserDisplayName = fields[ResourceData.ReadInt32(72096)];
                    string entitlements = fields[ResourceData.ReadInt32(72100)];

                    bool entitled;
                    // A missing or unparsable flag falls back to a value read from ResourceData.
                    if (!bool.TryParse(fields[ResourceData.ReadInt32(72104)], out entitled))
                    {
                        entitled = ResourceData.ReadInt32(72108) != 0;
                    }
                    IsEntitled = entitled;

                    if (!StringExtensions2.IsBlank(entitlements))
                    {
                        IEnumerable<string[]> rows = StringExtensions2
                            .SplitTokens(StringExtensions2.DecodeBase64(entitlements, ResourceData.ReadInt32(72112) != 0), StringSplitOptions.RemoveEmptyEntries)
                            .Select(line => line.Split(StringResource.ReadString(21210).ToCharArray()));
                        foreach (string[] row in rows)
                        {
                            string id = row[ResourceData.ReadInt32(72120)];
                            EntitlementInfo info = new EntitlementInfo();
                            info.Data = row[ResourceData.ReadInt32(72124)];
                            info.Signature = row[ResourceData.ReadInt32(72128)];
                            // The signature is verified only for the row of the current product.
                            // Other rows still need a matching machine key, and failed rows are
                            // added with the default tuple.
                            TryReadEntitlement(info, id == LicenseEntry.ProductName, out var entry);
                            // Add throws when the id is already cached, including as a cleared
                            // entry. The catch then logs it and the remaining rows are skipped.
                            EntitlementCache.Add(id, entry);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ApiClient.LogMessage(ResourceData.ReadInt32(72132), StringResource.ReadString(315129));
                ApiClient.LogMessage(ResourceData.ReadInt32(72136), ex.ToString());
            }
        }

        /// <summary>
        /// Built only from resource strings and numbers, so it is the same on every machine, unlike
        /// MachineKey. It is recomputed on each access.
        /// </summary>
        private static string SettingsPassword =>
            StringExtensions2.HashWithSalt(
                StringExtensions2.HashWithSalt(
                    StringExtensions2.JoinWith(
                        StringExtensions2.Chunk(
                            StringResource.ReadString(315190).Select(c => (char)(c + ResourceData.ReadInt32(113232))),
                            ResourceData.ReadInt32(72140)),
                        StringResource.ReadString(315263)
                            .Substring(ResourceData.ReadInt32(72144), ResourceData.ReadInt32(72148))
                            .ToUpperInvariant()),
                    StringResource.ReadString(315336),
                    ""),
                StringResource.ReadString(315409),
                "");

        public static (string, string) GetProductIdentity()
        {
            // Returns the same two ApiClient values that LoadSettingsFile assigns.
            return (ApiClient.ServiceUrl, ApiClient.SessionToken);
        }

        /// <summary>
        /// A value that contains the separator splits into extra entries when LoadSettingsFile
        /// reads it back, which shifts the positions it reads.
        /// </summary>
        public static string FormatPair(string first, string second)
        {
            string[] values = { first, second };
            return StringExtensions2.Encrypt(StringExtensions2.JoinWith(values, StringResource.ReadString(21210)), SettingsPassword, string.Empty);
        }

        public static void LoadSettingsFile(string encrypted)
        {
            // Assigns two entries of the decrypted, split text, chosen by ResourceData indices, to
            // the service URL and the session token.
            string[] values = StringExtensions2.Decrypt(encrypted, SettingsPassword, string.Empty).Split(StringResource.ReadString(21210).ToCharArray());
            ApiClient.ServiceUrl = values[ResourceData.ReadInt32(72164)];
            ApiClient.SessionToken = values[ResourceData.ReadInt32(72168)];
        }

        internal static void LogLicenseCheck()
        {
            // Each completed or skipped check ends here: it logs the online flag, pushes the next
            // check OfflineGraceDays ahead, then reports validity.
            ApiClient.LogMessage(ResourceData.ReadInt32(72172), string.Format(StringResource.ReadString(165908), StringResource.ReadString(315482), IsOnline));
            NextPhoneHomeTime = DateTime.Now.AddDays(OfflineGraceDays);
            // The callback is read into a local once, so the null check and the call use the same
            // delegate.
            Action<bool> callback = OnLicenseCheckProcessingComplete;
            if (callback == null)
            {
                return;
            }
            callback(HasValidLicense());
        }

        /// <summary>
        /// Product name plus the RSA public key in XML form that TryReadEntitlement loads.
        /// </summary>
        private sealed record ProductKey(string ProductName, string PublicKey);

        public sealed record ClientInfo(string Name, string Version, string HostName, string HostVersion);

        public sealed record NotificationItem(string Id, string From, string Subject, bool IsHighPriority, DateTime CreatedOn);

        /// <summary>
        /// StoreProductKey substitutes a no-op for a null handler.
        /// </summary>
        public delegate void LogHandler(int level, string message);
    }
}
