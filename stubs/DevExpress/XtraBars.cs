// Stand-in for the DevExpress bar system (BarManager, Bar, BarDockControl, bar items) and the
// rich-edit formatting bar (DevExpress.XtraRichEdit.UI: FontBar, RichEditBarController and the
// font items), built on a plain WinForms ToolStrip. Each item really formats the selection of the
// controller's current RichEditControl; PerformClick runs an item from code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        Top
    }

    public class RangeCollection<T> : Collection<T>
    {
        public void AddRange(T[] items)
        {
            foreach (var item in items) Add(item);
        }
    }

    /// <summary>Holds the bars of a form; at EndInit each bar is shown in the dock control of its side.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Bars = new RangeCollection<Bar>();
            DockControls = new Collection<BarDockControl>();
            Items = new RangeCollection<BarItem>();
            RepositoryItems = new RangeCollection<RepositoryItem>();
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public RangeCollection<Bar> Bars { get; }

        public Collection<BarDockControl> DockControls { get; }

        /// <summary>The form or user control the bars belong to.</summary>
        public Control Form { get; set; }

        public RangeCollection<BarItem> Items { get; }

        public int MaxItemId { get; set; }

        public RangeCollection<RepositoryItem> RepositoryItems { get; }

        void ISupportInitialize.BeginInit() { }

        /// <summary>
        /// Every bar goes into the first dock control docked at the top. DockStyle, DockRow and
        /// DockCol are never read. DevExpress places each bar by its dock side, row and column.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            foreach (var bar in Bars)
            {
                var dock = DockControls.FirstOrDefault(d => d.Dock == DockStyle.Top);
                if (dock != null) bar.ShowIn(dock);
            }
        }
    }

    public class BarOptions
    {
        private readonly Bar _owner;
        private bool _drawDragBorder = true;

        internal BarOptions(Bar owner)
        {
            _owner = owner;
            AllowQuickCustomization = true;
            RotateWhenVertical = true;
        }

        /// <summary>
        /// This is stored only, and no quick-customization button appears. In DevExpress, this
        /// setting shows that button at the end of the bar.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }

        /// <summary>Whether the bar shows the grip it is dragged by.</summary>
        public bool DrawDragBorder
        {
            get { return _drawDragBorder; }
            set { _drawDragBorder = value; _owner.UpdateStrip(); }
        }

        public bool RotateWhenVertical { get; set; }
    }

    /// <summary>A tool bar: a ToolStrip holding the items of its links, in order.</summary>
    public class Bar : Component
    {
        private ToolStrip _strip;
        private BarDockControl _dock;
        private bool _visible = true;

        public Bar()
        {
            LinksPersistInfo = new RangeCollection<LinkPersistInfo>();
            OptionsBar = new BarOptions(this);
        }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public RangeCollection<LinkPersistInfo> LinksPersistInfo { get; }

        public BarOptions OptionsBar { get; }

        /// <summary>Shows or hides the bar; a hidden bar takes no room in its dock control.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                UpdateStrip();
            }
        }

        internal void ShowIn(BarDockControl dock)
        {
            if (_strip == null)
            {
                _strip = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Top, CanOverflow = true };
                foreach (var link in LinksPersistInfo)
                {
                    if (link.BeginGroup && _strip.Items.Count > 0) _strip.Items.Add(new ToolStripSeparator());
                    _strip.Items.Add(link.Item.ToolStripItem);
                }
            }
            _dock = dock;
            dock.Controls.Add(_strip);
            UpdateStrip();
        }

        internal void UpdateStrip()
        {
            if (_strip == null) return;
            _strip.GripStyle = OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
            _strip.Visible = _visible;
            if (_dock != null) _dock.Height = _visible ? _strip.PreferredSize.Height : 0;
        }
    }

    /// <summary>The strip along one side of a form that its bars sit in.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
    }

    /// <summary>An item placed on a bar; BeginGroup puts a separator before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        internal BarItem Item { get; }

        internal bool BeginGroup { get; }
    }

    /// <summary>A command on a bar, shown as a ToolStrip item.</summary>
    public abstract class BarItem : Component
    {
        private ToolStripItem _toolStripItem;
        private string _caption;
        private bool _enabled = true;
        private Image _glyph;
        private SuperToolTip _superTip;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; UpdateItem(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; UpdateItem(); }
        }

        public Image Glyph
        {
            get { return _glyph; }
            set { _glyph = value; UpdateItem(); }
        }

        public Image LargeGlyph { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set { _superTip = value; UpdateItem(); }
        }

        /// <summary>Runs the item's command, as a click on it does, when it is enabled.</summary>
        public void PerformClick()
        {
            if (Enabled) Execute();
        }

        internal ToolStripItem ToolStripItem
        {
            get
            {
                if (_toolStripItem == null)
                {
                    _toolStripItem = CreateToolStripItem();
                    UpdateItem();
                }
                return _toolStripItem;
            }
        }

        internal abstract ToolStripItem CreateToolStripItem();

        internal abstract void Execute();

        /// <summary>Shows the state of the current selection (checked, font name...).</summary>
        internal virtual void UpdateState()
        {
        }

        private void UpdateItem()
        {
            if (_toolStripItem == null) return;
            _toolStripItem.Enabled = _enabled;
            // A SuperToolTip is reduced to plain tooltip text here. DevExpress shows it as a
            // formatted tip with several parts.
            _toolStripItem.ToolTipText = _superTip != null ? _superTip.ToText() : _caption;
            if (_toolStripItem is ToolStripComboBox) return;
            _toolStripItem.Text = _caption;
            _toolStripItem.Image = _glyph;
            _toolStripItem.DisplayStyle = _glyph != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
        }
    }
}

