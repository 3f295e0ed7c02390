/*
 * Renders one row of a matching question: a letter label, a read-only rich-text answer, and a
 * match editor that can be dragged between its home panel and the answer slot beside it. Pressing
 * the left button on the match editor starts a Move drag that carries the editor control itself.
 * Either panel's drop handler takes that control from the drag data and re-parents it. The row's
 * height follows the laid-out height of the answer text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.Windows.UI.Components.Tester
{
    [ToolboxItem(false)]
    public partial class TesterMatchingDragAndDrop : UserControl
    {
        public TesterMatchingDragAndDrop()
        {
            InitializeComponent();
        }

        public Answer AnswerObject { get; set; }

        [System.ComponentModel.Description("Answer is correct or not")]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsCorrect { get; set; }

        [System.ComponentModel.Description("Answer's order number")]
        public int OrderNo { get; set; }

        public string AnswerText
        {
            get { return textAnswer.RtfText; }
            set { textAnswer.RtfText = value; }
        }
        public string AnswerTextMatch
        {
            get { return textMatch.Text; }
            set { textMatch.Text = value; }
        }
        public string LetterText
        {
            get { return labelLetter.Text; }
            set { labelLetter.Text = value; }
        }
        private void textAnswer_TextChanged(object sender, EventArgs e)
        {
            // Reads a non-public field of the rich-edit view by reflection to get the content's
            // laid-out height; if the field is not found, the height falls back to 50.
            System.Reflection.FieldInfo fi = typeof(DevExpress.XtraRichEdit.RichEditView).GetField("pageViewInfoGenerator", 
                System.Reflection.BindingFlags.Instance | 
                System.Reflection.BindingFlags.NonPublic);

            if (fi != null)
            {
                DevExpress.XtraRichEdit.Internal.PrintLayout.PageViewInfoGenerator generator =
                    (DevExpress.XtraRichEdit.Internal.PrintLayout.PageViewInfoGenerator)fi
                        .GetValue(textAnswer.ActiveView);

                // The cast truncates, then 10 is added: a TotalHeight of 80.4 gives 90, while 30
                // gives 40, which the check below raises to 50.
                this.Height = (int)generator.TotalHeight + 10;

                if (this.Height < 50)
                {
                    this.Height = 50;
                }
            }
            else
            {
                this.Height = 50;
            }
        }
        private void textMatch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The control itself is the drag data, so the drop handlers fetch it by the
                // editor's runtime type and move it to a new parent.
                textMatch.DoDragDrop(textMatch, DragDropEffects.Move);
            }
        }
        private void textMatch_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void panelMatchAnswer_DragEnter(object sender, DragEventArgs e)
        {
            // Move is accepted whatever the data format is.
            e.Effect = DragDropEffects.Move;
        }
        private void panelMatchAnswer_DragDrop(object sender, DragEventArgs e)
        {
            // Moving the dragged match editor under this panel is the whole drop; its Fill dock
            // makes it fill the new slot.
            ((Control)e.Data.GetData(textMatch.GetType())).Parent = panelMatchAnswer;
        }
        /// <summary>
        /// Dropping on the home panel puts the editor back in its starting slot.
        /// </summary>
        private void panelMatch_DragDrop(object sender, DragEventArgs e)
        {
            ((Control)e.Data.GetData(textMatch.GetType())).Parent = panelMatch;
        }
        private void panelMatch_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
    }
}
