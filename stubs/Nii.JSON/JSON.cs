// Stand-in for the Nii.JSON library (a C# port of org.json), written for this project from its one
// caller, main.aspx.cs: JSONArray(string).List of JSONObject, and JSONObject.getString(key).
// The values are read by System.Web.Script.Serialization.JavaScriptSerializer, after a strict grammar
// check (Mono's serializer accepts unterminated texts such as "[1,").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Script.Serialization;

namespace Nii.JSON
{
    /// <summary>A JSON array. Objects in it are JSONObject, nested arrays JSONArray, other values as parsed.</summary>
    public class JSONArray
    {
        private readonly ArrayList list = new ArrayList();

        /// <summary>Parses the text, which must be a JSON array; anything else throws.</summary>
        public JSONArray(string text)
        {
            if (text == null) throw new ArgumentNullException("text");
            object parsed;
            // Only strict JSON passes here, unlike org.json, which also accepts single-quoted and
            // unquoted strings.
            Syntax.Check(text); // Mono's serializer accepts some unterminated texts such as "[1,"
            try
            {
                parsed = new JavaScriptSerializer().DeserializeObject(text);
            }
            catch (ArgumentException ex)
            {
                throw new FormatException("Not valid JSON text: " + ex.Message, ex);
            }
            object[] items = parsed as object[];
            if (items == null) throw new FormatException("A JSONArray text must start with '['.");
            foreach (object item in items) list.Add(JSONObject.Wrap(item));
        }

        internal JSONArray(object[] items)
        {
            foreach (object item in items) list.Add(JSONObject.Wrap(item));
        }

        /// <summary>The elements, in order.</summary>
        public IList List { get { return list; } }
    }

    /// <summary>Strict JSON grammar check (RFC 8259); the values are then read by JavaScriptSerializer.</summary>
    internal sealed class Syntax
    {
        private readonly string s;
        private int i;

        private Syntax(string text) { s = text; }

        internal static void Check(string text)
        {
            Syntax p = new Syntax(text);
            p.Ws();
            if (p.i >= text.Length || text[p.i] != '[') throw new FormatException("A JSONArray text must start with '['.");
            p.Value(0);
            p.Ws();
            if (p.i != text.Length) p.Fail("end of text");
        }

        private void Fail(string expected)
        {
            throw new FormatException("Not valid JSON: expected " + expected + " at character " + i + ".");
        }

        private void Ws() { while (i < s.Length && (s[i] == ' ' || s[i] == '\t' || s[i] == '\r' || s[i] == '\n')) i++; }

        private void Expect(char c) { Ws(); if (i >= s.Length || s[i] != c) Fail("'" + c + "'"); i++; }

        private void Value(int depth)
        {
            if (depth > 200) Fail("less nesting");
            Ws();
            if (i >= s.Length) Fail("a value");
            char c = s[i];
            if (c == '[' || c == '{')
            {
                char close = c == '[' ? ']' : '}';
                i++;
                Ws();
                if (i < s.Length && s[i] == close) { i++; return; }
                while (true)
                {
                    if (c == '{') { Ws(); if (i >= s.Length || s[i] != '"') Fail("a name"); String(); Expect(':'); }
                    Value(depth + 1);
                    Ws();
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    Expect(close);
                    return;
                }
            }
            if (c == '"') { String(); return; }
            foreach (string word in new[] { "true", "false", "null" })
                if (string.CompareOrdinal(s, i, word, 0, word.Length) == 0) { i += word.Length; return; }
            if (i < s.Length && s[i] == '-') i++;
            if (i < s.Length && s[i] == '0') i++;
            else if (i < s.Length && s[i] >= '1' && s[i] <= '9') Digits();
            else Fail("a value");
            if (i < s.Length && s[i] == '.') { i++; if (!Digits()) Fail("a digit"); }
            if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
            {
                i++;
                if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
                if (!Digits()) Fail("a digit");
            }
        }

        private bool Digits()
        {
            int start = i;
            while (i < s.Length && s[i] >= '0' && s[i] <= '9') i++;
            return i > start;
        }

        private void String()
        {
            i++; // opening quote
            while (i < s.Length && s[i] != '"')
            {
                if (s[i] < ' ') Fail("no control character in a string");
                if (s[i] == '\\')
                {
                    i++;
                    if (i >= s.Length) break;
                    if (s[i] == 'u')
                    {
                        for (int k = 1; k <= 4; k++)
                            if (i + k >= s.Length || Uri.IsHexDigit(s[i + k]) == false) Fail("four hex digits");
                        i += 4;
                    }
                    else if ("\"\\/bfnrt".IndexOf(s[i]) < 0) Fail("an escape");
                }
                i++;
            }
            if (i >= s.Length) Fail("'\"'");
            i++;
        }
    }

    /// <summary>A JSON object (name/value pairs).</summary>
    public class JSONObject
    {
        private readonly Dictionary<string, object> map = new Dictionary<string, object>();

        internal JSONObject(IDictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> pair in values) map[pair.Key] = Wrap(pair.Value);
        }

        internal static object Wrap(object value)
        {
            IDictionary<string, object> dict = value as IDictionary<string, object>;
            if (dict != null) return new JSONObject(dict);
            object[] arr = value as object[];
            if (arr != null) return new JSONArray(arr);
            return value;
        }

        /// <summary>The value of the key as a string; throws when the key is missing (as org.json does).</summary>
        public string getString(string key)
        {
            object value;
            if (key == null || !map.TryGetValue(key, out value))
                throw new KeyNotFoundException("JSONObject[\"" + key + "\"] not found.");
            if (value == null) return "null";
            if (value is bool) return (bool)value ? "true" : "false";
            IFormattable f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }
    }
}
