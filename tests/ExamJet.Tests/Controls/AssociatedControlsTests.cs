/*
 * Checks that CheckBoxEx and RadioButtonEx enable their AssociatedControls only while they are
 * checked, and show their own font in bold when checked. The boxes chain: a checked outer box
 * enables the inner box, which enables its text box only when it is checked as well. Unchecking or
 * disabling the outer box disables the whole chain. Radio buttons that share a parent give their
 * controls over to whichever one is checked.
 */
using System.Windows.Forms;
using ExamJet.Windows.UI.Components;
using Xunit;

namespace ExamJet.Tests.Controls
{
    public class AssociatedControlsTests
    {
        [Fact]
        public void CheckBoxEnablesItsChainOnlyWhileCheckedAndEnabled()
        {
            using (var form = new Form())
            {
                var text = new TextBox();
                var inner = new CheckBoxEx { AssociatedControls = new Control[] { text } };
                var outer = new CheckBoxEx { AssociatedControls = new Control[] { inner } };
                form.Controls.AddRange(new Control[] { outer, inner, text });
                form.Show();
                // The outer box starts unchecked, so the test expects the whole chain disabled as
                // soon as the form is shown.
                Assert.False(outer.Font.Bold);
                Assert.False(inner.Enabled);
                Assert.False(text.Enabled);

                outer.Checked = true;
                Assert.True(outer.Font.Bold);
                Assert.True(inner.Enabled);
                // The inner box is enabled but still unchecked, so its text box stays disabled.
                Assert.False(text.Enabled);

                inner.Checked = true;
                Assert.True(text.Enabled);

                outer.Checked = false;
                Assert.False(outer.Font.Bold);
                Assert.False(inner.Enabled);
                Assert.False(text.Enabled);

                outer.Checked = true;
                // The outer box stays checked, but after it is disabled and UpdateControls is
                // called, the whole chain must be off: the box has to be both checked and enabled
                // to enable its controls.
                outer.Enabled = false;
                outer.UpdateControls();
                Assert.False(inner.Enabled);
                Assert.False(text.Enabled);
            }
        }

        [Fact]
        public void RadioButtonsOfAGroupHandTheirControlsOver()
        {
            using (var form = new Form())
            {
                var firstText = new TextBox();
                var secondText = new TextBox();
                var first = new RadioButtonEx { AssociatedControls = new Control[] { firstText } };
                var second = new RadioButtonEx { AssociatedControls = new Control[] { secondText } };
                form.Controls.AddRange(new Control[] { first, second, firstText, secondText });
                form.Show();

                first.Checked = true;
                Assert.True(first.Font.Bold);
                Assert.True(firstText.Enabled);
                Assert.False(secondText.Enabled);

                // Both radio buttons sit in the same form, so checking the second one unchecks the
                // first. Its bold font and its text box are then expected to follow.
                second.Checked = true;
                Assert.False(first.Checked);
                Assert.False(first.Font.Bold);
                Assert.True(second.Font.Bold);
                Assert.False(firstText.Enabled);
                Assert.True(secondText.Enabled);
            }
        }
    }
}
