/*
 * Wraps HTTP access to a remote service behind static helpers that share one HttpClient and
 * session settings, stored per user identity in a global registry. FetchAllPages pulls a paged
 * collection 100 records at a time. ReadContent sends a single request and turns a failed response
 * into an exception whose message combines the service's error details. Both helpers stamp
 * requests through LogRequest and report through the LogMessage delegate. ToLogString and
 * FlattenException reduce nested AggregateExceptions to readable text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using static alleBex.Lorbenix.Common.Responses;
using Newtonsoft.Json;
using static alleBex.Lorbenix.QuoteEngine.Definitions;

namespace alleBex
{
    internal static partial class ApiClient
    {
        /// <summary>
        /// Callers can only assign this. While it is unassigned, FetchAllPages treats the service
        /// as reachable.
        /// </summary>
        internal static Func<bool> IsOnline { private get; set; }
        const string PricingDEV = "PRICING_DEV_ID_PLACEHOLDER",
                     PricingProd = "PRICING_PROD_ID_PLACEHOLDER",
                     PriceCheckerAccount = "PRICE_CHECKER_ACCOUNT_PLACEHOLDER";
        /// <summary>
        /// Defaults to a handler that discards everything, so logging calls do nothing until a real
        /// handler is assigned.
        /// </summary>
        internal static LicenseClient.LogHandler LogMessage { get; set; } = (level, message) => { };

        public static HttpClient Client
        {
            get
            {
                // The cached client is keyed by the current identity's HttpClientClassName. The
                // first access creates and registers a client, and later accesses reuse that
                // instance.
                var client = Globals.InformationManager.Resolve(typeof(HttpClient), currentUserIdentity.HttpClientClassName) as HttpClient;
                if (client == null)
                {
                    client = new HttpClient();
                    Globals.InformationManager.Register(typeof(HttpClient), currentUserIdentity.HttpClientClassName, client);
                }
                return client;
            }
        }

        public static string SessionToken
        {
            get
            {
                // Falls back to a built-in default until a value has been registered under the
                // "AuthHeader" key.
                return Globals.InformationManager.Resolve(typeof(string), currentUserIdentity.HttpClientClassName + "AuthHeader") as string ?? "SESSION_TOKEN_PLACEHOLDER";
            }
            internal set
            {
                Globals.InformationManager.Register(typeof(string), currentUserIdentity.HttpClientClassName + "AuthHeader", value);
            }
        }

        public static string ServiceUrl
        {
            get
            {
                return Globals.InformationManager.Resolve(typeof(string), currentUserIdentity.HttpClientClassName + "AuthScheme") as string ?? "https://service.example/";
            }
            internal set
            {
                Globals.InformationManager.Register(typeof(string), currentUserIdentity.HttpClientClassName + "AuthScheme", value);
            }
        }

        public static void LogRequest(this HttpRequestMessage request, bool addHeaderToken = true)
        {
            LogMessage(LogLevels.Debug, $"{request.Method} ({request.RequestUri})");

            // Every call adds a fresh 32-character hex value, because the Guid's hyphens are
            // removed.
            request.Headers.Add("TransactionToken", Guid.NewGuid().ToString().Replace("-", ""));
            if (addHeaderToken)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", LicenseClient.AuthToken);
        }

        public static T[] FetchAllPages<TPaged, T>(string url, Func<TPaged, IEnumerable<T>> onRecordsSelected) where TPaged : PagedDataBase
        {
            LogMessage(LogLevels.Debug, $"Paged get: {typeof(TPaged).Name} -> {typeof(T).Name}");
            Func<bool> isOnline = IsOnline;
            // A null delegate counts as online. Only an explicit false skips the fetch and returns
            // an empty array.
            if (((isOnline == null) ? 1 : (isOnline() ? 1 : 0)) == 0)
            {
                LogMessage(LogLevels.Warning, "Service is currently online: " + bool.FalseString);
                return new T[0];
            }

            List<T> results = new List<T>();
            HttpRequestMessage request;
            int recordsReceived, totalRecords;
            do
            {
                request = new HttpRequestMessage(
                    HttpMethod.Get,
                    string.Format("{0}?limit={1}&offset={2}", url, 100, results.Count)
                    );
                try
                {
                    request.LogRequest();
                    HttpResponseMessage response = Client.SendAsync(request).Result;
                    response.EnsureSuccessStatusCode();
                    string json = response.Content.ReadAsStringAsync().Result;
                    TPaged page = JsonConvert.DeserializeObject<TPaged>(json);
                    if (page == null)
                    {
                        LogMessage(LogLevels.Warning, "Could not read blob");
                        LogMessage(LogLevels.Debug, json);
                        // If the body cannot be deserialized, the loop stops and returns whatever
                        // earlier pages produced.
                        break;
                    }

                    T[] recordsArray = onRecordsSelected(page).ToArray();

                    results.AddRange(recordsArray);
                    recordsReceived = recordsArray.Length;
                    totalRecords = page.entireCount;
                }
                finally
                {
                    // Disposal runs even when the send, the status check or deserialization
                    // throws. The exception still propagates to the caller.
                    request?.Dispose();
                }
            }
            while (results.Count < totalRecords && recordsReceived > 0);

            LogMessage(LogLevels.Debug, $"Retrieved {results.Count} total records.");

            return results.ToArray();
        }

        public static string ReadContent(this HttpRequestMessage request, Func<HttpResponseMessage, string> onReadResponseSuccess = null)
        {
            // A failure while sending is not caught here. It surfaces from .Result, typically
            // wrapped in an AggregateException.
            var response = Client.SendAsync(request).Result;
            var responseAsString = "";
            try
            {
                LogMessage(LogLevels.Debug, $"Response Status: {(int)response.StatusCode} ({response.StatusCode})");
                // The body is read before the status check, so a failed response's body is still
                // available to log and parse below.
                responseAsString = response.Content.ReadAsStringAsync().Result;
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex)
            {
                LogMessage(LogLevels.Error, "" + ex);
                LogMessage(LogLevels.Debug, responseAsString);
                // The callback runs only on this failure path. A null result falls through to the
                // parsed error title, then to the exception message.
                var message = onReadResponseSuccess == null ? StringHolder.Text : onReadResponseSuccess(response);
                Error error;
                try { error = JsonConvert.DeserializeObject<Error>(responseAsString) ?? new Error(); }
                catch (JsonException) { error = new Error(); }
                var separator = "\r\n";
                var lines = new[] { message ?? error.title ?? ex.Message };
                var details = error.errors?.SelectMany(l => l.Value) ?? Array.Empty<string>();
                // Example: a callback returning null, a title of "Bad input" and errors {"x":["too
                // long",""]} produce "Bad input\r\ntoo long". Blank entries are dropped.
                throw new Exception(string.Join(separator,
                    lines.Concat(details).Where(l => !string.IsNullOrWhiteSpace(l)))
                );
            }
            return responseAsString;
        }

        public static string ToLogString(this Exception exception)
        {
            LogMessage(LogLevels.Error, "" + exception);
            return FlattenException(exception, true).Trim();
        }


        internal static string FlattenException(Exception exception, bool inner)
        {
            var fromAggregate = exception as AggregateException;
            if (fromAggregate == null)
                return inner ? exception.Message : null;

            var total = "";
            foreach (var ex in fromAggregate.InnerExceptions)
            {
                var text = FlattenException(ex, false);
                if (text != null)
                    total += text;
                else
                {
                    LogMessage(LogLevels.Error, "" + ex);
                    // Example: an aggregate of exceptions "a" and "b" yields "\r\na\r\nb".
                    // ToLogString then trims this to "a\r\nb".
                    total = string.Concat(total, "\r\n", ex.Message);
                }
            }
            return total;
        }

        /// <summary>
        /// Integer levels rise with severity, from Debug at 0 to Critical at 4.
        /// </summary>
        internal struct LogLevels
        {
            public const int Debug = 0;
            public const int Info = 1;
            public const int Warning = 2;
            public const int Error = 3;
            public const int Critical = 4;
        }
    }
}
