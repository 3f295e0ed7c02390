// Stand-in for the DevExpress XtraEditors controls (PanelControl, SimpleButton, CheckEdit,
// TextEdit, ButtonEdit, SpinEdit, LabelControl, XtraScrollableControl) and their Controls and
// Repository helpers, each built on the plain WinForms control that does the same job.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A Panel; the default border is a single line, NoBorder removes it.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public PanelControl()
        {
            LookAndFeel = new UserLookAndFeel();
            // Every BorderStyles value except NoBorder gives the same single line. LookAndFeel is
            // stored but never read, so the panel keeps plain WinForms painting rather than a
            // DevExpress skin.
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public UserLookAndFeel LookAndFeel { get; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A Panel that scrolls its content.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    /// <summary>A Button showing an image of an ImageCollection; AllowFocus false keeps focus where it is.</summary>
    public class SimpleButton : Button
    {
        private ImageCollection _imageList;
        private int _imageIndex = -1;
        private bool _allowFocus = true;

        public SimpleButton()
        {
            LookAndFeel = new UserLookAndFeel();
        }

        public bool AllowFocus
        {
            get { return _allowFocus; }
            set
            {
                _allowFocus = value;
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }

        public new ImageCollection ImageList
        {
            get { return _imageList; }
            set { _imageList = value; UpdateImage(); }
        }

        public new int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; UpdateImage(); }
        }

        public UserLookAndFeel LookAndFeel { get; }

        /// <summary>Raises Click when the button is enabled, whether or not it can take focus.</summary>
        public new void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        private void UpdateImage()
        {
            Image = _imageList != null ? _imageList.Images.Get(_imageIndex) : null;
        }
    }

    /// <summary>
    /// A CheckBox. A click raises Click first and then toggles the check, so Click handlers still
    /// see the state before the click. With a RadioGroupIndex it acts as a radio button: a click
    /// only checks it, and checking it unchecks the edits of the same group beside it.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoCheck = false;
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        /// <summary>The bar manager whose menus the editor would use; kept only.</summary>
        public BarManager MenuManager { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Checked = Properties.RadioGroupIndex >= 0 || !Checked;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UpdateImage();
            base.OnCheckedChanged(e);
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    var other = sibling as CheckEdit;
                    if (other != null && other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
        }

        internal void UpdateFromProperties()
        {
            Text = Properties.Caption ?? string.Empty;
            AutoSize = Properties.AutoWidth;
            UpdateImage();
        }

        private void UpdateImage()
        {
            var images = Properties.Images;
            Image = Properties.CheckStyle == CheckStyles.UserDefined && images != null
                ? images.Images.Get(Checked ? Properties.ImageIndexChecked : Properties.ImageIndexUnchecked)
                : null;
        }
    }

    /// <summary>A TextBox; IsModified is true after the user changed the text.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
        }

        public RepositoryItemTextEdit Properties { get; }

        public bool IsModified
        {
            get { return Modified; }
            set { Modified = value; }
        }
    }

    /// <summary>
    /// A TextBox with buttons at its right edge. A button click raises Properties.ButtonClick and
    /// ButtonClick with the EditorButton clicked; NullValuePrompt shows while the text is empty.
    /// </summary>
    public class ButtonEdit : TextBox
    {
        private readonly Label _prompt;

        public ButtonEdit()
        {
            _prompt = new Label
            {
                AutoSize = true,
                Location = new Point(1, 1),
                ForeColor = SystemColors.GrayText,
                BackColor = Color.Transparent,
                Cursor = Cursors.IBeam,
                Visible = false
            };
            _prompt.MouseDown += (s, e) => Focus();
            Controls.Add(_prompt);
            Properties = new RepositoryItemButtonEdit(this);
        }

        public RepositoryItemButtonEdit Properties { get; }

        /// <summary>Raised whenever the text changes.</summary>
        public event EventHandler EditValueChanged;

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Clicks one of the editor's buttons.</summary>
        public void PerformClick(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonClick(this, args);
            var handler = ButtonClick;
            if (handler != null) handler(this, args);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdatePrompt();
            var handler = EditValueChanged;
            if (handler != null) handler(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            UpdatePrompt();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdatePrompt();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _prompt.Font = Font;
        }

        internal void UpdatePrompt()
        {
            _prompt.Text = Properties.NullValuePrompt ?? string.Empty;
            _prompt.Visible = TextLength == 0 && _prompt.Text.Length > 0
                && (!Focused || Properties.NullValuePromptShowForEmptyValue);
        }

        internal void UpdateButtons()
        {
            for (var i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i].Tag is EditorButton)
                {
                    var old = Controls[i];
                    Controls.RemoveAt(i);
                    old.Dispose();
                }
            }
            foreach (var editorButton in Properties.Buttons)
            {
                var kind = editorButton;
                // A Label, not a Button: Mono does not paint a Button placed inside a TextBox.
                var button = new Label
                {
                    Tag = kind,
                    Dock = DockStyle.Right,
                    Width = 18,
                    Cursor = Cursors.Default,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = kind.Kind == ButtonPredefines.Delete ? "\u00D7" : kind.Kind == ButtonPredefines.Combo ? "\u25BE" : "\u2026"
                };
                button.Click += (s, e) => PerformClick(kind);
                Controls.Add(button);
            }
        }

        internal void ApplyAppearance()
        {
            Properties.Appearance.ApplyTo(this);
            _prompt.Font = Font;
        }
    }

    /// <summary>A NumericUpDown without limits that shows every decimal digit of its Value.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            // These Properties are created without an owner, so their buttons, appearance and
            // prompt never reach the spin editor. In DevExpress, the Properties of an editor
            // configure that editor.
            Properties = new RepositoryItemSpinEdit();
        }

        public RepositoryItemSpinEdit Properties { get; }

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // DevExpress formats the number by its display settings. Here the decimal places
            // follow the scale of Value itself, held in bits 16 to 23 of the fourth element of
            // GetBits. For example, 1.250m has scale 3 and shows three decimals, while 2m shows
            // none.
            var scale = (decimal.GetBits(Value)[3] >> 16) & 0xFF;
            if (DecimalPlaces != scale) DecimalPlaces = scale;
            base.OnValueChanged(e);
        }
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None
    }

    /// <summary>A Label that sizes itself to its text unless AutoSizeMode is None.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            // Only Center is honoured. Far and all vertical alignments fall back to top-left,
            // whereas DevExpress right-aligns the text for Far.
            TextAlign = Appearance.TextOptions.HAlignment == HorzAlignment.Center
                ? ContentAlignment.TopCenter
                : ContentAlignment.TopLeft;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public enum CheckStyles
    {
        Standard,
        Radio,
        UserDefined
    }

    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Delete
    }

    /// <summary>One button of a button editor; Kind says what it is for.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    /// <summary>The buttons of an editor; the editor shows them again after every change.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        private readonly Action _changed;

        internal EditorButtonCollection(Action changed)
        {
            _changed = changed;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons) Items.Add(button);
            _changed();
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            _changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _changed();
        }

        protected override void SetItem(int index, EditorButton item)
        {
            base.SetItem(index, item);
            _changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _changed();
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings object behind an editor (its Properties).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            // AutoHeight is stored only and nothing in this stub reads it. DevExpress sizes an
            // editor's height to its font when it is true.
            AutoHeight = true;
        }

        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        private readonly ButtonEdit _owner;
        private string _nullValuePrompt;
        private bool _nullValuePromptShowForEmptyValue;

        public RepositoryItemButtonEdit() : this(null)
        {
        }

        internal RepositoryItemButtonEdit(ButtonEdit owner)
        {
            _owner = owner;
            // An item made with the public constructor has no owner, so its buttons, appearance
            // and prompt are only stored.
            Buttons = new EditorButtonCollection(() => { if (_owner != null) _owner.UpdateButtons(); });
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { if (_owner != null) _owner.ApplyAppearance(); };
        }

        public EditorButtonCollection Buttons { get; }

        public AppearanceObject Appearance { get; }

        public string NullValuePrompt
        {
            get { return _nullValuePrompt; }
            set { _nullValuePrompt = value; if (_owner != null) _owner.UpdatePrompt(); }
        }

        public bool NullValuePromptShowForEmptyValue
        {
            get { return _nullValuePromptShowForEmptyValue; }
            set { _nullValuePromptShowForEmptyValue = value; if (_owner != null) _owner.UpdatePrompt(); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var handler = ButtonClick;
            if (handler != null) handler(sender, e);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>Settings of the font name box of a bar.</summary>
    public class RepositoryItemFontEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit _owner;
        private string _caption;
        private CheckStyles _checkStyle;
        private int _imageIndexChecked = -1;
        private int _imageIndexUnchecked = -1;
        private ImageCollection _images;
        private bool _autoWidth;

        internal RepositoryItemCheckEdit(CheckEdit owner)
        {
            _owner = owner;
            RadioGroupIndex = -1;
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; _owner.UpdateFromProperties(); }
        }

        public CheckStyles CheckStyle
        {
            get { return _checkStyle; }
            set { _checkStyle = value; _owner.UpdateFromProperties(); }
        }

        public int ImageIndexChecked
        {
            get { return _imageIndexChecked; }
            set { _imageIndexChecked = value; _owner.UpdateFromProperties(); }
        }

        public int ImageIndexUnchecked
        {
            get { return _imageIndexUnchecked; }
            set { _imageIndexUnchecked = value; _owner.UpdateFromProperties(); }
        }

        public ImageCollection Images
        {
            get { return _images; }
            set { _images = value; _owner.UpdateFromProperties(); }
        }

        public bool AutoWidth
        {
            get { return _autoWidth; }
            set { _autoWidth = value; _owner.UpdateFromProperties(); }
        }

        /// <summary>-1: no group. Edits of one group beside each other act as radio buttons.</summary>
        public int RadioGroupIndex { get; set; }
    }
}
