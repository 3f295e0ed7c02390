// Stand-in for the DevExpress RichEditControl and its options, built on the plain WinForms
// RichTextBox. RtfText is the document as RTF; the RTF is read and written by RichEditRtf.cs so
// that superscript, subscript and highlight survive on every runtime (Mono's RichTextBox keeps
// neither in its own RTF).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        Simple
    }

    public enum DocumentCapability
    {
        Default,
        Disabled,
        Hidden
    }

    public enum RichEditScrollbarVisibility
    {
        Auto,
        Hidden
    }

    public enum RichEditRulerVisibility
    {
        Auto,
        Hidden
    }

    public enum RichEditBookmarkVisibility
    {
        Auto,
        Hidden
    }

    /// <summary>
    /// A RichTextBox holding one document. RtfText reads and writes it as RTF; Modified is true
    /// once the user changed the text or its formatting, and loading text from code clears it.
    /// </summary>
    public class RichEditControl : RichTextBox
    {
        // Shown size of superscript and subscript text, as a share of its own size.
        private const float ScriptScale = 0.65f;

        // Formatting the RichTextBox does not keep on every runtime: per character, the font
        // name asked for, the script (1 super, -1 sub) and the highlight colour.
        private readonly List<CharExtra> _extra = new List<CharExtra>();
        private string _lastText = string.Empty;
        private CharExtra? _pending;
        private int _pendingAt = -1;
        private int _busy;
        private BorderStyles _borderStyle;

        public RichEditControl()
        {
            Options = new RichEditControlOptions(ApplyOptions);
            Views = new RichEditViews();
            AcceptsReturn = true;
            AcceptsEscape = true;
            Modified = false;
        }

        /// <summary>The document as RTF.</summary>
        public string RtfText
        {
            get
            {
                SyncExtra();
                return RichEditRtf.Write(ReadFormats(), _lastText, Font);
            }
            set { Load(RichEditRtf.Read(value ?? string.Empty)); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { Load(RichEditRtf.Plain(value ?? string.Empty)); }
        }

        /// <summary>True once the user changed the text or its formatting since it was loaded.</summary>
        public new bool Modified { get; set; }

        public RichEditControlOptions Options { get; }

        public RichEditViews Views { get; }

        public RichEditViewType ActiveViewType { get; set; }

        public RichEditView ActiveView
        {
            get { return Views.SimpleView; }
        }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        /// <summary>False: Enter does not start a new paragraph and is left to the form.</summary>
        public bool AcceptsReturn { get; set; }

        /// <summary>False: Escape is left to the form. A RichTextBox never uses Escape itself.</summary>
        public bool AcceptsEscape { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            if (_busy > 0) return;
            SyncExtra();
            base.OnTextChanged(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if ((keyData == Keys.Enter && !AcceptsReturn) || (keyData == Keys.Escape && !AcceptsEscape)) return false;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter && !AcceptsReturn)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Options == null) return base.ProcessCmdKey(ref msg, keyData);
            var behavior = Options.Behavior;
            if (((keyData == (Keys.Control | Keys.C) || keyData == (Keys.Control | Keys.Insert)) && !Allowed(behavior.Copy))
                || ((keyData == (Keys.Control | Keys.X) || keyData == (Keys.Shift | Keys.Delete)) && !Allowed(behavior.Cut))
                || ((keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) && !Allowed(behavior.Paste))
                || ((keyData == (Keys.Control | Keys.Z) || keyData == (Keys.Control | Keys.Y) || keyData == (Keys.Alt | Keys.Back))
                    && !Allowed(Options.DocumentCapabilities.Undo)))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_MOUSEWHEEL = 0x020A;
            if (m.Msg == WM_MOUSEWHEEL && Options != null && (ModifierKeys & Keys.Control) != 0 && !Allowed(Options.Behavior.Zooming)) return;
            base.WndProc(ref m);
        }

        private static bool Allowed(DocumentCapability capability)
        {
            return capability == DocumentCapability.Default;
        }

        private void ApplyOptions()
        {
            DetectUrls = Options.AutoCorrect.DetectUrls;
            var h = Options.HorizontalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            var v = Options.VerticalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            ScrollBars = h && v ? RichTextBoxScrollBars.Both
                : h ? RichTextBoxScrollBars.Horizontal
                : v ? RichTextBoxScrollBars.Vertical
                : RichTextBoxScrollBars.None;
            AllowDrop = Allowed(Options.Behavior.Drop) && AllowDrop;
        }

        // ---- document access for RtfText and the formatting bar ----

        private void Load(RtfDocument doc)
        {
            _busy++;
            try
            {
                base.Text = doc.Text;
                _extra.Clear();
                for (var i = 0; i < doc.Text.Length; i++) _extra.Add(default(CharExtra));
                _lastText = base.Text;
                foreach (var run in doc.Runs) WriteRun(run.Start, run.Length, run.Format);
                base.Select(0, 0);
                _pending = null;
            }
            finally
            {
                _busy--;
            }
            Modified = false;
            base.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>The format of every character, in the document's own terms.</summary>
        private List<CharFormat> ReadFormats()
        {
            var formats = new List<CharFormat>(_lastText.Length);
            if (_lastText.Length == 0) return formats;
            var start = SelectionStart;
            var length = SelectionLength;
            _busy++;
            try
            {
                for (var i = 0; i < _lastText.Length; i++) formats.Add(ReadAt(i));
            }
            finally
            {
                base.Select(start, length);
                _busy--;
            }
            return formats;
        }

        private CharFormat ReadAt(int index)
        {
            base.Select(index, 1);
            return FormatOf(SelectionFont, SelectionColor, index < _extra.Count ? _extra[index] : default(CharExtra));
        }

        private CharFormat FormatOf(Font font, Color color, CharExtra extra)
        {
            font = font ?? Font;
            return new CharFormat
            {
                FontName = extra.FontName ?? font.Name,
                Size = extra.Script != 0 ? RoundSize(font.Size / ScriptScale) : font.Size,
                Style = font.Style,
                ForeColor = color.IsEmpty || color.ToArgb() == ForeColor.ToArgb() ? Color.Empty : color,
                BackColor = extra.Back,
                Script = extra.Script
            };
        }

        private void WriteRun(int start, int length, CharFormat format)
        {
            if (length <= 0) return;
            base.Select(start, length);
            var extra = ShowFormat(format);
            for (var i = start; i < start + length && i < _extra.Count; i++) _extra[i] = extra;
        }

        /// <summary>
        /// Gives the selection the format: superscript and subscript show smaller (and raised or
        /// lowered where the RichTextBox can). Returns what the RichTextBox does not keep itself.
        /// </summary>
        private CharExtra ShowFormat(CharFormat format)
        {
            var name = format.FontName ?? Font.Name;
            var size = format.Size > 0 ? format.Size : Font.Size;
            SelectionFont = new Font(name, Math.Max(1f, format.Script != 0 ? size * ScriptScale : size), format.Style, GraphicsUnit.Point);
            SelectionColor = format.ForeColor.IsEmpty ? ForeColor : format.ForeColor;
            SelectionBackColor = format.BackColor.IsEmpty ? BackColor : format.BackColor;
            try
            {
                SelectionCharOffset = format.Script * (int)Math.Round(size * 96 / 72 / 3);
            }
            catch (NotImplementedException)
            {
            }
            return new CharExtra { FontName = name, Script = format.Script, Back = format.BackColor };
        }

        private static float RoundSize(float size)
        {
            return (float)Math.Round(size * 2, MidpointRounding.AwayFromZero) / 2;
        }

        /// <summary>
        /// Keeps the per-character extras in step with the text: the changed middle part of the
        /// text takes the extras of the character before it (or the ones the bar set for the caret).
        /// Text that changed since it was last seen was typed or pasted, so it marks the document modified.
        /// </summary>
        private void SyncExtra()
        {
            var now = base.Text;
            var old = _lastText;
            if (now == old && _extra.Count == now.Length) return;
            if (now != old) Modified = true;
            var prefix = 0;
            var max = Math.Min(now.Length, old.Length);
            while (prefix < max && now[prefix] == old[prefix]) prefix++;
            var suffix = 0;
            while (suffix < max - prefix && now[now.Length - 1 - suffix] == old[old.Length - 1 - suffix]) suffix++;
            var removed = Math.Max(0, Math.Min(old.Length - prefix - suffix, _extra.Count - prefix));
            var inserted = now.Length - prefix - suffix;
            CharExtra template;
            if (_pending.HasValue && _pendingAt == prefix) template = _pending.Value;
            else if (prefix > 0 && prefix - 1 < _extra.Count) template = _extra[prefix - 1];
            else if (prefix + removed < _extra.Count) template = _extra[prefix + removed];
            else template = default(CharExtra);
            if (prefix <= _extra.Count) _extra.RemoveRange(prefix, removed);
            for (var i = 0; i < inserted; i++) _extra.Insert(Math.Min(prefix, _extra.Count), template);
            while (_extra.Count > now.Length) _extra.RemoveAt(_extra.Count - 1);
            while (_extra.Count < now.Length) _extra.Add(template);
            _lastText = now;
            _pending = null;
        }

        /// <summary>The format of the first selected character, or the one text typed at the caret gets.</summary>
        internal CharFormat SelectionFormat()
        {
            SyncExtra();
            var start = SelectionStart;
            var length = SelectionLength;
            if (length > 0)
            {
                _busy++;
                try
                {
                    return ReadAt(start);
                }
                finally
                {
                    base.Select(start, length);
                    _busy--;
                }
            }
            CharExtra extra;
            if (_pending.HasValue && _pendingAt == start) extra = _pending.Value;
            else if (start > 0 && start - 1 < _extra.Count) extra = _extra[start - 1];
            else extra = _extra.Count > 0 ? _extra[0] : default(CharExtra);
            return FormatOf(SelectionFont, SelectionColor, extra);
        }

        internal bool IsBusy
        {
            get { return _busy > 0; }
        }

        /// <summary>The format of each selected character.</summary>
        internal List<CharFormat> FormatsOfSelection()
        {
            SyncExtra();
            var start = SelectionStart;
            var length = SelectionLength;
            var formats = new List<CharFormat>(length);
            _busy++;
            try
            {
                for (var i = start; i < start + length; i++) formats.Add(ReadAt(i));
            }
            finally
            {
                base.Select(start, length);
                _busy--;
            }
            return formats;
        }

        /// <summary>
        /// Changes the format of the selected characters, or of the text typed next at the caret
        /// when nothing is selected, and marks the document modified.
        /// </summary>
        internal void ApplyToSelection(Func<CharFormat, CharFormat> change)
        {
            SyncExtra();
            var start = SelectionStart;
            var length = SelectionLength;
            if (length == 0)
            {
                var format = change(SelectionFormat());
                _busy++;
                try
                {
                    _pending = ShowFormat(format);
                }
                finally
                {
                    _busy--;
                }
                _pendingAt = start;
                Modified = true;
                return;
            }
            var formats = FormatsOfSelection();
            _busy++;
            try
            {
                var runStart = 0;
                for (var i = 1; i <= formats.Count; i++)
                {
                    if (i < formats.Count && formats[i].Equals(formats[runStart])) continue;
                    WriteRun(start + runStart, i - runStart, change(formats[runStart]));
                    runStart = i;
                }
            }
            finally
            {
                base.Select(start, length);
                _busy--;
            }
            Modified = true;
        }

        /// <summary>Replaces the selection with text in the format at the caret.</summary>
        internal void InsertText(string text)
        {
            SyncExtra();
            var format = SelectionFormat();
            var extra = new CharExtra { FontName = format.FontName, Script = format.Script, Back = format.BackColor };
            _pending = extra;
            _pendingAt = SelectionStart;
            SelectedText = text;
            SyncExtra();
        }

        private struct CharExtra
        {
            public string FontName;
            public int Script;
            public Color Back;
        }
    }

    /// <summary>A view of the document. It keeps no page layout, so no layout can be read from it.</summary>
    public class RichEditView
    {
        public Padding Padding { get; set; }
    }

    public class RichEditViews
    {
        internal RichEditViews()
        {
            SimpleView = new RichEditView();
        }

        public RichEditView SimpleView { get; }
    }

    // ---- options: the RichTextBox follows those it has a counterpart for; the rest are kept ----

    public class RichEditControlOptions
    {
        internal RichEditControlOptions(Action changed)
        {
            Behavior = new RichEditBehaviorOptions();
            Fields = new FieldOptions();
            MailMerge = new RichEditMailMergeOptions();
            AutoCorrect = new AutoCorrectOptions(changed);
            Bookmarks = new BookmarkOptions();
            DocumentCapabilities = new DocumentCapabilitiesOptions();
            HorizontalRuler = new RulerOptions();
            VerticalRuler = new RulerOptions();
            HorizontalScrollbar = new ScrollbarOptions(changed);
            VerticalScrollbar = new ScrollbarOptions(changed);
            Hyperlinks = new HyperlinkOptions();
            Behavior.Changed = changed;
        }

        public RichEditBehaviorOptions Behavior { get; }
        public FieldOptions Fields { get; }
        public RichEditMailMergeOptions MailMerge { get; }
        public AutoCorrectOptions AutoCorrect { get; }
        public BookmarkOptions Bookmarks { get; }
        public DocumentCapabilitiesOptions DocumentCapabilities { get; }
        public RulerOptions HorizontalRuler { get; }
        public RulerOptions VerticalRuler { get; }
        public ScrollbarOptions HorizontalScrollbar { get; }
        public ScrollbarOptions VerticalScrollbar { get; }
        public HyperlinkOptions Hyperlinks { get; }
    }

    /// <summary>
    /// What the user may do. Copy, Cut, Paste (their keys), Drop and Zooming (Ctrl+wheel) are
    /// enforced; a RichTextBox has no open, save, print or popup-menu commands to turn off.
    /// </summary>
    public class RichEditBehaviorOptions
    {
        private DocumentCapability _drop;

        internal Action Changed;

        public DocumentCapability Open { get; set; }
        public DocumentCapability Printing { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
        public DocumentCapability Zooming { get; set; }
        public DocumentCapability Copy { get; set; }
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability Cut { get; set; }
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Paste { get; set; }
        public DocumentCapability ShowPopupMenu { get; set; }

        public DocumentCapability Drop
        {
            get { return _drop; }
            set { _drop = value; if (Changed != null) Changed(); }
        }
    }

    public class FieldOptions
    {
        public bool UseCurrentCultureDateTimeFormat { get; set; }
    }

    public class RichEditMailMergeOptions
    {
        public bool KeepLastParagraph { get; set; }
    }

    public class AutoCorrectOptions
    {
        private readonly Action _changed;
        private bool _detectUrls = true;

        internal AutoCorrectOptions(Action changed)
        {
            _changed = changed;
            ReplaceTextAsYouType = true;
        }

        /// <summary>Whether typed web addresses become links.</summary>
        public bool DetectUrls
        {
            get { return _detectUrls; }
            set { _detectUrls = value; _changed(); }
        }

        public bool ReplaceTextAsYouType { get; set; }
    }

    public class BookmarkOptions
    {
        public RichEditBookmarkVisibility Visibility { get; set; }
    }

    /// <summary>Undo is enforced (its keys); a RichTextBox has no bookmarks or hyperlink fields.</summary>
    public class DocumentCapabilitiesOptions
    {
        public DocumentCapability Bookmarks { get; set; }
        public DocumentCapability Hyperlinks { get; set; }
        public DocumentCapability Undo { get; set; }
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class ScrollbarOptions
    {
        private readonly Action _changed;
        private RichEditScrollbarVisibility _visibility;

        internal ScrollbarOptions(Action changed)
        {
            _changed = changed;
        }

        public RichEditScrollbarVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; _changed(); }
        }
    }

    public class HyperlinkOptions
    {
        public HyperlinkOptions()
        {
            ShowToolTip = true;
        }

        public bool ShowToolTip { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Internal.PrintLayout
{
    /// <summary>Page layout of a document. Views of the stand-in keep none, so none is ever made.</summary>
    public class PageViewInfoGenerator
    {
        private PageViewInfoGenerator()
        {
        }

        public double TotalHeight { get; }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    /// <summary>Settings of the font size box of a bar.</summary>
    public class RepositoryItemRichEditFontSizeEdit : RepositoryItemButtonEdit
    {
        public RichEditControl Control { get; set; }
    }
}
