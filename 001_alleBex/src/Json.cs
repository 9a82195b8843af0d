using Newtonsoft.Json;

namespace alleBex
{
    /// <summary>
    /// Turns objects into JSON text and back, as the service requests and replies need.
    /// </summary>
    internal static class Json
    {
        internal static string Serialize(object value) => JsonConvert.SerializeObject(value);

        internal static T Deserialize<T>(string json) => JsonConvert.DeserializeObject<T>(json ?? "");
    }
}
