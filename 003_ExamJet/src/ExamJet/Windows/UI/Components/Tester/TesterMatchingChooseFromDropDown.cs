/*
 * Shows one answer of a matching question as a letter label, the answer's read-only rich text and
 * a drop-down of candidate matches. The drop-down is bound to MatchValues, showing each item's
 * MatchText and using its Id as the value read or set through MatchValueMarkedAsCorrect. Changing
 * the answer text sets the control's height from the laid-out text, and resizing splits the
 * remaining width between the text and the drop-down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Windows.Properties;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal.PrintLayout;

namespace ExamJet.Windows.UI.Components.Tester
{
    [ToolboxItem(false)]
    public partial class TesterMatchingChooseFromDropDown : UserControl
    {
        #region Constructors

        public TesterMatchingChooseFromDropDown()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Store the answer object here
        /// </summary>
        public Answer AnswerObject { get; set; }
        /// <summary>
        /// Flag for correct answer choice
        /// </summary>
        [Description("Answer is correct or not"), DefaultValue(false)]
        public bool IsCorrect { get; set; }


        /// <summary>
        /// Answer text
        /// </summary>
        public string AnswerText
        {
            get { return textAnswer.RtfText; }
            set { textAnswer.RtfText = value; }
        }

        /// <summary>
        /// Answer's order number
        /// </summary>
        [Description("Answer's order number")]
        public int OrderNo { get; set; }
        /// <summary>
        /// Set Matching values as drop down box data source
        /// </summary>
        private List<Answer> _matchValues;
        public List<Answer> MatchValues
        {
            get { return _matchValues; }
            set
            {
                _matchValues = value;
                // Setting DataSource rebinds the combo, and the designer's DisplayMember and
                // ValueMember pick MatchText and Id from each Answer.
                comboMatch.DataSource = _matchValues;
            }

        }
        /// <summary>
        /// Set picked drop down item
        /// </summary>
        public int MatchValueMarkedAsCorrect
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so with no selection this reads
            // 0.
            get { return Convert.ToInt32(comboMatch.SelectedValue); }
            set { comboMatch.SelectedValue = value; }
        }

        /// <summary>
        /// Display Answer letter - A,B,C,D etc.
        /// </summary>
        public string LetterText
        {
            get { return labelLetter.Text; }
            set { labelLetter.Text = value; }
        }


        #endregion

        #region Event handling methods

        private void comboMatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            MatchValueMarkedAsCorrect = Convert.ToInt32(comboMatch.SelectedValue);
        }

        private void textAnswer_TextChanged(object sender, EventArgs e)
        {
            // Reflection reads the view's private pageViewInfoGenerator field to get the laid-out
            // text height; if the field is not found, the height falls back to 50.
            FieldInfo fi = typeof(RichEditView).GetField("pageViewInfoGenerator", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fi != null)
            {
                PageViewInfoGenerator generator = (PageViewInfoGenerator)fi.GetValue(textAnswer.ActiveView);
                // Adds 10 pixels to the text height and keeps a minimum of 50; for example, a
                // total height of 30 gives 40, which is raised to 50.
                Height = (int)generator.TotalHeight + 10;
                if (Height < 50)
                    Height = 50;
                return;
            }
            Height = 50;
        }

        private void TesterMatchingChooseFromDropDown_Resize(object sender, EventArgs e)
        {
            // Each side gets half the width left after the letter panel; for example, 748 minus 39
            // is 709, and integer division gives 354 each.
            var pnlWidth = (Width - panelNumber.Width) / 2;
            panelAnswerText.Width = panelMatch.Width = pnlWidth;
        }
        #endregion
    }
}
