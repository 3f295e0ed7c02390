/*
 * Checks the empty-state prompt of SearchControl. A gray, italic "Search" label shows while the
 * text is empty, and it hides and the font returns to normal once text is set. Clicking the Delete
 * editor button empties the text and brings the prompt back.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ExamJet.Windows.UI.Components;
using Xunit;

namespace ExamJet.Tests.Controls
{
    public class SearchControlTests
    {
        [Fact]
        public void PromptsForSearchAndTheDeleteButtonClearsTheText()
        {
            using (var form = new Form())
            {
                var search = new SearchControl();
                form.Controls.Add(search);
                form.Show();
                // Labels tagged with an EditorButton are skipped, and exactly one other label must
                // remain: the prompt.
                var prompt = search.Controls.OfType<Label>().Single(l => !(l.Tag is EditorButton));
                Assert.True(prompt.Visible);
                Assert.Equal("Search", prompt.Text);
                Assert.Equal(Color.Gray, search.ForeColor);
                Assert.True(search.Font.Italic);

                search.Text = "algebra";
                Assert.False(prompt.Visible);
                Assert.NotEqual(Color.Gray, search.ForeColor);
                Assert.False(search.Font.Italic);

                search.PerformClick(search.Properties.Buttons.Single(b => b.Kind == ButtonPredefines.Delete));
                Assert.Equal(string.Empty, search.Text);
                Assert.True(prompt.Visible);
                Assert.Equal(Color.Gray, search.ForeColor);
                Assert.True(search.Font.Italic);
            }
        }
    }
}
