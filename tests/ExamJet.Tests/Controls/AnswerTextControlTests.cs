/*
 * Drives AnswerTextControl through reflection the way a user would, by pressing row buttons,
 * clicking check edits, typing keys and moving focus. It then asserts on row order, numbering,
 * button enablement, validation results and the modified flags. The Ui helpers read private fields
 * and public properties by name and raise protected handlers, and TesterAnswersControlTests uses
 * them too. Each test hosts the editor in a shown Form, so window handles and focus exist, and
 * adds rows through AddAnswer after setting QuestionType and then Question. Rows are always read
 * from the scrollableAnswers panel, sorted by screen position rather than by Controls order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using ExamJet.Core.Helpers;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.Windows.UI.Components.TestManager;
using Xunit;

namespace ExamJet.Tests.Controls
{
    /// <summary>Reaches the parts of a control a user clicks or types into.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Only instance fields found by GetField on the runtime type are reached, so a private
        /// field declared in a base class is not found. A wrong name makes GetField return null and
        /// the call then throws NullReferenceException, and a wrong type throws
        /// InvalidCastException.
        /// </summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Reads a public property by name, so a test can take OrderNo from rows whose concrete
        /// class depends on the question type; a missing property throws NullReferenceException.
        /// </summary>
        public static object Get(object o, string name)
        {
            return o.GetType().GetProperty(name).GetValue(o);
        }

        /// <summary>
        /// Writes through the public setter by name, as with AnswerText, AnswerTextMatch and
        /// AnswerObject, so the row's own setter logic runs.
        /// </summary>
        public static void Set(object o, string name, object value)
        {
            o.GetType().GetProperty(name).SetValue(o, value);
        }

        /// <summary>
        /// Looks up the row's private button by field name and clicks it, so the row's own click
        /// handlers run as for a user's click.
        /// </summary>
        public static void Press(object row, string button)
        {
            Field<SimpleButton>(row, button).PerformClick();
        }

        /// <summary>A user's click on a check edit (the stand-in has no public click).</summary>
        public static void Click(CheckEdit check)
        {
            // Calls the protected OnClick, the path a mouse click takes, so the editor's click
            // handling runs rather than only the Checked setter.
            typeof(CheckEdit).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(check, new object[] { EventArgs.Empty });
        }

        /// <summary>The rows of a panel as the user sees them, top to bottom.</summary>
        public static List<Control> TopDown(Control panel)
        {
            // Sorting by Top gives screen order after moves; rows with equal Top keep their
            // Controls order because OrderBy is stable.
            return panel.Controls.Cast<Control>().OrderBy(c => c.Top).ToList();
        }

        /// <summary>A key the user types into a text box.</summary>
        public static void Type(Control box, char key)
        {
            // Hands the character to the control's WndProc as a window message with the key in
            // wParam, so the control's own key handling and change events run. Reading box.Handle
            // creates the handle if it does not exist yet.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
        }

        /// <summary>
        /// Converts plain text to RTF through StringHelpers, which is the form the rich answer
        /// texts are assigned in.
        /// </summary>
        public static string Rtf(string text)
        {
            return StringHelpers.StringToRtf(text);
        }
    }

    public class AnswerTextControlTests
    {
        /// <summary>
        /// Sizes and shows the form before rows are added, so the editor has a handle and a layout.
        /// Each AddAnswer call imitates the add handler with a null sender. The editor may keep
        /// fewer rows than asked: below, TrueFalse shows two rows and Essay one, and the count
        /// stops at 20.
        /// </summary>
        private static AnswerTextControl Open(Form form, QuestionTypes type, int rows, Question question = null)
        {
            var editor = new AnswerTextControl { Dock = DockStyle.Fill };
            form.Size = new System.Drawing.Size(1000, 800);
            form.Controls.Add(editor);
            form.Show();
            editor.QuestionType = type;
            editor.Question = question ?? new Question();
            for (var i = 0; i < rows; i++) editor.AddAnswer(null, EventArgs.Empty);
            return editor;
        }

        private static List<Control> Rows(AnswerTextControl editor)
        {
            return Ui.TopDown(Ui.Field<Control>(editor, "scrollableAnswers"));
        }

        /// <summary>
        /// Checks what must hold after every add, move and delete. OrderNo runs 1..n from top to
        /// bottom, and GetAnswers lists the rows in that same screen order. The first row cannot
        /// move up and the last cannot move down, while every other up and down button is enabled.
        /// It needs at least one row, because rows[0] is read.
        /// </summary>
        private static void AssertNumbered(AnswerTextControl editor)
        {
            var rows = Rows(editor);
            Assert.Equal(Enumerable.Range(1, rows.Count), rows.Select(r => (int)Ui.Get(r, "OrderNo")));
            Assert.Equal(rows, editor.GetAnswers);
            Assert.False(Ui.Field<SimpleButton>(rows[0], "buttonUp").Enabled);
            Assert.False(Ui.Field<SimpleButton>(rows.Last(), "buttonDown").Enabled);
            Assert.True(rows.Skip(1).All(r => Ui.Field<SimpleButton>(r, "buttonUp").Enabled));
            Assert.True(rows.Take(rows.Count - 1).All(r => Ui.Field<SimpleButton>(r, "buttonDown").Enabled));
        }

        [Fact]
        public void MultipleChoiceEditorNumbersRowsKeepsOneCorrectAnswerAndValidates()
        {
            using (var form = new Form())
            {
                var editor = Open(form, QuestionTypes.MultipleChoice, 3);
                AssertNumbered(editor);
                var rows = Rows(editor).Cast<MultipleChoice>().ToList();
                // With three empty, unmarked rows the test expects the missing correct answer to
                // be reported, not the empty texts.
                Assert.Equal(AnswerValidationTypes.CorrectAnswerIsNotSelected, editor.ValidateAnswers());

                // Clicking row 1 gives [false, true, false]; clicking row 2 next moves the single
                // mark, giving [false, false, true], after which only the empty texts fail
                // validation.
                Ui.Click(Ui.Field<CheckEdit>(rows[1], "checkCorrect"));
                Assert.Equal(new[] { false, true, false }, rows.Select(r => r.IsCorrect));
                Ui.Click(Ui.Field<CheckEdit>(rows[2], "checkCorrect"));
                Assert.Equal(new[] { false, false, true }, rows.Select(r => r.IsCorrect));
                Assert.Equal(AnswerValidationTypes.AnswerTextIsEmpty, editor.ValidateAnswers());

                // Row n gets the RTF for "Paris n", so every text is non-empty and the editor
                // validates.
                foreach (var row in rows) row.AnswerText = Ui.Rtf("Paris " + row.OrderNo);
                Assert.Equal(AnswerValidationTypes.Valid, editor.ValidateAnswers());
            }
        }

        /// <summary>
        /// min is the fewest rows the delete buttons allow for each type, and every type shares the
        /// ceiling of 20 rows. The loaded question holds answers 7 and 8, so deleting a row bound
        /// to a stored answer can be traced.
        /// </summary>
        [Theory]
        [InlineData(QuestionTypes.MultipleChoice, 2)]
        [InlineData(QuestionTypes.MultipleAnswers, 2)]
        [InlineData(QuestionTypes.Sequence, 2)]
        [InlineData(QuestionTypes.MatchingDragAndDrop, 2)]
        [InlineData(QuestionTypes.MatchingChooseFromDropDown, 2)]
        [InlineData(QuestionTypes.FillInTheBlank, 2)]
        [InlineData(QuestionTypes.Numeric, 1)]
        public void RowsAddMoveAndDeleteWithinTheTypesLimits(QuestionTypes type, int min)
        {
            var stored = new Answer { Id = 7 };
            using (var form = new Form())
            {
                var editor = Open(form, type, 3, new Question { Answers = { stored, new Answer { Id = 8 } } });
                var before = Rows(editor);
                // Row 0 down gives [1, 0, 2]; the original row 2, still last, then goes up, giving
                // [1, 2, 0].
                Ui.Press(before[0], "buttonDown");
                Ui.Press(before[2], "buttonUp");
                Assert.Equal(new[] { before[1], before[2], before[0] }, Rows(editor));
                AssertNumbered(editor);
                // Sequence rows also show their position as text, and the test expects it
                // renumbered after the moves.
                if (type == QuestionTypes.Sequence)
                    Assert.Equal(new[] { "1", "2", "3" }, Rows(editor).Cast<Sequence>().Select(r => r.TextOrderNo));

                while (editor.AnswersCount < 20) Ui.Press(Rows(editor)[1], "buttonAdd");
                // At 20 rows a further AddAnswer is expected to change nothing, with every add
                // button disabled.
                editor.AddAnswer(null, EventArgs.Empty);
                Assert.Equal(20, editor.AnswersCount);
                AssertNumbered(editor);
                Assert.True(Rows(editor).All(r => !Ui.Field<SimpleButton>(r, "buttonAdd").Enabled));

                // Binds the original first row to stored answer 7. Deleting it then records Id 7
                // in RemovedAnswers and leaves only answer 8 in Question.Answers.
                Ui.Set(before[0], "AnswerObject", stored);
                Ui.Press(before[0], "buttonDelete");
                Assert.Equal(new[] { 7 }, editor.RemovedAnswers);
                Assert.Equal(new[] { 8 }, editor.Question.Answers.Select(a => a.Id));
                Assert.DoesNotContain(before[0], editor.GetAnswers);
                // Deletes from the top until the delete button disables itself, which should leave
                // exactly the type's minimum. Those rows had no stored answer, so RemovedAnswers
                // still holds only 7, and the remaining first row is renumbered to 1 with its add
                // button enabled again.
                while (Ui.Field<SimpleButton>(Rows(editor)[0], "buttonDelete").Enabled)
                    Ui.Press(Rows(editor)[0], "buttonDelete");
                Assert.Equal(min, editor.AnswersCount);
                Assert.Equal(new[] { 7 }, editor.RemovedAnswers);
                Assert.True(Ui.Field<SimpleButton>(Rows(editor)[0], "buttonAdd").Enabled);
                Assert.Equal(1, (int)Ui.Get(Rows(editor)[0], "OrderNo"));
            }
        }

        [Theory]
        [InlineData(QuestionTypes.MultipleAnswers)]
        [InlineData(QuestionTypes.Sequence)]
        [InlineData(QuestionTypes.MatchingDragAndDrop)]
        [InlineData(QuestionTypes.MatchingChooseFromDropDown)]
        [InlineData(QuestionTypes.FillInTheBlank)]
        [InlineData(QuestionTypes.Numeric)]
        public void EveryRowTypeIsValidOnceItsTextsAreFilled(QuestionTypes type)
        {
            using (var form = new Form())
            {
                var editor = Open(form, type, 2);
                var rows = Rows(editor);
                if (type == QuestionTypes.MultipleAnswers)
                {
                    Assert.Equal(AnswerValidationTypes.CorrectAnswerIsNotSelected, editor.ValidateAnswers());
                    Ui.Click(Ui.Field<CheckEdit>(rows[0], "checkCorrect"));
                    Ui.Click(Ui.Field<CheckEdit>(rows[1], "checkCorrect"));
                    Assert.True(rows.Cast<MultipleAnswers>().All(r => r.IsCorrect));
                }
                if (type != QuestionTypes.Numeric)
                {
                    Assert.Equal(AnswerValidationTypes.AnswerTextIsEmpty, editor.ValidateAnswers());
                    foreach (var row in rows)
                        Ui.Set(row, "AnswerText", type == QuestionTypes.FillInTheBlank ? "blank" : Ui.Rtf("text"));
                }
                if (type == QuestionTypes.MatchingDragAndDrop || type == QuestionTypes.MatchingChooseFromDropDown)
                {
                    Assert.Equal(AnswerValidationTypes.AnswerTextMatchIsEmpty, editor.ValidateAnswers());
                    foreach (var row in rows) Ui.Set(row, "AnswerTextMatch", "match");
                }
                Assert.Equal(AnswerValidationTypes.Valid, editor.ValidateAnswers());
                // Numeric and MatchingDragAndDrop end here without the typing check.
                if (type == QuestionTypes.Numeric || type == QuestionTypes.MatchingDragAndDrop) return;
                Assert.False(editor.AnswersTextModified);
                Ui.Type(Ui.Field<Control>(rows[1], type == QuestionTypes.FillInTheBlank ? "textSimple" : "textAdvanced"), 'x');
                Assert.True(editor.AnswersTextModified);
            }
        }

        [Fact]
        public void TrueFalseHasTheTwoFixedRowsAndEssayOne()
        {
            using (var form = new Form())
            {
                // Three rows are asked for, but TrueFalse is expected to show only its fixed True
                // and False rows, with add and delete hidden.
                var editor = Open(form, QuestionTypes.TrueFalse, 3);
                var rows = Rows(editor).Cast<MultipleChoice>().ToList();
                Assert.Equal(new[] { "True", "False" }, rows.Select(r => r.SimpleText.Trim()));
                Assert.False(rows[0].AddDeleteVisible);
                // The fixed rows can still be moved: True goes down below False.
                Ui.Press(rows[0], "buttonDown");
                Assert.Equal(new[] { "False", "True" }, Rows(editor).Cast<MultipleChoice>().Select(r => r.SimpleText.Trim()));
                Assert.Equal(AnswerValidationTypes.CorrectAnswerIsNotSelected, editor.ValidateAnswers());
                // rows still holds the True row first. Marking True and then False leaves True
                // unmarked, so exactly one answer is correct and the editor validates.
                Ui.Click(Ui.Field<CheckEdit>(rows[0], "checkCorrect"));
                Ui.Click(Ui.Field<CheckEdit>(rows[1], "checkCorrect"));
                Assert.False(rows[0].IsCorrect);
                Assert.Equal(AnswerValidationTypes.Valid, editor.ValidateAnswers());
            }
            using (var form = new Form())
            {
                // Two rows are asked for, but Essay is expected to hold a single Essay row. It
                // validates without any text.
                var editor = Open(form, QuestionTypes.Essay, 2);
                Assert.IsType<Essay>(Rows(editor).Single());
                // Setting the form's ActiveControl to the row's rich text is enough to enable the
                // shared formatting toolbar.
                form.ActiveControl = Ui.Field<RichEditControl>(Rows(editor)[0], "textAdvanced");
                Assert.True(Ui.Field<BarItem>(editor, "toggleFontBoldItem1").Enabled);
                Assert.Equal(AnswerValidationTypes.Valid, editor.ValidateAnswers());
            }
        }

        [Fact]
        public void ModifiedFlagsFollowTheUsersEdits()
        {
            using (var form = new Form())
            {
                var editor = Open(form, QuestionTypes.MultipleChoice, 2);
                var rows = Rows(editor).Cast<MultipleChoice>().ToList();
                foreach (var row in rows) row.AnswerText = Ui.Rtf("loaded");
                // Resets the info flag, so the checks below see only the changes made after this
                // point.
                editor.AnswersInfoModified = false;
                var infoChanges = 0;
                var textChanges = 0;
                editor.OnAnswerInfoChanged += (s, e) => infoChanges++;
                editor.OnAnswerTextChanged += (s, e) => textChanges++;
                Assert.False(editor.AnswersTextModified);

                var text = Ui.Field<RichEditControl>(rows[1], "textAdvanced");
                // Focus, followed by DoEvents to process the pending focus messages, comes before
                // the key is sent.
                text.Focus();
                Application.DoEvents();
                // One typed key should raise OnAnswerTextChanged exactly once and set only the
                // text flag, not the info flag.
                Ui.Type(text, 'x');
                Assert.True(editor.AnswersTextModified);
                Assert.Equal(1, textChanges);
                Assert.False(editor.AnswersInfoModified);

                // A change to a correct mark or to the row order counts as info, not text. The
                // count of info events is only required to be positive.
                Ui.Click(Ui.Field<CheckEdit>(rows[0], "checkCorrect"));
                Assert.True(editor.AnswersInfoModified);
                Assert.True(infoChanges > 0);
                editor.AnswersInfoModified = false;
                Ui.Press(rows[0], "buttonDown");
                Assert.True(editor.AnswersInfoModified);
            }
            using (var form = new Form())
            {
                var editor = Open(form, QuestionTypes.MatchingChooseFromDropDown, 2);
                var match = Ui.Field<TextEdit>(Rows(editor)[0], "textMatch");
                // Setting the match box's Text in code is expected not to count as a user edit;
                // the typed key below does.
                match.Text = "loaded";
                Assert.False(editor.AnswersTextModified);
                Ui.Type(match, 'x');
                Assert.True(editor.AnswersTextModified);
            }
            using (var form = new Form())
            {
                var editor = Open(form, QuestionTypes.Numeric, 1);
                var row = (Numeric)Rows(editor)[0];
                row.NumberValue1 = 5;
                Assert.False(editor.AnswersTextModified);
                // Changing the SpinEdit value directly counts as an edit, unlike the NumberValue1
                // assignment above it.
                Ui.Field<SpinEdit>(row, "textNumberValue1").Value = 6;
                Assert.True(editor.AnswersTextModified);
            }
        }

        [Fact]
        public void NumericQuestionsShowTheAnyAllFooterWithoutTheToolbar()
        {
            using (var form = new Form())
            {
                // Opened with no rows as MultipleChoice, which shows the toolbar and hides the
                // footer. Switching the type afterwards to FillInTheBlank hides the toolbar too.
                var editor = Open(form, QuestionTypes.MultipleChoice, 0);
                Assert.False(editor.NumericFooterVisible);
                Assert.True(editor.ToolBarVisible);
                editor.QuestionType = QuestionTypes.FillInTheBlank;
                Assert.False(editor.ToolBarVisible);
                Assert.False(editor.NumericFooterVisible);
            }
            using (var form = new Form())
            {
                // Numeric shows the any/all footer, hides the toolbar and starts at
                // CorrectIsAnyValue. The two radio edits exclude each other both ways: clicking
                // All clears Any, and setting NumericAnswerType back to any clears All.
                var editor = Open(form, QuestionTypes.Numeric, 1);
                Assert.True(editor.NumericFooterVisible);
                Assert.False(editor.ToolBarVisible);
                Assert.Equal(NumericAnswerTypes.CorrectIsAnyValue, editor.NumericAnswerType);
                Ui.Click(Ui.Field<CheckEdit>(editor, "radioNumericAnswerAll"));
                Assert.Equal(NumericAnswerTypes.CorrectAreAllValues, editor.NumericAnswerType);
                Assert.False(Ui.Field<CheckEdit>(editor, "radioNumericAnswerAny").Checked);
                editor.NumericAnswerType = NumericAnswerTypes.CorrectIsAnyValue;
                Assert.False(Ui.Field<CheckEdit>(editor, "radioNumericAnswerAll").Checked);
            }
        }

        [Fact]
        public void TheFocusedAnswerTakesTheFormattingToolbar()
        {
            using (var form = new Form())
            {
                var editor = Open(form, QuestionTypes.MultipleChoice, 2);
                var bold = Ui.Field<BarItem>(editor, "toggleFontBoldItem1");
                // The bold item stays disabled until an answer's rich text becomes the active
                // control.
                Assert.False(bold.Enabled);
                var row = (MultipleChoice)Rows(editor)[1];
                row.AnswerText = Ui.Rtf("Paris");
                var text = Ui.Field<RichEditControl>(row, "textAdvanced");
                form.ActiveControl = text;
                Assert.True(bold.Enabled);
                // Bolding the whole selection through the toolbar item is expected to reach the
                // row's RTF AnswerText as the \b control word, and to count as a text edit.
                text.SelectAll();
                bold.PerformClick();
                Assert.True(text.SelectionFont.Bold);
                Assert.Contains(@"\b", row.AnswerText);
                Assert.True(editor.AnswersTextModified);
            }
            using (var form = new Form())
            {
                var editor = Open(form, QuestionTypes.MatchingChooseFromDropDown, 2);
                var bold = Ui.Field<BarItem>(editor, "toggleFontBoldItem1");
                var row = Rows(editor)[0];
                form.ActiveControl = Ui.Field<RichEditControl>(row, "textAdvanced");
                Assert.True(bold.Enabled);
                // Moving focus to the plain match box disables the bold item again, so the toolbar
                // follows only the rich text editors.
                form.ActiveControl = Ui.Field<TextEdit>(row, "textMatch");
                Assert.False(bold.Enabled);
            }
        }
    }
}
