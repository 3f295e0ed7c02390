// Stand-in for DevExpress.Utils (ImageCollection, SuperToolTip, AppearanceObject) and
// DevExpress.LookAndFeel (UserLookAndFeel), built on plain WinForms and System.Drawing.
// No DevExpress art ships: every image is a blank placeholder of the collection's ImageSize.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Serialized image strip of an ImageCollection. The stand-in carries no images.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    /// <summary>A list of images addressed by index, as ImageList is.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
            ImageSize = new Size(16, 16);
            Images = new ImageCollectionImages(this);
        }

        public ImageCollection(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public Size ImageSize { get; set; }

        /// <summary>The designer's image strip; null (no resource) leaves the collection empty.</summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        public ImageCollectionImages Images { get; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class ImageCollectionImages
    {
        private readonly ImageCollection _owner;
        private readonly List<Image> _images = new List<Image>();
        private readonly List<string> _keys = new List<string>();

        internal ImageCollectionImages(ImageCollection owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Names the image at index. Images the stream did not bring are added as blank
        /// placeholders of ImageSize, so the index always exists afterwards.
        /// </summary>
        public void SetKeyName(int index, string name)
        {
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
            while (_images.Count <= index)
            {
                _images.Add(new Bitmap(Math.Max(1, _owner.ImageSize.Width), Math.Max(1, _owner.ImageSize.Height)));
                _keys.Add(string.Empty);
            }
            _keys[index] = name ?? string.Empty;
        }

        internal Image Get(int index)
        {
            return index >= 0 && index < _images.Count ? _images[index] : null;
        }
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    /// <summary>A tool tip made of title and text lines.</summary>
    public class SuperToolTip
    {
        public SuperToolTip()
        {
            Items = new Collection<BaseToolTipItem>();
        }

        public Collection<BaseToolTipItem> Items { get; }

        /// <summary>The lines that have text, one per line, as a plain tool tip shows them.</summary>
        internal string ToText()
        {
            var sb = new StringBuilder();
            foreach (var item in Items)
            {
                if (item == null || string.IsNullOrEmpty(item.Text)) continue;
                if (sb.Length > 0) sb.Append(Environment.NewLine);
                sb.Append(item.Text);
            }
            return sb.ToString();
        }
    }

    public enum HorzAlignment
    {
        Default,
        Center
    }

    /// <summary>
    /// Font and colours a control shows. Setting a value turns its Use option on; a value whose
    /// Use option is off is kept but not shown (the control falls back to its own default).
    /// </summary>
    public class AppearanceObject
    {
        private Font _font;
        private Color _foreColor;
        private Color _backColor;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public Font Font
        {
            get { return _font ?? Control.DefaultFont; }
            set
            {
                _font = value;
                Options.UseFont = true;
                OnChanged();
            }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Options.UseForeColor = true;
                OnChanged();
            }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                Options.UseBackColor = true;
                OnChanged();
            }
        }

        public AppearanceOptions Options { get; }

        public TextOptions TextOptions { get; }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>Shows the values whose Use option is on, and resets the others to the default.</summary>
        internal void ApplyTo(Control control)
        {
            control.Font = Options.UseFont ? Font : null;
            control.ForeColor = Options.UseForeColor ? ForeColor : Color.Empty;
            control.BackColor = Options.UseBackColor ? BackColor : Color.Empty;
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useFont;
        private bool _useForeColor;
        private bool _useBackColor;

        internal AppearanceOptions(AppearanceObject owner)
        {
            _owner = owner;
        }

        public bool UseFont
        {
            get { return _useFont; }
            set { _useFont = value; _owner.OnChanged(); }
        }

        public bool UseForeColor
        {
            get { return _useForeColor; }
            set { _useForeColor = value; _owner.OnChanged(); }
        }

        public bool UseBackColor
        {
            get { return _useBackColor; }
            set { _useBackColor = value; _owner.OnChanged(); }
        }
    }

    public class TextOptions
    {
        private readonly AppearanceObject _owner;
        private HorzAlignment _hAlignment;

        internal TextOptions(AppearanceObject owner)
        {
            _owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return _hAlignment; }
            set { _hAlignment = value; _owner.OnChanged(); }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// The skin a control asks for. Plain WinForms has no skins, so the values are kept and the
    /// control keeps the system look.
    /// </summary>
    public class UserLookAndFeel
    {
        public UserLookAndFeel()
        {
            UseDefaultLookAndFeel = true;
        }

        public string SkinName { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }
    }
}
