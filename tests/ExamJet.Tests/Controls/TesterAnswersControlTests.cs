/*
 * Exercises TesterAnswersControl, the panel where an answer is marked, ordered or matched, reusing
 * the Ui helpers from AnswerTextControlTests. Fill sets the type, gives the panel a Question of
 * that same type, adds rows and calls ShowAnswers. The tests then check the lettering and
 * numbering of rows, single versus multiple marks and sequence moves. They also check drag and
 * drop of matches, and how ResetQuestion clears the marks kept in the data transfer objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.DTO;
using ExamJet.Windows.UI.Components.Tester;
using Xunit;

namespace ExamJet.Tests.Controls
{
    public class TesterAnswersControlTests
    {
        private static TesterAnswersControl Open(Form form, QuestionTypes type, int rows)
        {
            var panel = new TesterAnswersControl { Dock = DockStyle.Fill };
            form.Size = new System.Drawing.Size(900, 700);
            form.Controls.Add(panel);
            form.Show();
            Fill(panel, type, rows);
            return panel;
        }

        /// <summary>
        /// Sets the panel's QuestionType and the Question's own int QuestionType to the same value,
        /// and calls ShowAnswers only after every row is added. It is also used to refill a panel
        /// after DeleteAnswers.
        /// </summary>
        private static void Fill(TesterAnswersControl panel, QuestionTypes type, int rows)
        {
            panel.QuestionType = type;
            panel.Question = new Question { QuestionType = (int)type };
            for (var i = 0; i < rows; i++) panel.AddAnswer(null, EventArgs.Empty);
            panel.ShowAnswers();
        }

        private static List<Control> Rows(TesterAnswersControl panel)
        {
            return Ui.TopDown(Ui.Field<Control>(panel, "scrollableAnswers"));
        }

        [Fact]
        public void MultipleChoiceRowsAreLetteredAndOnlyOneStaysMarked()
        {
            using (var form = new Form())
            {
                var panel = Open(form, QuestionTypes.MultipleChoice, 3);
                var rows = Rows(panel).Cast<TesterMultipleChoice>().ToList();
                Assert.Equal(new[] { "A", "B", "C" }, rows.Select(r => r.LetterText));
                Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => r.OrderNo));
                Assert.Equal(AnswerValidationTypes.CorrectAnswerIsNotSelected, panel.ValidateAnswers());

                // Marking row 0 and then row 2 leaves only row 2 marked: [false, false, true].
                Ui.Click(Ui.Field<CheckEdit>(rows[0], "checkCorrect"));
                Ui.Click(Ui.Field<CheckEdit>(rows[2], "checkCorrect"));
                Assert.Equal(new[] { false, false, true }, rows.Select(r => r.MarkedAsCorrect));
                Assert.Equal(AnswerValidationTypes.Valid, panel.ValidateAnswers());

                // DeleteAnswers empties the panel, and refilling it as TrueFalse starts the
                // letters over at A.
                panel.DeleteAnswers();
                Assert.Empty(Rows(panel));
                Fill(panel, QuestionTypes.TrueFalse, 2);
                Assert.Equal(new[] { "A", "B" }, Rows(panel).Cast<TesterMultipleChoice>().Select(r => r.LetterText));
            }
        }

        [Fact]
        public void MultipleAnswersKeepSeveralMarks()
        {
            using (var form = new Form())
            {
                var panel = Open(form, QuestionTypes.MultipleAnswers, 3);
                var rows = Rows(panel).Cast<TesterMultipleAnswers>().ToList();
                Assert.Equal(new[] { "A", "B", "C" }, rows.Select(r => r.LetterText));
                // Marks toggle independently: rows 0 and 2 give [true, false, true], and a second
                // click on row 2 removes its mark.
                Ui.Click(Ui.Field<CheckEdit>(rows[0], "checkCorrect"));
                Ui.Click(Ui.Field<CheckEdit>(rows[2], "checkCorrect"));
                Assert.Equal(new[] { true, false, true }, rows.Select(r => r.MarkedAsCorrect));
                Ui.Click(Ui.Field<CheckEdit>(rows[2], "checkCorrect"));
                Assert.False(rows[2].MarkedAsCorrect);
            }
        }

        [Fact]
        public void SequenceRowsMoveAndRenumber()
        {
            using (var form = new Form())
            {
                var panel = Open(form, QuestionTypes.Sequence, 3);
                var before = Rows(panel).Cast<TesterSequence>().ToList();
                Assert.Equal(new[] { "1", "2", "3" }, before.Select(r => r.TextOrderNo));

                // Row 0 down swaps the first two rows, giving [1, 0, 2] on screen. AnsweredOrderNo
                // and TextOrderNo follow the screen position, while each row keeps its stored
                // OrderNo, so the rows in their original order still read 1, 2, 3.
                Ui.Press(before[0], "buttonDown");
                var after = Rows(panel).Cast<TesterSequence>().ToList();
                Assert.Equal(new[] { before[1], before[0], before[2] }, after);
                Assert.Equal(new[] { 1, 2, 3 }, after.Select(r => r.AnsweredOrderNo));
                Assert.Equal(new[] { "1", "2", "3" }, after.Select(r => r.TextOrderNo));
                Assert.Equal(new[] { 1, 2, 3 }, before.Select(r => r.OrderNo));
                Assert.Equal(new[] { false, true, true }, after.Select(r => r.MoveUpEnabled));
                Assert.Equal(new[] { true, true, false }, after.Select(r => r.MoveDownEnabled));
                Assert.False(Ui.Field<SimpleButton>(after[0], "buttonUp").Enabled);

                // The original row 2, still last, moves up, giving [1, 2, 0], and the position
                // texts read 1, 2, 3 again.
                Ui.Press(before[2], "buttonUp");
                Assert.Equal(new[] { before[1], before[2], before[0] }, Rows(panel));
                Assert.Equal(new[] { "1", "2", "3" }, Rows(panel).Cast<TesterSequence>().Select(r => r.TextOrderNo));
            }
        }

        [Fact]
        public void DroppedMatchMovesToThePanelItIsDroppedOn()
        {
            using (var form = new Form())
            {
                var rows = Rows(Open(form, QuestionTypes.MatchingDragAndDrop, 2));
                var dragged = Ui.Field<Control>(rows[0], "textMatch");
                var target = Ui.Field<Control>(rows[1], "panelMatchAnswer");
                // Raises the protected OnDragDrop on row 1's answer slot with row 0's match box as
                // the drag data, as a drop with the mouse would. The dragged box must end up
                // parented to that slot, while row 1's own match box stays in its panelMatch.
                typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target,
                    new object[] { new DragEventArgs(new DataObject(dragged), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
                Assert.Same(target, dragged.Parent);
                Assert.Same(Ui.Field<Control>(rows[1], "panelMatch"), Ui.Field<Control>(rows[1], "textMatch").Parent);
            }
        }

        [Theory]
        [InlineData(QuestionTypes.MatchingDragAndDrop, typeof(TesterMatchingDragAndDrop), 3)]
        [InlineData(QuestionTypes.MatchingChooseFromDropDown, typeof(TesterMatchingChooseFromDropDown), 3)]
        [InlineData(QuestionTypes.FillInTheBlank, typeof(TesterFillInTheBlank), 1)]
        [InlineData(QuestionTypes.Numeric, typeof(TesterNumeric), 1)]
        [InlineData(QuestionTypes.Essay, typeof(TesterEssay), 1)]
        public void OtherRowTypesAreAddedAndShown(QuestionTypes type, Type rowType, int count)
        {
            using (var form = new Form())
            {
                var panel = Open(form, type, count);
                var rows = Rows(panel);
                Assert.Equal(count, rows.Count);
                Assert.All(rows, r => Assert.IsType(rowType, r));
                // OrderNo 1..3 is checked only for the three-row types. Every type must validate
                // right after it is shown, with nothing marked.
                if (count > 1) Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => (int)Ui.Get(r, "OrderNo")));
                Assert.Equal(AnswerValidationTypes.Valid, panel.ValidateAnswers());
            }
        }

        [Fact]
        public void ResetQuestionClearsWhatWasMarked()
        {
            // Runs once for each QuestionTypes value, with one row each.
            foreach (QuestionTypes type in Enum.GetValues(typeof(QuestionTypes)))
            {
                using (var form = new Form())
                {
                    var panel = Open(form, type, 1);
                    var answer = new TestAnswerDataDTO
                    {
                        Answer = new Answer { OrderNo = 2, AnswerText = "essay form" },
                        MarkedAsCorrect = true, OrderNoMarkedAsCorrect = 1, MatchValueMarkedAsCorrect = 5
                    };
                    var question = new TestQuestionDataDTO
                    {
                        Answers = new List<TestAnswerDataDTO> { answer },
                        Answered = true, AnswerIsCorrect = true, TextMarkedAsCorrect = "typed", NumericMarkedAsCorrect = 3
                    };
                    // ResetQuestion must empty the rows and clear Answered and AnswerIsCorrect.
                    // For the rest, only the field the type uses is reset, from the values set
                    // above. Choice types clear MarkedAsCorrect, while the others keep true.
                    // Sequence copies the answer's OrderNo 2 into OrderNoMarkedAsCorrect, while
                    // the others keep 1. Dropdown matching sets the match value to 0, while the
                    // others keep 5. FillInTheBlank empties TextMarkedAsCorrect, and Essay fills
                    // it with the answer's text "essay form". Numeric sets NumericMarkedAsCorrect
                    // to null.
                    panel.ResetQuestion(question);
                    Assert.Empty(Rows(panel));
                    Assert.False(question.Answered);
                    Assert.False(question.AnswerIsCorrect);
                    var choice = type == QuestionTypes.MultipleChoice || type == QuestionTypes.MultipleAnswers || type == QuestionTypes.TrueFalse;
                    Assert.Equal(!choice, answer.MarkedAsCorrect);
                    Assert.Equal(type == QuestionTypes.Sequence ? 2 : 1, answer.OrderNoMarkedAsCorrect);
                    Assert.Equal(type == QuestionTypes.MatchingChooseFromDropDown ? 0 : 5, answer.MatchValueMarkedAsCorrect);
                    Assert.Equal(type == QuestionTypes.FillInTheBlank ? "" : type == QuestionTypes.Essay ? "essay form" : "typed", question.TextMarkedAsCorrect);
                    Assert.Equal(type == QuestionTypes.Numeric ? (double?)null : 3, question.NumericMarkedAsCorrect);
                }
            }
        }
    }
}
