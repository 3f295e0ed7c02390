/*
 * Wraps the designer-built spin editor for a numeric answer, converting between its decimal value
 * and a nullable double.
 */
using DevExpress.Utils;
using ExamJet.Domain.ExamJet.Quiz;
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ExamJet.Windows.UI.Components.Tester
{
    [ToolboxItem(false)]
    public partial class TesterNumeric : UserControl
    {
        public Answer AnswerObject { get; set; }

        /// <summary>
        /// Answer is correct or not
        /// </summary>

        [Description("Answer is correct or not")]
        [DefaultValue(false)]
        public bool IsCorrect { get; set; }

        /// <summary>
        /// The getter never yields null; a null set goes through Convert.ToDecimal(object), which
        /// returns 0, so the editor shows 0.
        /// </summary>
        public double? MarkedAsCorrectAnswer { get { return Convert.ToDouble(textAnswer.Value); } set { textAnswer.Value = Convert.ToDecimal(value); } }

        public TesterNumeric()
        {
            InitializeComponent();
        }
    }
}
