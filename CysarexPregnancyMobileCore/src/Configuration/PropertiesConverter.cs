/*
 * Reads a JSON object as the concrete IProperties its "type" field names. The object is loaded
 * whole, the type is read from it, an empty instance is made, and that instance is then filled
 * from the same JSON. Writing is turned off, so Json.NET writes IProperties values with its
 * default handling of their runtime type.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Configuration
{
    /// <summary>
    /// Reads an IProperties as the implementation its "type" names; writing uses the runtime type
    /// </summary>
    public class PropertiesConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(IProperties);
        }

        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // The object is buffered first because "type" may come after other fields, and the
            // reader only moves forward.
            var json = JObject.Load(reader);
            var properties = PropertiesHelper.CreateInstance((string)json.GetValue("type", StringComparison.OrdinalIgnoreCase));
            serializer.Populate(json.CreateReader(), properties);
            return properties;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
