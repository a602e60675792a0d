/*
 * Converts enums and nullable enums to and from JSON strings with Json.NET. It uses an EnumMember
 * attribute's Value when present and the field name otherwise. For example, a field Foo marked
 * with Value "foo" is written as "foo" and read back from "foo". Reading an unknown string or a
 * non-string token gives null for nullable enums. For plain enums it gives the member whose wire
 * name is "Unknown", or else the first name Enum.GetNames returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Solmevio.Json
{
    class StringEnumConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            Type t = IsNullableType(objectType)
                ? Nullable.GetUnderlyingType(objectType)
                : objectType;

            return t.IsEnum;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            bool isNullable = IsNullableType(objectType);
            Type enumType = isNullable
                ? Nullable.GetUnderlyingType(objectType)
                : objectType;

            // Maps wire name to field name; Add throws if two fields end up with the same wire
            // name.
            var names = new Dictionary<string, string>();
            FieldInfo[] fields = enumType.GetFields();
            foreach (FieldInfo field in fields)
            {
                var name = field.GetCustomAttributes(typeof(EnumMemberAttribute), true)
                        .Cast<EnumMemberAttribute>()
                        .Select(a => a.Value)
                        .SingleOrDefault() ?? field.Name;
                names.Add(name, field.Name);
            }

            if (reader.TokenType == JsonToken.String)
            {
                string enumText = reader.Value.ToString();


                if (!string.IsNullOrEmpty(enumText) && names.ContainsKey(enumText))
                {
                    // The lookup is case-sensitive, so "FOO" does not match "foo".
                    return Enum.Parse(enumType, names[enumText]);
                }
            }

            if (!isNullable)
            {
                var firstValue = names.ContainsKey("Unknown") ? names["Unknown"] : Enum.GetNames(enumType).First();
                return Enum.Parse(enumType, firstValue);
            }

            return null;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writes the EnumMember value when present, otherwise the field name.
            string fieldName = value.ToString();
            // GetField returns null when ToString gives no single member name, such as for an
            // undefined number; the ToString text is then written as is.
            FieldInfo field = value.GetType().GetField(fieldName);
            string name = field == null
                ? null
                : field.GetCustomAttributes(typeof(EnumMemberAttribute), true)
                    .Cast<EnumMemberAttribute>()
                    .Select(a => a.Value)
                    .SingleOrDefault();
            writer.WriteValue(name ?? fieldName);
        }
        private bool IsNullableType(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
