using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExamJet.Windows.UI.Components.TestManager {

    /// <summary>
    /// The essay answer: one rich-text editor that fills the answer panel.
    /// </summary>
    [ToolboxItem(false)]
    public partial class Essay : UserControl {

        public Essay() {
            InitializeComponent();
        }

        /// <summary>
        /// The sender is the rich-text editor, so the host can bind its formatting toolbar to it.
        /// </summary>
        public event EventHandler TextEnter;

        private void textAdvanced_Enter(object sender, EventArgs e) {
            if (TextEnter != null) { TextEnter(sender, e); }
        }

    }

}