namespace DevExpress.XtraRichEdit.UI
{
    /// <summary>The bar holding the font items.</summary>
    public class FontBar : Bar
    {
    }

    /// <summary>
    /// Binds bar items to one RichEditControl at a time: while one is bound (and not read-only)
    /// the items are enabled and act on its selection; with none they are disabled.
    /// </summary>
    public class RichEditBarController : Component, ISupportInitialize
    {
        private RichEditControl _control;

        public RichEditBarController()
        {
            BarItems = new RichEditBarItemCollection(this);
        }

        public RichEditBarController(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public RichEditBarItemCollection BarItems { get; }

        public RichEditControl RichEditControl
        {
            get { return _control; }
            set
            {
                if (_control != null) _control.SelectionChanged -= ControlSelectionChanged;
                _control = value;
                if (_control != null) _control.SelectionChanged += ControlSelectionChanged;
                UpdateItems();
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        internal void UpdateItems()
        {
            foreach (var item in BarItems)
            {
                item.Enabled = _control != null && !_control.ReadOnly;
                item.UpdateState();
            }
        }

        private void ControlSelectionChanged(object sender, EventArgs e)
        {
            if (_control == null || _control.IsBusy) return;
            foreach (var item in BarItems) item.UpdateState();
        }
    }

    public class RichEditBarItemCollection : Collection<BarItem>
    {
        private readonly RichEditBarController _controller;

        internal RichEditBarItemCollection(RichEditBarController controller)
        {
            _controller = controller;
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            var button = item as RichEditButtonItem;
            if (button != null) button.Controller = _controller;
            var edit = item as RichEditEditItem;
            if (edit != null) edit.Controller = _controller;
        }
    }

    /// <summary>A button that acts on the bound editor.</summary>
    public abstract class RichEditButtonItem : BarItem
    {
        internal RichEditBarController Controller { get; set; }

        internal RichEditControl Editor
        {
            get { return Controller != null ? Controller.RichEditControl : null; }
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            var button = new ToolStripButton();
            button.Click += (s, e) => PerformClick();
            return button;
        }

        internal override void Execute()
        {
            var editor = Editor;
            if (editor == null || editor.ReadOnly) return;
            Apply(editor);
            if (Controller != null) Controller.UpdateItems();
        }

        internal abstract void Apply(RichEditControl editor);

        /// <summary>True when every selected character (or the caret's format) passes the test.</summary>
        internal static bool All(RichEditControl editor, Func<CharFormat, bool> test)
        {
            return editor.SelectionLength > 0 ? editor.FormatsOfSelection().All(test) : test(editor.SelectionFormat());
        }
    }

    /// <summary>Turns a font style on for the selection, or off when all of it has it.</summary>
    public abstract class ToggleFontStyleItem : RichEditButtonItem
    {
        internal abstract FontStyle Style { get; }

        internal override void Apply(RichEditControl editor)
        {
            var style = Style;
            var on = !All(editor, f => (f.Style & style) != 0);
            editor.ApplyToSelection(f =>
            {
                f.Style = on ? f.Style | style : f.Style & ~style;
                return f;
            });
        }

        internal override void UpdateState()
        {
            var editor = Editor;
            ((ToolStripButton)ToolStripItem).Checked = editor != null && (editor.SelectionFormat().Style & Style) != 0;
        }
    }

    public class ToggleFontBoldItem : ToggleFontStyleItem
    {
        internal override FontStyle Style { get { return FontStyle.Bold; } }
    }

    public class ToggleFontItalicItem : ToggleFontStyleItem
    {
        internal override FontStyle Style { get { return FontStyle.Italic; } }
    }

    public class ToggleFontUnderlineItem : ToggleFontStyleItem
    {
        internal override FontStyle Style { get { return FontStyle.Underline; } }
    }

    public class ToggleFontStrikeoutItem : ToggleFontStyleItem
    {
        internal override FontStyle Style { get { return FontStyle.Strikeout; } }
    }

    /// <summary>Makes the selection superscript (1) or subscript (-1), or plain again when all of it is.</summary>
    public abstract class ToggleFontScriptItem : RichEditButtonItem
    {
        internal abstract int Script { get; }

        internal override void Apply(RichEditControl editor)
        {
            var script = Script;
            var on = !All(editor, f => f.Script == script);
            editor.ApplyToSelection(f =>
            {
                f.Script = on ? script : 0;
                return f;
            });
        }

        internal override void UpdateState()
        {
            var editor = Editor;
            ((ToolStripButton)ToolStripItem).Checked = editor != null && editor.SelectionFormat().Script == Script;
        }
    }

    public class ToggleFontSuperscriptItem : ToggleFontScriptItem
    {
        internal override int Script { get { return 1; } }
    }

    public class ToggleFontSubscriptItem : ToggleFontScriptItem
    {
        internal override int Script { get { return -1; } }
    }

    /// <summary>
    /// Colours the selection with Color (empty: the automatic colour / no highlight). The button
    /// applies the current colour; its drop-down picks another one and applies it.
    /// </summary>
    public abstract class ChangeColorItem : RichEditButtonItem
    {
        private static readonly Color[] Palette =
        {
            Color.Black, Color.Gray, Color.Red, Color.Orange, Color.Yellow, Color.Lime, Color.Green,
            Color.Cyan, Color.Blue, Color.Magenta, Color.Purple, Color.White
        };

        /// <summary>The colour a click applies; choosing one from the drop-down sets it.</summary>
        public Color Color { get; set; }

        internal override ToolStripItem CreateToolStripItem()
        {
            var button = new ToolStripSplitButton();
            button.ButtonClick += (s, e) => PerformClick();
            button.DropDownItems.Add(NoColorText, null, (s, e) => Pick(Color.Empty));
            foreach (var color in Palette)
            {
                var swatch = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(swatch))
                using (var brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, 0, 0, 16, 16);
                    g.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
                }
                var picked = color;
                button.DropDownItems.Add(color.Name, swatch, (s, e) => Pick(picked));
            }
            button.DropDownItems.Add("More Colors...", null, (s, e) =>
            {
                using (var dialog = new ColorDialog { Color = Color.IsEmpty ? Color.Black : Color })
                {
                    if (dialog.ShowDialog() == DialogResult.OK) Pick(dialog.Color);
                }
            });
            return button;
        }

        internal abstract string NoColorText { get; }

        private void Pick(Color color)
        {
            Color = color;
            PerformClick();
        }
    }

