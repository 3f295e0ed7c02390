using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;



namespace ExamJet.Windows.UI.Components
{
    public partial class CheckBoxEx : CheckBox
    {




        /// <summary>
        /// Constructor
        /// </summary>
        public CheckBoxEx()
        {
            InitializeComponent();

            // DefaultValue(true) only steers designer serialization, so the runtime value must be
            // set here to match it.
            BoldWhenChecked = true;

            // Applies the font for the initial unchecked state. AssociatedControls is still null,
            // so only the font step runs, and no CheckedChanged handler is attached yet to receive
            // the null args.
            OnCheckedChanged(null);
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

            // Runs after base has raised CheckedChanged, so handlers still see the old enabled
            // states.
            if (AssociatedControls != null) ComponentBase.UpdateAssociatedControls(AssociatedControls, this);
        }

        /// <summary>
        /// Enable or disable Associated controls when Suface is created
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // AssociatedControls may be assigned after Checked, so the states are synced again
            // once the control is created.
            if (AssociatedControls != null) ComponentBase.UpdateAssociatedControls(AssociatedControls, this);
        }


        /// <summary>
        /// Enable or disable controls based on the current status
        /// </summary>
        public void UpdateControls()
        {
            // Nothing here reacts to Enabled changes, so callers invoke this after enabling or
            // disabling this control.
            if (AssociatedControls != null) ComponentBase.UpdateAssociatedControls(AssociatedControls, this);
        }

   }
   
   
 
    
}
