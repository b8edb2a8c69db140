using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Tests
{
    /// <summary>
    /// Plays a touch panel on a CRPC join pair: builds request joins and reassembles the reply and
    /// event joins the module sends back.
    /// </summary>
    public static class Panel
    {
        /// <summary>One request as a single end ('e') join on tag 01.</summary>
        public static string Call(int id, string method, string paramsJson = "{}")
        {
            string json = "{\"jsonrpc\":\"2.0\",\"method\":\"" + method + "\",\"params\":" + paramsJson + ",\"id\":" + id + "}";
            return "201e" + json.Length.ToString("x4") + json;
        }

        /// <summary>Joins chunks per tag until an 'e' chunk, and parses each whole message.</summary>
        public static List<JObject> Messages(IEnumerable<string> joins)
        {
            var partial = new Dictionary<string, string>();
            var messages = new List<JObject>();
            foreach (string join in joins)
            {
                string tag = join.Substring(1, 2);
                string text;
                partial.TryGetValue(tag, out text);
                text += join.Substring(8);
                if (join[3] == 'e')
                {
                    messages.Add(JObject.Parse(text));
                    partial.Remove(tag);
                }
                else
                    partial[tag] = text;
            }
            return messages;
        }

        /// <summary>The reply with this id.</summary>
        public static JObject Reply(IEnumerable<string> joins, int id)
        {
            return Messages(joins).Single(m => m["id"] != null && (int)m["id"] == id && m["method"] == null);
        }

        /// <summary>The events of one object and event name, in order.</summary>
        public static List<JToken> Events(IEnumerable<string> joins, string objectName, string ev)
        {
            return Messages(joins)
                .Where(m => (string)m["method"] == objectName + ".Event" && (string)m["params"]["ev"] == ev)
                .Select(m => m["params"]["parameters"]).ToList();
        }
    }
}