    public class ChangeFontColorItem : ChangeColorItem
    {
        public ChangeFontColorItem()
        {
            Color = Color.Red;
        }

        internal override string NoColorText { get { return "Automatic"; } }

        internal override void Apply(RichEditControl editor)
        {
            var color = Color;
            editor.ApplyToSelection(f =>
            {
                f.ForeColor = color;
                return f;
            });
        }
    }

    public class ChangeFontBackColorItem : ChangeColorItem
    {
        public ChangeFontBackColorItem()
        {
            Color = Color.Yellow;
        }

        internal override string NoColorText { get { return "No Color"; } }

        internal override void Apply(RichEditControl editor)
        {
            var color = Color;
            editor.ApplyToSelection(f =>
            {
                f.BackColor = color;
                return f;
            });
        }
    }

    /// <summary>Inserts Symbol at the caret; the drop-down picks another symbol and inserts it.</summary>
    public class InsertSymbolItem : RichEditButtonItem
    {
        private const string Symbols = "\u00A9\u00AE\u2122\u00A7\u00B6\u00B0\u00B1\u00D7\u00F7\u2248\u2260\u2264\u2265\u221E\u221A\u2211\u220F\u222B\u2202\u0394\u03B1\u03B2\u03B3\u03B4\u03B5\u03BB\u03BC\u03C0\u03C3\u03C9\u03A9\u2190\u2192\u2191\u2193\u2194\u20AC\u00A3\u00A5\u2022\u2026\u00BD\u00BC\u00BE";

