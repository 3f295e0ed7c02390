using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExamJet.Windows.UI.Utils.TaskDialogEx
{
    /// <summary>
    /// A task dialog drawn with WinForms: the text, a verification check box and OK and Cancel
    /// buttons. Closing it without a button counts as Cancel.
    /// </summary>
    public class VistaTaskDialog
    {
        public string WindowTitle { get; set; }
        public string Content { get; set; }
        public string VerificationText { get; set; }

        /// <summary>
        /// Clears the texts.
        /// </summary>
        public void Reset()
        {
            WindowTitle = null;
            Content = null;
            VerificationText = null;
        }

        /// <summary>
        /// Shows the dialog modally over the owner window and returns the id of the pressed
        /// button (a VistaTaskDialogResult).
        /// </summary>
        public int Show(IntPtr hwndOwner, out bool verificationFlagChecked)
        {
            using (var form = new Form())
            {
                form.Text = WindowTitle ?? string.Empty;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 130);

                var content = new Label { Text = Content ?? string.Empty, Location = new Point(12, 12), Size = new Size(336, 50) };
                var verification = new CheckBox { Text = VerificationText ?? string.Empty, Location = new Point(12, 66), AutoSize = true };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 96) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 96) };
                form.Controls.AddRange(new Control[] { content, verification, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                var owner = Control.FromHandle(hwndOwner);
                var result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();

                verificationFlagChecked = verification.Checked;
                return (int)(result == DialogResult.OK ? VistaTaskDialogResult.OK : VistaTaskDialogResult.Cancel);
            }
        }
    }

    /// <summary>
    /// Ids of the dialog's buttons, as Show returns them.
    /// </summary>
    public enum VistaTaskDialogResult
    {
        OK = 1,
        Cancel = 2
    }

    /// <summary>
    /// What a task dialog notification reports; VistaTaskDialogNotificationArgs carries its data.
    /// </summary>
    public enum VistaTaskDialogNotification
    {
        ButtonClicked,
        HyperlinkClicked,
        Timer,
        VerificationClicked,
        ExpandoButtonClicked
    }
}
