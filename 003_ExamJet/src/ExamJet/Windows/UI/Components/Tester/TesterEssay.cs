/*
 * Wraps the designer-built rich text editor for an essay answer, passing its RTF content through a
 * property.
 */
using DevExpress.Utils;
using ExamJet.Domain.ExamJet.Quiz;
using System.ComponentModel;
using System.Windows.Forms;
namespace ExamJet.Windows.UI.Components.Tester
{
    [ToolboxItem(false)]
    public partial class TesterEssay : UserControl
    {
        public Answer AnswerObject { get; set; }

        /// <summary>
        /// Stored only here; not linked to the editor.
        /// </summary>
        public string AnswerText { get; set; }

        public string MarkedAsCorrectAnswerText { get { return textAdvanced.RtfText; } set { textAdvanced.RtfText = value; } }

        public TesterEssay()
        {
            InitializeComponent();
        }
    }
}