        public InsertSymbolItem()
        {
            Symbol = Symbols[0];
        }

        /// <summary>The symbol a click inserts; choosing one from the drop-down sets it.</summary>
        public char Symbol { get; set; }

        internal override ToolStripItem CreateToolStripItem()
        {
            var button = new ToolStripSplitButton();
            button.ButtonClick += (s, e) => PerformClick();
            foreach (var symbol in Symbols)
            {
                var picked = symbol;
                button.DropDownItems.Add(symbol.ToString(), null, (s, e) =>
                {
                    Symbol = picked;
                    PerformClick();
                });
            }
            return button;
        }

        /// <summary>
        /// The symbol is inserted straight away, chosen from a fixed drop-down list. DevExpress's
        /// symbol item opens a Symbol dialog to pick from.
        /// </summary>
        internal override void Apply(RichEditControl editor)
        {
            editor.InsertText(Symbol.ToString());
        }
    }

    /// <summary>A box on the bar whose value (EditValue) is applied to the selection of the bound editor.</summary>
    public abstract class RichEditEditItem : BarItem
    {
        private object _editValue;
        private bool _showing;

        internal RichEditBarController Controller { get; set; }

        /// <summary>The repository item describing the box.</summary>
        public RepositoryItem Edit { get; set; }

        /// <summary>The value in the box; setting it applies it to the selection.</summary>
        public object EditValue
        {
            get { return _editValue; }
            set
            {
                _editValue = value;
                Show(value);
                PerformClick();
            }
        }

        internal RichEditControl Editor
        {
            get { return Controller != null ? Controller.RichEditControl : null; }
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            var box = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDown, AutoSize = false, Width = BoxWidth };
            box.Items.AddRange(Choices());
            box.SelectedIndexChanged += (s, e) => Commit(box.SelectedIndex >= 0 ? Convert.ToString(box.SelectedItem, CultureInfo.CurrentCulture) : box.Text);
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.Handled = e.SuppressKeyPress = true;
                Commit(box.Text);
            };
            return box;
        }

        internal override void Execute()
        {
            var editor = Editor;
            if (editor == null || editor.ReadOnly || _editValue == null) return;
            Apply(editor, _editValue);
            if (Controller != null) Controller.UpdateItems();
        }

        internal abstract int BoxWidth { get; }

        internal abstract object[] Choices();

        internal abstract void Apply(RichEditControl editor, object value);

        internal abstract object Current(CharFormat format);

        internal override void UpdateState()
        {
            var editor = Editor;
            if (editor != null) Show(Current(editor.SelectionFormat()));
        }

        private void Show(object value)
        {
            _showing = true;
            try
            {
                ToolStripItem.Text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            finally
            {
                _showing = false;
            }
        }

        private void Commit(string text)
        {
            if (_showing || string.IsNullOrWhiteSpace(text)) return;
            EditValue = text;
            if (Editor != null) Editor.Focus();
        }
    }

    public class ChangeFontNameItem : RichEditEditItem
    {
        internal override int BoxWidth { get { return 140; } }

        internal override object[] Choices()
        {
            return FontFamily.Families.Select(f => (object)f.Name).ToArray();
        }

        internal override void Apply(RichEditControl editor, object value)
        {
            var name = Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
            if (name.Length == 0) return;
            editor.ApplyToSelection(f =>
            {
                f.FontName = name;
                return f;
            });
        }

        internal override object Current(CharFormat format)
        {
            return format.FontName;
        }
    }

    public class ChangeFontSizeItem : RichEditEditItem
    {
        internal override int BoxWidth { get { return 50; } }

        internal override object[] Choices()
        {
            return new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        internal override void Apply(RichEditControl editor, object value)
        {
            float size;
            if (!float.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out size)
                || size < 1 || size > 1638) return;
            editor.ApplyToSelection(f =>
            {
                f.Size = size;
                return f;
            });
        }

        internal override object Current(CharFormat format)
        {
            return format.Size;
        }
    }
}
