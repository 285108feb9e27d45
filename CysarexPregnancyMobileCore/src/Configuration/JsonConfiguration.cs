/*
 * Installs one set of Json.NET defaults, so every JsonConvert call without its own settings uses
 * camel-case names, HTML-escaped strings, omitted nulls and a custom properties converter.
 */
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Configuration
{
    public static class JsonConfiguration
    {
        public static void Configure()
        {
            JsonConvert.DefaultSettings = () => SerializerSettings;
        }

        public static JsonSerializerSettings SerializerSettings
        {
            get
            {
                // A new settings object is built on every read, so a change a caller makes to one
                // does not reach others. Dates use a compact pattern with no offset and are read
                // as local time.
                return new JsonSerializerSettings
                {
                    StringEscapeHandling = StringEscapeHandling.EscapeHtml,
                    ContractResolver = new CamelCasePropertyNamesContractResolver(),
                    NullValueHandling = NullValueHandling.Ignore,
                    Converters =
                    {
                        new PropertiesConverter(),
                        new IsoDateTimeConverter
                        {
                            DateTimeFormat = "yyyyMMddTHHmmss",
                            DateTimeStyles = DateTimeStyles.AssumeLocal
                        }
                    }
                };
            }
        }
    }
}
