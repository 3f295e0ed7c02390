using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ExamJet.Windows.UI.Components
{
    public partial class RadioButtonEx : RadioButton
    {




        /// <summary>
        /// Constructor
        /// </summary>
        public RadioButtonEx()
        {
            InitializeComponent();

            // DefaultValue(true) does not set the property, so it is set here. The font stays as
            // is until the first Checked change.
            BoldWhenChecked = true;

        }

        /// <summary>
        /// When checked make it bold.
        /// </summary>
        [DefaultValue(true)]
        [Category("ControlBehavior")]
        public bool BoldWhenChecked { get; set; }
        /// <summary>
        /// Associated controls to enable or disable based on the
        /// CheckBox Status
        /// </summary>
        [Category("ControlBehavior")]
        public Control[] AssociatedControls { get; set; }

        /// <summary>
        /// Painting on the Control Suface
        /// </summary>
        /// <param name="pe"></param>
	    protected override void OnPaint(PaintEventArgs pe)
	    {
             base.OnPaint(pe);
   		}
        /// <summary>
        /// On State Change Process it.s appearance and enable/disable
        /// Associated Controls
        /// </summary>
        /// <param name="e"></param>
        protected sealed override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            // A new Font replaces the style outright, so italic or underline is dropped on each
            // toggle.
            if (BoldWhenChecked)
                Font = Checked ?
                       new Font(Font.FontFamily, Font.Size, FontStyle.Bold) :
                       new Font(Font.FontFamily, Font.Size, FontStyle.Regular);

            // Checking one radio button unchecks its group siblings, and each raises this, so
            // every group member's associates follow. The update runs after CheckedChanged
            // handlers.
            if (AssociatedControls != null) ComponentBase.UpdateAssociatedControls(AssociatedControls, this);
        }

        /// <summary>
        /// Enable or disable Associated controls when Suface is created
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Re-syncs once the control is created, in case AssociatedControls was set after
            // Checked.
            if (AssociatedControls != null) ComponentBase.UpdateAssociatedControls(AssociatedControls, this);
        }


        /// <summary>
        /// Enable or disable controls based on the current status
        /// </summary>
        public void UpdateControls()
        {
            // Call this after changing Enabled, since no Enabled change is handled here.
            if (AssociatedControls != null) ComponentBase.UpdateAssociatedControls(AssociatedControls, this);
        }


    }
}
