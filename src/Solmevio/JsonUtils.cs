/*
 * Wraps Newtonsoft.Json deserialization in a callback style. The generic overload forwards to the
 * Type-based one and casts the result to T. The Type-based one calls exactly one of onSuccess or
 * onError. Serialize is a direct pass-through to JsonConvert.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solmevio
{
    public static class JsonUtils
    {
        public static void Deserialize<T>(string jsonString, Action<T> onSuccess, Action<string> onError, IList<JsonConverter> converters = null)
        {
            Deserialize(jsonString, typeof(T), result => onSuccess((T)result), onError, converters);
        }

        public static void Deserialize(string jsonString, Type type, Action<object> onSuccess, Action<string> onError, IList<JsonConverter> converters = null)
        {
            object result = null;
            // Kept as the message when parsing succeeds but yields null, for example for the JSON
            // literal null.
            var error = "Json parsed to null";
            try
            {
                // Unknown JSON members are ignored rather than raising an error.
                var settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore,
                    Converters = converters
                };
                result = JsonConvert.DeserializeObject(jsonString, type, settings);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            // A null result from either an exception or parsing goes to onError, so onSuccess
            // never receives null.
            if (result != null)
            {
                onSuccess(result);
            }
            else
            {
                onError(error);
            }
        }

        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
