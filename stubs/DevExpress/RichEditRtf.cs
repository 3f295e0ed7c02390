// Part of the stand-in for the DevExpress RichEditControl (plain WinForms RichTextBox): the RTF
// reader and writer behind RichEditControl.RtfText. It keeps the character formatting the
// formatting bar can set (font, size, bold, italic, underline, strikeout, colour, highlight,
// superscript, subscript) and the text; paragraph formatting and pictures are dropped.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraRichEdit
{
    /// <summary>The formatting of one character. Size 0 and a null font name mean the control's own.</summary>
    internal struct CharFormat : IEquatable<CharFormat>
    {
        public string FontName;
        public float Size;
        public FontStyle Style;
        public Color ForeColor;
        public Color BackColor;
        public int Script;

        public bool Equals(CharFormat other)
        {
            return FontName == other.FontName && Size.Equals(other.Size) && Style == other.Style
                && SameColor(ForeColor, other.ForeColor) && SameColor(BackColor, other.BackColor)
                && Script == other.Script;
        }

        public override bool Equals(object obj)
        {
            return obj is CharFormat && Equals((CharFormat)obj);
        }

        public override int GetHashCode()
        {
            return (FontName ?? string.Empty).GetHashCode() ^ Size.GetHashCode() ^ (int)Style ^ Script;
        }

        private static bool SameColor(Color a, Color b)
        {
            return a.IsEmpty ? b.IsEmpty : !b.IsEmpty && a.ToArgb() == b.ToArgb();
        }
    }

    internal struct FormatRun
    {
        public int Start;
        public int Length;
        public CharFormat Format;
    }

    internal class RtfDocument
    {
        public string Text;
        public List<FormatRun> Runs = new List<FormatRun>();
    }

    internal static class RichEditRtf
    {
        // ---- writing ----

        public static string Write(List<CharFormat> formats, string text, Font defaultFont)
        {
            var fonts = new List<string>();
            var colors = new List<int>();
            foreach (var f in formats)
            {
                var name = f.FontName ?? defaultFont.Name;
                if (!fonts.Contains(name)) fonts.Add(name);
                if (!f.ForeColor.IsEmpty && !colors.Contains(f.ForeColor.ToArgb())) colors.Add(f.ForeColor.ToArgb());
                if (!f.BackColor.IsEmpty && !colors.Contains(f.BackColor.ToArgb())) colors.Add(f.BackColor.ToArgb());
            }
            if (fonts.Count == 0) fonts.Add(defaultFont.Name);

            var sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\ansicpg1252\deff0\uc1{\fonttbl");
            for (var i = 0; i < fonts.Count; i++)
            {
                sb.Append(@"{\f").Append(i).Append(@"\fnil\fcharset0 ");
                AppendText(sb, fonts[i]);
                sb.Append(";}");
            }
            sb.Append('}');
            if (colors.Count > 0)
            {
                sb.Append(@"{\colortbl ;");
                foreach (var argb in colors)
                {
                    var c = Color.FromArgb(argb);
                    sb.Append(@"\red").Append(c.R).Append(@"\green").Append(c.G).Append(@"\blue").Append(c.B).Append(';');
                }
                sb.Append('}');
            }
            sb.Append("\r\n\\pard");

            if (formats.Count == 0)
            {
                sb.Append(@"\plain\f0\fs").Append(HalfPoints(defaultFont.Size)).Append(' ');
            }
            var runStart = 0;
            for (var i = 1; i <= formats.Count; i++)
            {
                if (i < formats.Count && formats[i].Equals(formats[runStart])) continue;
                var f = formats[runStart];
                sb.Append(@"\plain\f").Append(fonts.IndexOf(f.FontName ?? defaultFont.Name));
                sb.Append(@"\fs").Append(HalfPoints(f.Size > 0 ? f.Size : defaultFont.Size));
                if ((f.Style & FontStyle.Bold) != 0) sb.Append(@"\b");
                if ((f.Style & FontStyle.Italic) != 0) sb.Append(@"\i");
                if ((f.Style & FontStyle.Underline) != 0) sb.Append(@"\ul");
                if ((f.Style & FontStyle.Strikeout) != 0) sb.Append(@"\strike");
                if (!f.ForeColor.IsEmpty) sb.Append(@"\cf").Append(colors.IndexOf(f.ForeColor.ToArgb()) + 1);
                if (!f.BackColor.IsEmpty) sb.Append(@"\highlight").Append(colors.IndexOf(f.BackColor.ToArgb()) + 1);
                if (f.Script > 0) sb.Append(@"\super");
                if (f.Script < 0) sb.Append(@"\sub");
                sb.Append(' ');
                AppendText(sb, text.Substring(runStart, i - runStart));
                runStart = i;
            }
            sb.Append("\\par\r\n}");
            return sb.ToString();
        }

        private static int HalfPoints(float size)
        {
            return (int)Math.Round(size * 2, MidpointRounding.AwayFromZero);
        }

        private static void AppendText(StringBuilder sb, string text)
        {
            foreach (var ch in text)
            {
                switch (ch)
                {
                    case '\\': sb.Append(@"\\"); break;
                    case '{': sb.Append(@"\{"); break;
                    case '}': sb.Append(@"\}"); break;
                    case '\n': sb.Append("\\par\r\n"); break;
                    case '\t': sb.Append(@"\tab "); break;
                    case '\r': break;
                    default:
                        if (ch > 127) sb.Append(@"\u").Append(((short)ch).ToString(CultureInfo.InvariantCulture)).Append('?');
                        else if (ch >= 32) sb.Append(ch);
                        break;
                }
            }
        }

        // ---- reading ----

        /// <summary>Reads RTF; text that is not RTF is taken as plain text.</summary>
        public static RtfDocument Read(string rtf)
        {
            if (!rtf.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal)) return Plain(rtf);
            return new Reader(rtf).Parse();
        }

        public static RtfDocument Plain(string text)
        {
            var doc = new RtfDocument { Text = text.Replace("\r\n", "\n").Replace('\r', '\n') };
            if (doc.Text.Length > 0) doc.Runs.Add(new FormatRun { Start = 0, Length = doc.Text.Length });
            return doc;
        }

        private enum Destination
        {
            Text,
            FontTable,
            ColorTable,
            Skip
        }

        private class State
        {
            public Destination Dest;
            public bool Bold, Italic, Underline, Strike;
            public int Font = -1;
            public float Size;
            public int Fore, Back, Script;
            public int UnicodeSkip = 1;

            public State Clone()
            {
                return (State)MemberwiseClone();
            }
        }

        private class Reader
        {
            /// <summary>
            /// Unlike the DevExpress control, which imports headers, footers, footnotes, lists,
            /// styles and fields, these groups are skipped with all their text here; a field keeps
            /// only its shown result, as plain text.
            /// </summary>
            private static readonly HashSet<string> SkippedDestinations = new HashSet<string>
            {
                "stylesheet", "info", "pict", "object", "header", "headerl", "headerr", "headerf", "footer", "footerl",
                "footerr", "footerf", "footnote", "annotation", "fldinst", "listtable", "listoverridetable", "revtbl",
                "rsidtbl", "generator", "xmlnstbl", "latentstyles", "themedata", "colorschememapping", "datastore",
                "filetbl", "pgdsctbl", "nonshppict", "shp", "shpinst", "pntext", "listtext", "pn", "pnseclvl",
                "userprops", "docvar", "background", "mmathPr"
            };

            private readonly string _s;
            private int _pos;
            private State _st = new State();
            private readonly Stack<State> _stack = new Stack<State>();
            private readonly StringBuilder _text = new StringBuilder();
            private readonly List<CharFormat> _formats = new List<CharFormat>();
            private readonly Dictionary<int, KeyValuePair<string, int>> _fonts = new Dictionary<int, KeyValuePair<string, int>>();
            private readonly List<Color> _colors = new List<Color>();
            private int _defaultFont = -1;
            private int _codePage = 1252;
            private int _fontNumber;
            private int _fontCharset;
            private readonly StringBuilder _fontName = new StringBuilder();
            private int _red, _green, _blue;
            private bool _colorSet;
            private int _skipChars;

            public Reader(string s)
            {
                _s = s;
            }

            public RtfDocument Parse()
            {
                while (_pos < _s.Length)
                {
                    var c = _s[_pos];
                    if (c == '{')
                    {
                        _skipChars = 0;
                        _stack.Push(_st.Clone());
                        _pos++;
                    }
                    else if (c == '}')
                    {
                        if (_st.Dest == Destination.FontTable && _fontName.Length > 0) CommitFont();
                        if (_stack.Count > 0) _st = _stack.Pop();
                        _skipChars = 0;
                        _pos++;
                    }
                    else if (c == '\\')
                    {
                        ReadControl();
                    }
                    else
                    {
                        if (c != '\r' && c != '\n') AddChar(c);
                        _pos++;
                    }
                }

                var text = _text.ToString();
                var count = text.Length;
                if (count > 0 && text[count - 1] == '\n') count--;
                var doc = new RtfDocument { Text = text.Substring(0, count) };
                var runStart = 0;
                for (var i = 1; i <= count; i++)
                {
                    if (i < count && _formats[i].Equals(_formats[runStart])) continue;
                    doc.Runs.Add(new FormatRun { Start = runStart, Length = i - runStart, Format = _formats[runStart] });
                    runStart = i;
                }
                return doc;
            }

            private void ReadControl()
            {
                _pos++;
                if (_pos >= _s.Length) return;
                var c = _s[_pos];
                if (char.IsLetter(c) && c < 128)
                {
                    var start = _pos;
                    while (_pos < _s.Length && _s[_pos] < 128 && char.IsLetter(_s[_pos])) _pos++;
                    var word = _s.Substring(start, _pos - start);
                    var hasParam = false;
                    var param = 0;
                    var paramStart = _pos;
                    if (_pos < _s.Length && _s[_pos] == '-') _pos++;
                    while (_pos < _s.Length && char.IsDigit(_s[_pos])) _pos++;
                    if (_pos > paramStart && _s.Substring(paramStart, _pos - paramStart) != "-")
                    {
                        hasParam = int.TryParse(_s.Substring(paramStart, _pos - paramStart), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out param);
                    }
                    if (_pos < _s.Length && _s[_pos] == ' ') _pos++;
                    Word(word, hasParam, param);
                    return;
                }
                _pos++;
                switch (c)
                {
                    case '\'':
                        if (_pos + 2 <= _s.Length)
                        {
                            int b;
                            if (int.TryParse(_s.Substring(_pos, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b)) AddByte((byte)b);
                            _pos += 2;
                        }
                        break;
                    case '\\':
                    case '{':
                    case '}':
                        AddChar(c);
                        break;
                    case '~':
                        AddChar('\u00A0');
                        break;
                    case '_':
                        AddChar('\u2011');
                        break;
                    case '*':
                        _st.Dest = Destination.Skip;
                        break;
                    case '\r':
                    case '\n':
                        AddChar('\n');
                        break;
                }
            }

            private void Word(string word, bool hasParam, int param)
            {
                var on = !hasParam || param != 0;
                if (SkippedDestinations.Contains(word))
                {
                    _st.Dest = Destination.Skip;
                    return;
                }
                switch (word)
                {
                    case "fonttbl": _st.Dest = Destination.FontTable; break;
                    case "colortbl":
                        _st.Dest = Destination.ColorTable;
                        _colorSet = false;
                        _red = _green = _blue = 0;
                        break;
                    case "ansicpg": _codePage = param; break;
                    case "deff": _defaultFont = param; break;
                    case "f":
                        if (_st.Dest == Destination.FontTable) _fontNumber = param;
                        else _st.Font = param;
                        break;
                    case "fcharset": _fontCharset = param; break;
                    case "red": _red = param; _colorSet = true; break;
                    case "green": _green = param; _colorSet = true; break;
                    case "blue": _blue = param; _colorSet = true; break;
                    case "plain":
                        _st.Bold = _st.Italic = _st.Underline = _st.Strike = false;
                        _st.Font = -1;
                        _st.Size = 0;
                        _st.Fore = _st.Back = _st.Script = 0;
                        break;
                    case "b": _st.Bold = on; break;
                    case "i": _st.Italic = on; break;
                    case "ulnone": _st.Underline = false; break;
                    case "strike":
                    // Double strikeout is read as single strikeout here, while DevExpress keeps
                    // the double strikeout type.
                    case "striked": _st.Strike = on; break;
                    case "fs": _st.Size = param / 2f; break;
                    case "cf": _st.Fore = param; break;
                    case "cb":
                    case "highlight":
                    case "chcbpat": _st.Back = param; break;
                    case "super": _st.Script = 1; break;
                    case "sub": _st.Script = -1; break;
                    case "nosupersub": _st.Script = 0; break;
                    case "up": _st.Script = on ? 1 : 0; break;
                    case "dn": _st.Script = on ? -1 : 0; break;
                    case "uc": _st.UnicodeSkip = param; break;
                    case "u":
                        AddChar((char)(param < 0 ? param + 65536 : param));
                        _skipChars = _st.UnicodeSkip;
                        break;
                    // Only these words break a line; table words such as \cell and \row add
                    // nothing here, so cell texts run together, whereas DevExpress builds a table
                    // from them.
                    case "par":
                    case "sect":
                    case "page":
                    case "line": AddChar('\n'); break;
                    case "tab": AddChar('\t'); break;
                    case "emdash": AddChar('\u2014'); break;
                    case "endash": AddChar('\u2013'); break;
                    case "bullet": AddChar('\u2022'); break;
                    case "lquote": AddChar('\u2018'); break;
                    case "rquote": AddChar('\u2019'); break;
                    case "ldblquote": AddChar('\u201C'); break;
                    case "rdblquote": AddChar('\u201D'); break;
                    case "emspace": AddChar('\u2003'); break;
                    case "enspace": AddChar('\u2002'); break;
                    case "bin": _pos = Math.Min(_s.Length, _pos + Math.Max(0, param)); break;
                    default:
                        if (word.StartsWith("ul", StringComparison.Ordinal) && word != "ulc") _st.Underline = on;
                        break;
                }
            }

            private void AddByte(byte b)
            {
                var codePage = _codePage;
                KeyValuePair<string, int> font;
                if (_fonts.TryGetValue(_st.Font >= 0 ? _st.Font : _defaultFont, out font) && CharsetCodePage(font.Value) > 0)
                    codePage = CharsetCodePage(font.Value);
                Encoding encoding;
                try
                {
                    encoding = Encoding.GetEncoding(codePage);
                }
                catch (Exception)
                {
                    encoding = Encoding.GetEncoding(28591);
                }
                var chars = encoding.GetString(new[] { b });
                AddChar(chars.Length > 0 ? chars[0] : '?');
            }

            private static int CharsetCodePage(int charset)
            {
                switch (charset)
                {
                    case 161: return 1253;
                    case 162: return 1254;
                    case 177: return 1255;
                    case 178: return 1256;
                    case 186: return 1257;
                    case 204: return 1251;
                    case 222: return 874;
                    case 238: return 1250;
                    default: return 0;
                }
            }

            private void AddChar(char c)
            {
                if (_skipChars > 0)
                {
                    _skipChars--;
                    return;
                }
                switch (_st.Dest)
                {
                    case Destination.Text:
                        _text.Append(c);
                        _formats.Add(Current());
                        break;
                    case Destination.FontTable:
                        if (c == ';') CommitFont();
                        else _fontName.Append(c);
                        break;
                    case Destination.ColorTable:
                        if (c == ';')
                        {
                            _colors.Add(_colorSet ? Color.FromArgb(_red, _green, _blue) : Color.Empty);
                            _colorSet = false;
                            _red = _green = _blue = 0;
                        }
                        break;
                }
            }

            private void CommitFont()
            {
                _fonts[_fontNumber] = new KeyValuePair<string, int>(_fontName.ToString().Trim(), _fontCharset);
                _fontName.Length = 0;
                _fontCharset = 0;
            }

            private CharFormat Current()
            {
                KeyValuePair<string, int> font;
                var name = _fonts.TryGetValue(_st.Font >= 0 ? _st.Font : _defaultFont, out font) && font.Key.Length > 0 ? font.Key : null;
                var style = FontStyle.Regular;
                if (_st.Bold) style |= FontStyle.Bold;
                if (_st.Italic) style |= FontStyle.Italic;
                if (_st.Underline) style |= FontStyle.Underline;
                if (_st.Strike) style |= FontStyle.Strikeout;
                return new CharFormat
                {
                    FontName = name,
                    Size = _st.Size,
                    Style = style,
                    ForeColor = _st.Fore >= 0 && _st.Fore < _colors.Count ? _colors[_st.Fore] : Color.Empty,
                    BackColor = _st.Back > 0 && _st.Back < _colors.Count ? _colors[_st.Back] : Color.Empty,
                    Script = _st.Script
                };
            }
        }
    }
}
