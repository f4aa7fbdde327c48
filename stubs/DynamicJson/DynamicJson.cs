// Stands in for the DynamicJson library (Codeplex.Data), which no package feed serves:
// a dynamic view over JSON that hands on to Newtonsoft.Json. Numbers come back as double,
// nested objects and arrays come back as DynamicJson over the same node (by reference).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Codeplex.Data
{
    [JsonConverter(typeof(Converter))]
    public class DynamicJson : DynamicObject
    {
        readonly JToken token;

        public DynamicJson() : this(new JObject()) { }
        DynamicJson(JToken token) { this.token = token; }

        public static dynamic Parse(string json)
        {
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
                return Wrap(JToken.ReadFrom(reader));
        }

        public static string Serialize(object obj) { return JsonConvert.SerializeObject(obj); }

        static object Wrap(JToken t)
        {
            if (!(t is JValue v)) return new DynamicJson(t);
            return v.Type == JTokenType.Integer || v.Type == JTokenType.Float ? Convert.ToDouble(v.Value) : v.Value;
        }

        static JToken ToToken(object value)
        {
            return value is DynamicJson d ? d.token : value == null ? JValue.CreateNull() : JToken.FromObject(value);
        }

        public bool IsDefined(string name) { return token is JObject o && o.ContainsKey(name); }

        public bool Delete(string name) { return token is JObject o && o.Remove(name); }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            JToken t = ((JObject)token)[binder.Name];
            result = t == null ? null : Wrap(t);
            return t != null;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            ((JObject)token)[binder.Name] = ToToken(value);
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            JToken t = indexes[0] is string s ? ((JObject)token)[s] : token[Convert.ToInt32(indexes[0])];
            result = t == null ? null : Wrap(t);
            return t != null;
        }

        public override bool TrySetIndex(SetIndexBinder binder, object[] indexes, object value)
        {
            if (indexes[0] is string s) ((JObject)token)[s] = ToToken(value);
            else token[Convert.ToInt32(indexes[0])] = ToToken(value);
            return true;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            // Enumerating an object node here gives each property as a DynamicJson over its
            // JProperty, unlike the DynamicJson library, whose enumeration of an object gives
            // KeyValuePair items of property name and value; enumerating an array gives the
            // element values in both.
            if (binder.Type == typeof(IEnumerable) || binder.Type == typeof(IEnumerable<object>) || binder.Type == typeof(object[]))
                result = token.Children().Select(Wrap).ToArray();
            else
                result = token.ToObject(binder.Type);
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return token is JObject o ? o.Properties().Select(p => p.Name) : Enumerable.Empty<string>();
        }

        public override string ToString() { return token.ToString(Formatting.None); }

        class Converter : JsonConverter
        {
            public override bool CanConvert(Type objectType) { return objectType == typeof(DynamicJson); }
            public override bool CanRead { get { return false; } }
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) { throw new NotSupportedException(); }
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { ((DynamicJson)value).token.WriteTo(writer); }
        }
    }
}
