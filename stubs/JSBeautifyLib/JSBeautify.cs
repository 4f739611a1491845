// Stand-in for JSBeautifyLib (a C# port of js-beautify), written for this project from its one
// caller, StringUtil.GetJSBeautifyString: new JSBeautify(source, new JSBeautifyOptions()).GetResult().
// A simple real indenter: '{' opens a block on a new indentation level, '}' closes it on its own
// line, ';' ends a line (except inside parentheses, as in for(;;)), the source's own line breaks
// are kept, indentation is 4 spaces per level, and strings, comments and regex literals are
// copied unchanged.
using System;
using System.Collections.Generic;
using System.Text;

namespace JSBeautifyLib
{
    /// <summary>Formatting options; the defaults (4-space indentation) are the only ones used.</summary>
    public class JSBeautifyOptions
    {
    }

    public class JSBeautify
    {
        private const string Indent = "    ";
        private readonly string result;

        private readonly List<string> lines = new List<string>();
        private readonly StringBuilder line = new StringBuilder();
        private int level;

        public JSBeautify(string source, JSBeautifyOptions options)
        {
            // The options argument is ignored and the indentation is fixed at 4 spaces, whereas
            // the library's JSBeautifyOptions set the indent size and other formatting choices.
            result = Format(source ?? "");
        }

        /// <summary>The formatted script.</summary>
        public string GetResult() { return result; }

        private string Format(string s)
        {
            int parens = 0;
            char lastSignificant = '\0';
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (c == '\r' || c == '\n')
                {
                    NewLine();
                    i++;
                    continue;
                }
                if (c == ' ' || c == '\t')
                {
                    if (line.Length > 0 && line[line.Length - 1] != ' ') line.Append(' ');
                    i++;
                    continue;
                }
                if (c == '"' || c == '\'' || c == '`')
                {
                    i = CopyQuoted(s, i, c);
                    lastSignificant = c;
                    continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '/')
                {
                    int end = s.IndexOf('\n', i);
                    if (end < 0) end = s.Length;
                    line.Append(s.Substring(i, end - i).TrimEnd('\r'));
                    NewLine();
                    i = end;
                    continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? s.Length : end + 2;
                    line.Append(s, i, end - i);
                    i = end;
                    continue;
                }
                if (c == '/' && "(,=:[!&|?{};+-*%<>~^\0".IndexOf(lastSignificant) >= 0)
                {
                    i = CopyRegex(s, i);
                    lastSignificant = '/';
                    continue;
                }
                switch (c)
                {
                    case '{':
                        if (line.Length > 0 && (line[line.Length - 1] == ')' || char.IsLetterOrDigit(line[line.Length - 1]))) line.Append(' ');
                        line.Append('{');
                        NewLine();
                        level++;
                        break;
                    case '}':
                        NewLine();
                        if (level > 0) level--;
                        line.Append('}');
                        char next = NextSignificant(s, i + 1);
                        if (FollowedByContinuation(s, i + 1)) line.Append(' ');
                        else if (next != ';' && next != ',' && next != ')' && next != '.') NewLine();
                        break;
                    case ';':
                        TrimLineEnd();
                        line.Append(';');
                        if (parens > 0) line.Append(' ');
                        else NewLine();
                        break;
                    case '(':
                        parens++;
                        line.Append(c);
                        break;
                    case ')':
                        if (parens > 0) parens--;
                        TrimLineEnd();
                        line.Append(c);
                        break;
                    default:
                        // Other characters are copied unchanged, so unlike js-beautify, which puts
                        // spaces around operators ("a=b" becomes "a = b"), this stub leaves
                        // operators spaced as in the source.
                        line.Append(c);
                        break;
                }
                lastSignificant = c;
                i++;
            }
            NewLine();
            return string.Join(Environment.NewLine, lines.ToArray());
        }

        // "} else {", "} catch (e) {", "} finally {" and "} while (x);" stay on the closing line.
        private static bool FollowedByContinuation(string s, int from)
        {
            int j = from;
            while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
            foreach (string word in new[] { "else", "catch", "finally", "while" })
            {
                if (string.CompareOrdinal(s, j, word, 0, word.Length) == 0
                    && (j + word.Length == s.Length || !char.IsLetterOrDigit(s[j + word.Length])))
                    return true;
            }
            return false;
        }

        private static char NextSignificant(string s, int from)
        {
            for (int j = from; j < s.Length; j++)
                if (!char.IsWhiteSpace(s[j])) return s[j];
            return '\0';
        }

        private int CopyQuoted(string s, int i, char quote)
        {
            int j = i + 1;
            while (j < s.Length && s[j] != quote)
            {
                if (s[j] == '\\') j++;
                else if (quote != '`' && s[j] == '\n') break;
                j++;
            }
            j = Math.Min(j + 1, s.Length);
            line.Append(s, i, j - i);
            return j;
        }

        private int CopyRegex(string s, int i)
        {
            int j = i + 1;
            bool inClass = false;
            while (j < s.Length && s[j] != '\n')
            {
                char c = s[j];
                if (c == '\\') { j += 2; continue; }
                if (c == '[') inClass = true;
                else if (c == ']') inClass = false;
                else if (c == '/' && !inClass) { j++; break; }
                j++;
            }
            while (j < s.Length && char.IsLetter(s[j])) j++; // flags
            j = Math.Min(j, s.Length);
            line.Append(s, i, j - i);
            return j;
        }

        private void TrimLineEnd()
        {
            while (line.Length > 0 && line[line.Length - 1] == ' ') line.Length--;
        }

        private void NewLine()
        {
            string text = line.ToString().Trim();
            line.Length = 0;
            if (text.Length == 0) return;
            StringBuilder sb = new StringBuilder();
            for (int k = 0; k < level; k++) sb.Append(Indent);
            lines.Add(sb.Append(text).ToString());
        }
    }
}
