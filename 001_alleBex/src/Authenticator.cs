/*
 * Keeps the add-in's sign-in and licence state for the current product. Credentials, an account id
 * and a per-product entitlement cache live in Settings.Default, while ApiClient holds the token
 * and the user and company ids. Login decides when to contact the service; Authenticate then posts
 * the credentials, FetchUser fills the ids, and FetchEntitlements stores a checked expiry under
 * ProductSettings.ProductCode, which IsAuthenticated and StatusText read back. A fingerprint built
 * from hashed host names binds entitlements to the machine and keys the record that
 * BuildEntryRecord writes and LoadSettings reads. Logout and RegisterPhoneHome reset the next
 * contact time and queue a refresh of the ribbon button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.LorbenixApi;
using static alleBex.Core.Revit.LorbenixApi.Responses;
using alleBex.Core.Revit.ProductInfo.Forms;

namespace alleBex
{
	internal static class Authenticator
	{
		/// <summary>
		/// Blank means the fingerprint must be rebuilt on the next read; ApplyCustomData blanks it
		/// when the machine-name setting changes.
		/// </summary>
		private static string cachedMachineFingerprint;

		static Authenticator()
		{
			// The first contact is deferred by a table-given number of minutes, so Login will not
			// call the service before then unless force is set.
			NextPhoneHomeTime = DateTime.Now.AddMinutes(DimensionTable.GetDouble(20908));
		}

		internal static string PublicKey { get; set; }

		internal static PushButton LoginButton { get; set; }

		internal static string UserName
		{
			get
			{
				return (string)Settings.Default[ResourceStrings.Get(95248)] ?? "";
			}
			set
			{
				Settings.Default[ResourceStrings.Get(95248)] = value;
			}
		}

		internal static string Password
		{
			get
			{
				return (string)Settings.Default[ResourceStrings.Get(95321)] ?? "";
			}
			private set
			{
				Settings.Default[ResourceStrings.Get(95321)] = value;
			}
		}

		internal static bool RememberLogin
		{
			get
			{
				// A missing setting reads as null and so counts as false.
				bool? remember = (bool?)Settings.Default[ResourceStrings.Get(95394)];
				return remember.GetValueOrDefault();
			}
			set
			{
				Settings.Default[ResourceStrings.Get(95394)] = value;
			}
		}

		private static Dictionary<string, (DateTime, string, string)> EntitlementCache
		{
			get
			{
				// Created and stored on first read, so writes made through this getter land in
				// Settings; each tuple is (expiry, signed data, signature).
				Dictionary<string, (DateTime, string, string)> cache = (Dictionary<string, (DateTime, string, string)>)Settings.Default[ResourceStrings.Get(95467)];
				if (cache == null)
				{
					cache = new Dictionary<string, (DateTime, string, string)>();
					Settings.Default[ResourceStrings.Get(95467)] = cache;
				}
				return cache;
			}
		}

		private static DateTime NextPhoneHomeTime { get; set; }

		private static DateTime EntitlementExpiration
		{
			get
			{
				(DateTime, string, string) entry = EntitlementCache.GetValueOrDefault(ProductSettings.ProductCode, default((DateTime, string, string)));
				return entry.Item1;
			}
		}

		private static string AccountId
		{
			get
			{
				return (string)Settings.Default[ResourceStrings.Get(95540)] ?? "";
			}
			set
			{
				Settings.Default[ResourceStrings.Get(95540)] = value;
			}
		}

		internal static bool Login(bool showDialog, string userName = null, string password = null, bool force = false)
		{
			// A non-blank userName replaces the stored credentials; a null password is stored as
			// "".
			if (!userName.IsBlank())
			{
				UserName = userName;
				Password = password ?? "";
			}
			// The service is contacted only when both stored credentials are non-blank and either
			// force is set or the next contact time has passed.
			if (!UserName.IsBlank() && !Password.IsBlank() && (force || DateTime.Now > NextPhoneHomeTime))
			{
				// A call with no credentials passed and RememberLogin off calls Logout instead of
				// contacting the service.
				if (userName.IsBlank() && password.IsBlank() && !RememberLogin)
				{
					Logout();
				}
				else
				{
					try
					{
						// The next contact time moves forward before the task starts, so calls
						// made while it runs do not start another one.
						NextPhoneHomeTime = DateTime.Now.AddHours(DimensionTable.GetDouble(20624));
						Task task = Task.Run(() => Authenticate());
						if (force)
						{
							Logger2.Instance?.LogInfo(ProductSettings.ProductCode + ResourceStrings.Get(95613));
							TimeSpan timeout = TimeSpan.FromSeconds(DimensionTable.GetDouble(20632));
							// A timeout, or a faulted Authenticate surfacing from Wait, is caught
							// below and rethrown as LoginFailed with the logged detail.
							if (!task.Wait((int)timeout.TotalMilliseconds))
							{
								throw new TimeoutException(StatusMessages.LoginTimedOut);
							}
						}
						else
						{
							// Without force the call returns at once, and Logout runs once the
							// task ends, whether it succeeded or failed; the task's exception is
							// not read here.
							task.ContinueWith(t => Logout());
						}
					}
					catch (Exception ex)
					{
						Logger2.Instance?.LogWarn(ProductSettings.ProductCode + ResourceStrings.Get(95656));
						string message = ApiClient.ToLogString(ex);
						if (force)
						{
							throw new Exception(StatusMessages.LoginFailed + ResourceStrings.Get(2859) + message);
						}
					}
					finally
					{
						if (force)
						{
							// In the forced path Logout runs on success and on failure, before any
							// exception leaves this method.
							Logout();
						}
					}
				}
			}
			bool authenticated = IsAuthenticated();
			// The result, as 0 or 1, is compared with a table value; when they match and
			// showDialog is set the dialog opens and the state is read again.
			if ((authenticated ? 1 : 0) == DimensionTable.GetInt32(20640) & showDialog)
			{
				LoginDialog.ShowLogin(force);
				authenticated = IsAuthenticated();
			}
			return authenticated;
		}

		internal static bool IsAuthenticated()
		{
			// With both ids set, the answer is whether the cached expiry for the current product
			// lies in the future; otherwise a table value decides.
			if (!ApiClient.UserId.IsBlank() && !ApiClient.CompanyId.IsBlank())
			{
				return EntitlementExpiration > DateTime.Now;
			}
			return DimensionTable.GetInt32(20644) != 0;
		}

		internal static string StatusText
		{
			get
			{
				if (IsAuthenticated())
				{
					string label = StatusMessages.ExpirationLabel;
					string expiration;
					// Since authentication with both ids set requires a future expiry, the Expired
					// text appears only when the table value alone made IsAuthenticated true.
					if (!(EntitlementExpiration < DateTime.Now))
					{
						expiration = EntitlementExpiration.ToString(ResourceStrings.Get(95705));
					}
					else
					{
						expiration = StatusMessages.Expired;
					}
					return label + expiration;
				}
				return "";
			}
		}

		internal static void RegisterPhoneHome()
		{
			// EnsureStarted must come first so that Current refers to a running queue.
			IdleActionQueue.EnsureStarted();
			IdleActionQueue queue = IdleActionQueue.Current;
			queue.Enqueue(ResourceStrings.Get(95708), InitializeButton);
		}

		/// <summary>
		/// Each step blocks on .Result, and any non-success status throws from
		/// EnsureSuccessStatusCode and ends the chain, so later steps keep their old values.
		/// </summary>
		private static void Authenticate()
		{
			Logger2.Instance?.LogDebug(ResourceStrings.Get(95747) + ProductSettings.ProductCode);
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, ApiClient.ServiceUrl + ResourceStrings.Get(95770));
			try
			{
				ApiClient.LogRequest(request, DimensionTable.GetInt32(20648) != 0);
				request.Content = new StringContent(Json.Serialize(new { UserName, Password }), Encoding.UTF8, ResourceStrings.Get(76811));
				SettingsState.SetDirty(DimensionTable.GetInt32(20652) != 0);
				HttpResponseMessage response = ApiClient.Client.SendAsync(request).Result;
				response.EnsureSuccessStatusCode();
				Authentication authentication = Json.Deserialize<Authentication>(response.Content.ReadAsStringAsync().Result);
				ApiClient.AccessToken = authentication.Token;
				// AccountId has to be stored before FetchUser, which builds its URL from it.
				AccountId = authentication.TokenUserName;
				Logger2.Instance?.LogDebug(ResourceStrings.Get(95817));
				Logger2.Instance?.LogDebug(ResourceStrings.Get(95834) + AccountId);
				FetchUser();
				bool? tracked = Telemetry.TrackEvent(ResourceStrings.Get(95867), DimensionTable.GetInt32(20656) != 0);
				// A null or false telemetry result throws before FetchEntitlements, so the
				// entitlement is not refreshed.
				if (!tracked.GetValueOrDefault())
				{
					throw new Exception(StatusMessages.TelemetryFailed);
				}
				FetchEntitlements();
				SettingsState.SetDirty(DimensionTable.GetInt32(20660) != 0);
			}
			finally
			{
				if (request != null)
				{
					request.Dispose();
				}
			}
		}

		private static void FetchUser()
		{
			Logger2.Instance?.LogDebug(ResourceStrings.Get(95878) + ProductSettings.ProductCode);
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, ApiClient.ServiceUrl + ResourceStrings.Get(95919) + AccountId);
			try
			{
				ApiClient.LogRequest(request, DimensionTable.GetInt32(20664) != 0);
				HttpResponseMessage response = ApiClient.Client.SendAsync(request).Result;
				response.EnsureSuccessStatusCode();
				User user = Json.Deserialize<User>(response.Content.ReadAsStringAsync().Result);
				// A null user body clears both ids, which makes IsAuthenticated fall back to the
				// table value.
				ApiClient.UserId = user == null ? string.Empty : user.userId;
				ApiClient.CompanyId = user == null ? string.Empty : user.companyId;
				Logger2.Instance?.LogDebug(ResourceStrings.Get(95966) + ApiClient.UserId);
				Logger2.Instance?.LogDebug(ResourceStrings.Get(96001) + ApiClient.CompanyId);
			}
			finally
			{
				if (request != null)
				{
					request.Dispose();
				}
			}
		}

		private static void FetchEntitlements()
		{
			Logger2.Instance?.LogDebug(ResourceStrings.Get(96042) + ProductSettings.ProductCode);
			Logger2.Instance?.LogDebug(ResourceStrings.Get(96077) + MachineFingerprint);
			HttpMethod method = HttpMethod.Get;
			// Service URL, fixed segments, user id, product code and fingerprint are placed at
			// table-given positions and joined with no separator.
			string[] urlParts = new string[DimensionTable.GetInt32(20668)];
			urlParts[DimensionTable.GetInt32(20672)] = ApiClient.ServiceUrl;
			urlParts[DimensionTable.GetInt32(20676)] = ResourceStrings.Get(96100);
			urlParts[DimensionTable.GetInt32(20680)] = ApiClient.UserId;
			urlParts[DimensionTable.GetInt32(20684)] = ResourceStrings.Get(96157);
			urlParts[DimensionTable.GetInt32(20688)] = ProductSettings.ProductCode;
			urlParts[DimensionTable.GetInt32(20692)] = ResourceStrings.Get(96184);
			urlParts[DimensionTable.GetInt32(20696)] = MachineFingerprint;
			HttpRequestMessage request = new HttpRequestMessage(method, string.Concat(urlParts));
			try
			{
				ApiClient.LogRequest(request, DimensionTable.GetInt32(20700) != 0);
				HttpResponseMessage response = ApiClient.Client.SendAsync(request).Result;
				try
				{
					response.EnsureSuccessStatusCode();
				}
				catch when ((uint)(response.StatusCode == (HttpStatusCode)DimensionTable.GetInt32(20704) ? 1 : 0) > (uint)DimensionTable.GetInt32(20708))
				{
					ClearEntitlementCache();
					throw;
				}
				Entitlement entitlement = Json.Deserialize<Entitlement>(response.Content.ReadAsStringAsync().Result);
				// Only the first data item is used; a null body or empty list leaves the cache
				// unchanged, and the log line below shows the old expiry.
				EntitlementInfo info = entitlement?.data.FirstOrDefault();
				if (info != null)
				{
					try
					{
						(DateTime, string, string) entry;
						if (TryReadEntitlement(info, DimensionTable.GetInt32(20712) != 0, out entry))
						{
							EntitlementCache[ProductSettings.ProductCode] = entry;
						}
						else
						{
							throw new Exception(StatusMessages.InvalidEntitlement);
						}
					}
					catch (Exception ex)
					{
						// A failed check, or a bad signature or payload, clears the product's
						// entry and is wrapped in a new exception, which Login sees as a failure.
						ClearEntitlementCache();
						throw new Exception(ResourceStrings.Get(96205), ex);
					}
				}
				Logger2.Instance?.LogDebug(string.Format(ResourceStrings.Get(96262), ResourceStrings.Get(96281), (object)EntitlementExpiration));
			}
			finally
			{
				if (request != null)
				{
					request.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads PublicKey as an XML RSA key. When verify is set, the signature must match the
		/// UTF-8 bytes of secureData under SHA-256. The decoded payload must carry a ClientId equal
		/// to this machine's fingerprint and a parseable expiry. On any failure entry is the
		/// default tuple, and both return values come from the table.
		/// </summary>
		private static bool TryReadEntitlement(EntitlementInfo info, bool verify, out (DateTime, string, string) entry)
		{
			DateTime expiration = default(DateTime);
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			try
			{
				rsa.FromXmlString(PublicKey);
				// Convert.FromBase64String throws a FormatException on malformed signature text;
				// callers catch it.
				if (verify && !rsa.VerifyData(Encoding.UTF8.GetBytes(info.secureData), SHA256.Create(), Convert.FromBase64String(info.secureSignature)))
				{
					entry = default((DateTime, string, string));
					return DimensionTable.GetInt32(20724) != 0;
				}
				EntitlementData data = Json.Deserialize<EntitlementData>(info.secureData.DecodeBase64(DimensionTable.GetInt32(20716) != 0));
				if (data != null && data.ClientId == MachineFingerprint && DateTime.TryParse(data.ExpirationDate, out expiration))
				{
					entry = (expiration, info.secureData, info.secureSignature);
					if (verify)
					{
						// Custom settings are applied only from a signature-checked entitlement.
						ApplyCustomData(data);
					}
					return DimensionTable.GetInt32(20720) != 0;
				}
				entry = default((DateTime, string, string));
				return DimensionTable.GetInt32(20724) != 0;
			}
			finally
			{
				if (rsa != null)
				{
					rsa.Dispose();
				}
			}
		}

		/// <summary>
		/// A null CustomData is treated as "", and a null deserialize result becomes a default
		/// CustomData. LicenseLevel and the machine-name flag are always taken from it, but a blank
		/// UpdateChannel leaves the channel as it is. Errors are logged with the raw text and not
		/// rethrown, so the entitlement still stands.
		/// </summary>
		private static void ApplyCustomData(EntitlementData data)
		{
			try
			{
				string json = data.CustomData ?? "";
				CustomData customData = Json.Deserialize<CustomData>(json) ?? new CustomData();
				if (customData.LicenseLevel != ProductSettings.LicenseLevel)
				{
					ProductSettings.LicenseLevel = customData.LicenseLevel;
					Logger2.Instance?.LogInfo(string.Format(ResourceStrings.Get(55433), ResourceStrings.Get(96306), (object)ProductSettings.LicenseLevel));
				}
				if (!customData.UpdateChannel.IsBlank() && customData.UpdateChannel != ProductSettings.UpdateChannel)
				{
					ProductSettings.UpdateChannel = customData.UpdateChannel;
					Logger2.Instance?.LogInfo(ResourceStrings.Get(96341) + ProductSettings.UpdateChannel);
				}
				if (customData.licensingIgnoreMachineName != IgnoreMachineName)
				{
					IgnoreMachineName = customData.licensingIgnoreMachineName;
					Logger2.Instance?.LogInfo(string.Format(ResourceStrings.Get(55433), ResourceStrings.Get(96362), (object)IgnoreMachineName));
					// The flag changes GetHostNames' output, so the fingerprint and the telemetry
					// visitor id are cleared to be rebuilt on next use.
					cachedMachineFingerprint = string.Empty;
					Telemetry.VisitorIdCache = string.Empty;
				}
			}
			catch (Exception ex)
			{
				Logger2.Instance?.LogError(ResourceStrings.Get(96397));
				Logger2.Instance?.LogError(data.CustomData);
				Logger2.Instance?.LogError(ex);
			}
		}

		private static bool IgnoreMachineName { get; set; }

		internal static IEnumerable<string> GetHostNames()
		{
			string machineName;
			// Retry.TryExecute is given table-given numbers along with the call that reads the
			// name.
			Retry.TryExecute(() => Environment.MachineName, out machineName, null, null, DimensionTable.GetInt32(20728), DimensionTable.GetInt32(20732));
			string domainName;
			Retry.TryExecute(() => Environment.UserDomainName, out domainName, null, null, DimensionTable.GetInt32(20736), DimensionTable.GetInt32(20740));
			string[] names = new string[DimensionTable.GetInt32(20744)];
			names[DimensionTable.GetInt32(20748)] = Environment.UserName;
			names[DimensionTable.GetInt32(20752)] = domainName;
			names[DimensionTable.GetInt32(20756)] = IgnoreMachineName ? null : machineName;
			// Null entries are dropped, including the machine name when IgnoreMachineName is set;
			// the sequence is lazy, so hashing runs only when it is enumerated.
			return names.WhereNotNull().Select(name => Hashing.ComputeHash(name));
		}

		private static string MachineFingerprint
		{
			get
			{
				if (cachedMachineFingerprint.IsBlank())
				{
					// Each name, already hashed in GetHostNames, is hashed again by
					// FormatHostName, and only a table-given number of them are kept.
					string hostNames = string.Join(ResourceStrings.Get(3454), GetHostNames().Select(FormatHostName).Take(DimensionTable.GetInt32(20760)));
					// The characters of a resource string are taken in reverse order and joined by
					// the separator; that whole string is then removed from the encoded text.
					string noise = string.Join(ResourceStrings.Get(3454), Enumerable.Reverse((IEnumerable<char>)ResourceStrings.Get(96482)));
					// Substring throws ArgumentOutOfRangeException if the text left after removals
					// and replacements is shorter than the table-given start plus length.
					cachedMachineFingerprint = hostNames.EncodeText().ReplaceAll(noise, "")
						.Replace(ResourceStrings.Get(96555), ResourceStrings.Get(96558))
						.Replace(ResourceStrings.Get(76369), ResourceStrings.Get(96561))
						.Substring(DimensionTable.GetInt32(20764), DimensionTable.GetInt32(20768));
				}
				return cachedMachineFingerprint;
			}
		}

		private static string FormatHostName(string hashedName)
		{
			// The hash is cut to a table-given slice and then encoded.
			return Hashing.ComputeHash(hashedName).ReplaceAll("", "")
				.Substring(DimensionTable.GetInt32(97068), DimensionTable.GetInt32(97072))
				.EncodeText()
				.ReplaceAll("", "");
		}

		private static string FieldSeparator
		{
			get
			{
				return ResourceStrings.Get(20930);
			}
		}

		internal static string BuildEntryRecord()
		{
			// Each cache entry becomes product code, signed data and signature; the expiry is left
			// out because LoadSettings derives it again through TryReadEntitlement.
			string records = string.Join(ResourceStrings.Get(3454), EntitlementCache.Select(FormatCacheRecord)).EncodeText();
			string[] fields = new string[DimensionTable.GetInt32(20772)];
			fields[DimensionTable.GetInt32(20776)] = UserName;
			fields[DimensionTable.GetInt32(20780)] = Password;
			fields[DimensionTable.GetInt32(20784)] = ApiClient.UserId;
			fields[DimensionTable.GetInt32(20788)] = ApiClient.CompanyId;
			fields[DimensionTable.GetInt32(20792)] = records;
			fields[DimensionTable.GetInt32(20796)] = RememberLogin.ToString();
			// Null fields become "" so every position survives the join; the text is encrypted
			// with MachineFingerprint as key, the same key LoadSettings decrypts with.
			return string.Join(FieldSeparator, fields.Select(field => field ?? "")).Encrypt(MachineFingerprint, string.Empty);
		}

		private static string FormatCacheRecord(KeyValuePair<string, (DateTime, string, string)> record)
		{
			string[] parts = new string[DimensionTable.GetInt32(97076)];
			parts[DimensionTable.GetInt32(97080)] = record.Key;
			// A cleared entry has null data and signature, which the join writes as empty text.
			parts[DimensionTable.GetInt32(97084)] = record.Value.Item2;
			parts[DimensionTable.GetInt32(97088)] = record.Value.Item3;
			return string.Join(FieldSeparator, parts);
		}

		internal static void LoadSettings(string input, bool force)
		{
			bool remember = default(bool);
			try
			{
				// Empty fields appended to the decrypted text make the split yield enough entries,
				// so the index lookups below stay in range even for empty input.
				string padding = string.Join(FieldSeparator, Enumerable.Repeat("", DimensionTable.GetInt32(20800)));
				string decrypted;
				// When Retry's success result equals a table value and force is set, the record is
				// marked dirty and its text discarded, so every field reads as empty.
				if ((Retry.TryExecute(() => input.Trim().Decrypt(MachineFingerprint, string.Empty), out decrypted, null, null, DimensionTable.GetInt32(20804), DimensionTable.GetInt32(20808)) ? 1 : 0) == DimensionTable.GetInt32(20812) & force)
				{
					SettingsState.SetDirty(DimensionTable.GetInt32(20816) != 0);
					decrypted = "";
				}
				string[] fields = (decrypted + padding).Split(FieldSeparator.ToCharArray());
				// Stored values are overwritten only when forced or when not already
				// authenticated.
				if (force || !IsAuthenticated())
				{
					UserName = fields[DimensionTable.GetInt32(20820)];
					Password = fields[DimensionTable.GetInt32(20824)];
					ApiClient.UserId = fields[DimensionTable.GetInt32(20828)];
					ApiClient.CompanyId = fields[DimensionTable.GetInt32(20832)];
					string records = fields[DimensionTable.GetInt32(20836)];
					// Unparsable text falls back to a table-given default.
					if (!bool.TryParse(fields[DimensionTable.GetInt32(20840)], out remember))
					{
						remember = DimensionTable.GetInt32(20844) != 0;
					}
					RememberLogin = remember;
					if (!records.IsBlank())
					{
						IEnumerable<string[]> entries = records.DecodeBase64(DimensionTable.GetInt32(20848) != 0)
							.SplitTokens((StringSplitOptions)DimensionTable.GetInt32(20852))
							.Select(line => line.Split(FieldSeparator.ToCharArray()));
						foreach (string[] entry in entries)
						{
							string productCode = entry[DimensionTable.GetInt32(20856)];
							EntitlementInfo info = new EntitlementInfo();
							info.secureData = entry[DimensionTable.GetInt32(20860)];
							info.secureSignature = entry[DimensionTable.GetInt32(20864)];
							(DateTime, string, string) cached;
							// Only the current product's entry has its signature checked; the
							// others must still match the fingerprint. A failed read stores the
							// default tuple, which has no expiry.
							TryReadEntitlement(info, productCode == ProductSettings.ProductCode, out cached);
							// Add throws when the code is already cached, and a short entry throws
							// on indexing; the catch below logs either one, and later entries are
							// not loaded.
							EntitlementCache.Add(productCode, cached);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger2.Instance?.LogError(ResourceStrings.Get(96564));
				Logger2.Instance?.LogError(ex);
			}
		}

		private static string SettingsKey
		{
			get
			{
				// Built from resource strings on each read: characters shifted by a table offset
				// and truncated, joined by a hashed separator, then two substrings removed. Unlike
				// MachineFingerprint it takes no input from the host.
				IEnumerable<char> shifted = ResourceStrings.Get(96625).Select(c => (char)(c + DimensionTable.GetInt32(97092))).Take(DimensionTable.GetInt32(20868));
				string separator = Hashing.ComputeHash(ResourceStrings.Get(96698).Substring(DimensionTable.GetInt32(20872), DimensionTable.GetInt32(20876)));
				return string.Join(separator, shifted)
					.ReplaceAll(ResourceStrings.Get(96771), "")
					.ReplaceAll(ResourceStrings.Get(96844), "");
			}
		}

		internal static string EncodeSettings()
		{
			string[] fields = new string[DimensionTable.GetInt32(20880)];
			fields[DimensionTable.GetInt32(20884)] = ApiClient.ServiceUrl;
			fields[DimensionTable.GetInt32(20888)] = ApiClient.SessionToken;
			// Field positions here must match the indexes DecodeSettings reads.
			return string.Join(FieldSeparator, fields).Encrypt(SettingsKey, string.Empty);
		}

		internal static void DecodeSettings(string settings)
		{
			// There is no padding or catch here, so text that splits into too few fields throws
			// IndexOutOfRangeException to the caller.
			string[] fields = settings.Decrypt(SettingsKey, string.Empty).Split(FieldSeparator.ToCharArray());
			ApiClient.ServiceUrl = fields[DimensionTable.GetInt32(20892)];
			ApiClient.SessionToken = fields[DimensionTable.GetInt32(20896)];
		}

		/// <summary>
		/// Credentials and cache stay as they are; only the next contact time is reset and a button
		/// refresh queued. Login also reaches this method after each unforced Authenticate.
		/// </summary>
		internal static void Logout()
		{
			Logger2.Instance?.LogDebug(string.Format(ResourceStrings.Get(96262), ResourceStrings.Get(96917), (object)LicenseState.IsOffline));
			NextPhoneHomeTime = DateTime.Now.AddMinutes(DimensionTable.GetDouble(20900));
			RegisterPhoneHome();
		}

		internal static void ClearEntitlementCache()
		{
			// A default tuple is stored rather than the key removed, so the expiry reads as
			// DateTime.MinValue and BuildEntryRecord still writes the product code.
			EntitlementCache[ProductSettings.ProductCode] = default((DateTime, string, string));
		}

		/// <summary>
		/// Runs from the idle queue; LoginButton must be assigned before then, since it is used
		/// without a null check.
		/// </summary>
		private static void InitializeButton()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string resourceName;
			if (!LicenseState.IsOffline)
			{
				resourceName = ResourceStrings.Get(354902);
			}
			else
			{
				resourceName = ResourceStrings.Get(354973);
			}
			BitmapFrame image = BitmapFrame.Create(assembly.GetManifestResourceStream(resourceName));
			LoginButton.LargeImage = image;
			LoginButton.Image = image;
			PushButton button = LoginButton;
			string[] lines = new string[DimensionTable.GetInt32(97052)];
			lines[DimensionTable.GetInt32(97056)] = UserName;
			lines[DimensionTable.GetInt32(97060)] = IsAuthenticated() ? (LicenseState.IsOffline ? StatusMessages.TrialStatus : StatusMessages.LicensedStatus) : StatusMessages.SignedOutStatus;
			lines[DimensionTable.GetInt32(97064)] = LicenseState.IsOffline ? null : StatusText;
			// Null lines are dropped, so offline mode omits the status text; a blank UserName is
			// "" and still takes a line.
			button.ToolTip = string.Join(ResourceStrings.Get(3454), lines.WhereNotNull());
		}
	}
}
