/*
 * Wraps the designer-built single-line text box for a fill-in-the-blank answer, passing its text
 * straight through a property beside two caller-set values.
 */
using DevExpress.Utils;
using ExamJet.Domain.ExamJet.Quiz;
using System.Windows.Forms;
using System.ComponentModel;
namespace ExamJet.Windows.UI.Components.Tester
{
    [ToolboxItem(false)]
    public partial class TesterFillInTheBlank : UserControl
    {
        public Answer AnswerObject { get; set; }

        /// <summary>
        /// Answer is correct or not
        /// </summary>

        [Description("Answer is correct or not")]
        [DefaultValue(false)]
        public bool IsCorrect { get; set; }

        /// <summary>
        /// No copy is kept: reads and writes go to the text box.
        /// </summary>
        public string MarkedAsCorrectAnswerText { get { return this.textAnswer.Text; } set { this.textAnswer.Text = value; } }

        public TesterFillInTheBlank()
        {
            InitializeComponent();
        }
    }
}
