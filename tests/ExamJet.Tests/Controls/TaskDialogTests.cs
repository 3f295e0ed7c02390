/*
 * Shows VistaTaskDialogCommonDialog modally and acts on its window from a timer, because
 * ShowDialog does not return until the window closes. Pressing OK with the verification box
 * checked must give DialogResult.OK, the OK task dialog result and a checked verification flag.
 * Pressing Cancel or simply closing the window both give Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ExamJet.Windows.UI.Utils.TaskDialogEx;
using Xunit;

namespace ExamJet.Tests.Controls
{
    public class TaskDialogTests
    {
        [Fact]
        public void OkReportsOkAndTheVerificationCheck()
        {
            DialogResult result;
            var dialog = Show(box =>
            {
                box.Controls.OfType<CheckBox>().Single().Checked = true;
                Press(box, "OK");
            }, out result);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal((int)VistaTaskDialogResult.OK, dialog.TaskDialogResult);
            Assert.True(dialog.VerificationFlagCheckedResult);
        }

        [Fact]
        public void CancelAndClosingReportCancel()
        {
            DialogResult result;
            var dialog = Show(box => Press(box, "Cancel"), out result);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal((int)VistaTaskDialogResult.Cancel, dialog.TaskDialogResult);
            Assert.False(dialog.VerificationFlagCheckedResult);

            // Closing the window without pressing any button must also report Cancel.
            dialog = Show(box => box.Close(), out result);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal((int)VistaTaskDialogResult.Cancel, dialog.TaskDialogResult);
        }

        private static void Press(Form box, string text)
        {
            box.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        // Shows the dialog over a form; a timer finds it among the open forms and acts on it.
        private static VistaTaskDialogCommonDialog Show(Action<Form> act, out DialogResult result)
        {
            // Timer resolves to the Windows Forms timer, whose Tick runs on the UI thread through
            // the message loop, including the modal loop of ShowDialog. The owner is shown first
            // so the dialog opens over it.
            using (var owner = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                owner.Show();
                var dialog = new VistaTaskDialogCommonDialog(new VistaTaskDialog
                {
                    WindowTitle = "Delete test",
                    Content = "Delete the test and its results?",
                    VerificationText = "Do not ask again"
                });
                timer.Tick += (s, e) =>
                {
                    // Until the dialog window appears, a tick finds no other open form and
                    // returns, so the timer keeps polling every 50 ms.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner);
                    if (box == null) return;
                    // Stops the timer before acting, so the action runs only once even though the
                    // dialog stays open while it runs.
                    timer.Stop();
                    act(box);
                };
                timer.Start();
                // Returns once the action has closed the dialog, and the dialog's result
                // properties are then read by the caller.
                result = dialog.ShowDialog(owner);
                return dialog;
            }
        }
    }
}
