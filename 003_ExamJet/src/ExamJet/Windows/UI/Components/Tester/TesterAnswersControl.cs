namespace ExamJet.Windows.UI.Components.Tester {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using ExamJet.Domain.Shared.Enumerations;
    using ExamJet.Core.Helpers;
    using ExamJet.Domain.ExamJet.Quiz;
    using ExamJet.DTO;

    /// <summary>
    /// Lays out the answer rows of one question for the tester. AddAnswer builds rows into Answers,
    /// and they only appear once ShowAnswers puts them into scrollableAnswers. QuestionType must be
    /// set first, because every row cast depends on it.
    /// </summary>
    public class TesterAnswersControl : UserControl {
        private IContainer components = null;
        private XtraScrollableControl scrollableAnswers;

        public TesterAnswersControl() {
            Answers = new List<Control>();
            InitializeComponent();
        }

        public Question Question { get; set; }
        public QuestionTypes QuestionType { get; set; }
        public List<Control> Answers { get; set; }



        /// <summary>
        /// Unmarks every row, including the one that raised the event. That row has to set its own
        /// mark afterwards for one choice to stay selected. Multiple-answers rows raise this too,
        /// but they are left unchanged.
        /// </summary>
        private void MarkedAnswerChanged(object sender, EventArgs e) {
            foreach (var c in Answers) {
                switch (QuestionType) {
                    case QuestionTypes.MultipleChoice:
                    case QuestionTypes.TrueFalse:
                        ((TesterMultipleChoice)c).MarkedAsCorrect = false;
                        break;
                }
            }
        }

        /// <summary>
        /// A null question is ignored. The rows are disposed here, so AddAnswer and ShowAnswers
        /// must run again before anything is shown.
        /// </summary>
        public void ResetQuestion(TestQuestionDataDTO question) {
            if (question == null) {
                return;
            }
            question.Answered = false;
            question.AnswerIsCorrect = false;
            DeleteAnswers();
            switch (QuestionType) {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.MultipleAnswers:
                case QuestionTypes.TrueFalse:
                    foreach (var ans in question.Answers) {
                        ans.MarkedAsCorrect = false;
                    }
                    break;
                case QuestionTypes.Sequence:
                    foreach (var ans in question.Answers) {
                        // The marked order goes back to each answer's own OrderNo.
                        ans.OrderNoMarkedAsCorrect = ans.Answer.OrderNo;
                    }
                    break;
                case QuestionTypes.MatchingChooseFromDropDown:
                    foreach (var ans in question.Answers) {
                        ans.MatchValueMarkedAsCorrect = 0;
                    }
                    break;
                case QuestionTypes.FillInTheBlank:
                    question.TextMarkedAsCorrect = string.Empty;
                    break;
                case QuestionTypes.Numeric:
                    question.NumericMarkedAsCorrect = null;
                    break;
                case QuestionTypes.Essay:
                    // This needs at least one answer, because an empty list throws here.
                    question.TextMarkedAsCorrect = question.Answers[0].Answer.AnswerText;
                    break;
            }
        }


        /// <summary>
        /// This has the EventHandler shape so it can be wired to an event. A new row gets the
        /// highest number so far plus one: rows 1, 2 and 3 give 4 and the letter for 4. Fill-in,
        /// numeric and essay rows take no number.
        /// </summary>
        public void AddAnswer(object sender, EventArgs e) {
            switch (QuestionType) {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse: {
                        var ans = new TesterMultipleChoice() {
                            Dock = DockStyle.Top,
                            OrderNo = AnswerLastOrderNo() + 1,
                            LetterText = StringHelpers.GetLetterByNumber(AnswerLastOrderNo() + 1)
                        };
                        ans.MarkedAnswerChanged += MarkedAnswerChanged;
                        Answers.Add(ans);
                        break;
                    }
                case QuestionTypes.MultipleAnswers: {
                        var ans = new TesterMultipleAnswers() {
                            Dock = DockStyle.Top,
                            OrderNo = AnswerLastOrderNo() + 1,
                            LetterText = StringHelpers.GetLetterByNumber(AnswerLastOrderNo() + 1)
                        };
                        ans.MarkedAnswerChanged += MarkedAnswerChanged;
                        Answers.Add(ans);
                        break;
                    }
                case QuestionTypes.Sequence: {
                        var ans = new TesterSequence() {
                            Dock = DockStyle.Top,
                            OrderNo = AnswerLastOrderNo() + 1,
                            AnsweredOrderNo = AnswerLastOrderNo() + 1,
                            TextOrderNo = (AnswerLastOrderNo() + 1).ToString()
                        };
                        ans.MoveDown += MoveDown;
                        ans.MoveUp += MoveUp;
                        Answers.Add(ans);
                        break;
                    }
                case QuestionTypes.MatchingDragAndDrop: {
                        var ans = new TesterMatchingDragAndDrop() {
                            Dock = DockStyle.Top,
                            OrderNo = AnswerLastOrderNo() + 1
                        };
                        Answers.Add(ans);
                        break;
                    }
                case QuestionTypes.MatchingChooseFromDropDown: {
                        var ans = new TesterMatchingChooseFromDropDown() {
                            Dock = DockStyle.Top,
                            OrderNo = AnswerLastOrderNo() + 1
                        };
                        Answers.Add(ans);
                        break;
                    }
                case QuestionTypes.FillInTheBlank: {
                        var ans = new TesterFillInTheBlank() {
                            Dock = DockStyle.Top
                        };
                        Answers.Add(ans);
                        break;
                    }
                case QuestionTypes.Numeric: {
                        var ans = new TesterNumeric() {
                            Dock = DockStyle.Top
                        };
                        Answers.Add(ans);
                        break;
                    }
                case QuestionTypes.Essay: {
                        var ans = new TesterEssay() {
                            Dock = DockStyle.Fill
                        };
                        Answers.Add(ans);
                        break;
                    }
            }
        }

        /// <summary>
        /// The order of steps matters. The children are first set to tab order, then the new rows
        /// are appended and the whole set is put in tab order again. ReorderAnswers then renumbers
        /// from that order.
        /// </summary>
        public void ShowAnswers() {
            scrollableAnswers.SuspendLayout();
            var i = 0;
            foreach (var c in ControlsInTabOrder(scrollableAnswers)) {
                scrollableAnswers.Controls.SetChildIndex(c, i++);
            }
            foreach (var c in Answers) {
                scrollableAnswers.Controls.Add(c);
            }
            i = 0;
            foreach (var c in ControlsInTabOrder(scrollableAnswers)) {
                scrollableAnswers.Controls.SetChildIndex(c, i++);
            }
            ReorderAnswers();
            scrollableAnswers.ResumeLayout();
        }

        /// <summary>
        /// Swaps numbers with the row that already holds newOrderNo. If no row holds it, as when
        /// moving past the first or last row, nothing changes. For example, moving row 2 down gives
        /// the old row 3 the number 2. Every child is cast to TesterSequence, so this serves
        /// sequence questions only.
        /// </summary>
        private void ChangeOrderNo(Control answer, int newOrderNo) {
            scrollableAnswers.SuspendLayout();
            Control oldAnswer = null;
            foreach (var a in scrollableAnswers.Controls) {
                if (((TesterSequence)a).AnsweredOrderNo == newOrderNo) {
                    oldAnswer = (TesterSequence)a;
                    break;
                }
            }
            if (oldAnswer != null) {
                ((TesterSequence)oldAnswer).AnsweredOrderNo = ((TesterSequence)answer).AnsweredOrderNo;
                ((TesterSequence)oldAnswer).TextOrderNo = ((TesterSequence)answer).AnsweredOrderNo.ToString();
                ((TesterSequence)answer).AnsweredOrderNo = newOrderNo;
                ((TesterSequence)answer).TextOrderNo = newOrderNo.ToString();
                // TabIndex follows the new numbers, so ReorderAnswers, which reads tab order,
                // keeps the swap.
                scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((TesterSequence)oldAnswer).AnsweredOrderNo - 1);
                oldAnswer.TabIndex = ((TesterSequence)oldAnswer).AnsweredOrderNo - 1;
                scrollableAnswers.Controls.SetChildIndex(answer, ((TesterSequence)answer).AnsweredOrderNo - 1);
                answer.TabIndex = ((TesterSequence)answer).AnsweredOrderNo - 1;
                ReorderAnswers();
            }
            scrollableAnswers.ResumeLayout();
        }

        /// <summary>
        /// The sender is the clicked button inside the row, so the code walks up the parents to
        /// reach the TesterSequence. The sender must lie inside one.
        /// </summary>
        private void MoveDown(object sender, EventArgs e) {
            Control c = (Control)sender;
            while (!(c is TesterSequence)) {
                c = c.Parent;
            }
            ChangeOrderNo(c, ((TesterSequence)c).AnsweredOrderNo + 1);
        }

        private void MoveUp(object sender, EventArgs e) {
            Control c = (Control)sender;
            while (!(c is TesterSequence)) {
                c = c.Parent;
            }
            ChangeOrderNo(c, ((TesterSequence)c).AnsweredOrderNo - 1);
        }

        /// <summary>
        /// The extra 0 keeps Max from throwing on an empty list, so the first row added gets 1.
        /// Types without order numbers give -1. Sequence rows are ranked by the tester's order, not
        /// the stored one.
        /// </summary>
        public int AnswerLastOrderNo() {
            switch (QuestionType) {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    return
                        Answers
                            .Select(c => ((TesterMultipleChoice)c).OrderNo)
                            .Concat(new[] { 0 })
                            .Max();
                case QuestionTypes.MultipleAnswers:
                    return
                        Answers
                            .Select(c => ((TesterMultipleAnswers)c).OrderNo)
                            .Concat(new[] { 0 })
                            .Max();
                case QuestionTypes.Sequence:
                    return
                        Answers
                            .Select(c => ((TesterSequence)c).AnsweredOrderNo)
                            .Concat(new[] { 0 })
                            .Max();
                case QuestionTypes.MatchingDragAndDrop:
                    return
                        Answers
                            .Select(c => ((TesterMatchingDragAndDrop)c).OrderNo)
                            .Concat(new[] { 0 })
                            .Max();
                case QuestionTypes.MatchingChooseFromDropDown:
                    return
                        Answers
                            .Select(c => ((TesterMatchingChooseFromDropDown)c).OrderNo)
                            .Concat(new[] { 0 })
                            .Max();
            }
            return -1;
        }

        /// <summary>
        /// Renumbers the rows 1..N from tab order. Each list is copied before Clear, because the
        /// tab-order walk is lazy and reads the live collection. Top-docked controls stack from the
        /// last added upward, so adding in reverse puts number 1 at the top. For example, tab order
        /// A, B, C gives C = 3, B = 2, A = 1, each with a TabIndex one less.
        /// </summary>
        private void ReorderAnswers() {
            switch (QuestionType) {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    var multipleChoiceRows = ControlsInTabOrder(scrollableAnswers).Cast<TesterMultipleChoice>().ToList();
                    scrollableAnswers.Controls.Clear();
                    multipleChoiceRows.Reverse();
                    var multipleChoiceOrderNo = multipleChoiceRows.Count;
                    foreach (var ans in multipleChoiceRows) {
                        ans.OrderNo = multipleChoiceOrderNo--;
                        ans.TabIndex = ans.OrderNo - 1;
                        scrollableAnswers.Controls.Add(ans);
                    }
                    break;
                case QuestionTypes.MultipleAnswers:
                    var multipleAnswersRows = ControlsInTabOrder(scrollableAnswers).Cast<TesterMultipleAnswers>().ToList();
                    scrollableAnswers.Controls.Clear();
                    multipleAnswersRows.Reverse();
                    var multipleAnswersOrderNo = multipleAnswersRows.Count;
                    foreach (var ans in multipleAnswersRows) {
                        ans.OrderNo = multipleAnswersOrderNo--;
                        ans.TabIndex = ans.OrderNo - 1;
                        scrollableAnswers.Controls.Add(ans);
                    }
                    break;
                case QuestionTypes.Sequence:
                    var sequenceRows = ControlsInTabOrder(scrollableAnswers).Cast<TesterSequence>().ToList();
                    scrollableAnswers.Controls.Clear();
                    sequenceRows.Reverse();
                    var sequenceOrderNo = sequenceRows.Count;
                    foreach (var ans in sequenceRows) {
                        ans.AnsweredOrderNo = sequenceOrderNo--;
                        ans.TabIndex = ans.AnsweredOrderNo - 1;
                        scrollableAnswers.Controls.Add(ans);
                        ans.MoveUpEnabled = ans.AnsweredOrderNo != 1;
                        // This is read after the row is numbered. The first row handled gets the
                        // count, so only the bottom row matches the highest number.
                        ans.MoveDownEnabled = ans.AnsweredOrderNo != AnswerLastOrderNo();
                    }
                    break;
                case QuestionTypes.MatchingDragAndDrop:
                    var dragAndDropRows = ControlsInTabOrder(scrollableAnswers).Cast<TesterMatchingDragAndDrop>().ToList();
                    scrollableAnswers.Controls.Clear();
                    dragAndDropRows.Reverse();
                    var dragAndDropOrderNo = dragAndDropRows.Count;
                    foreach (var ans in dragAndDropRows) {
                        ans.OrderNo = dragAndDropOrderNo--;
                        ans.TabIndex = ans.OrderNo - 1;
                        scrollableAnswers.Controls.Add(ans);
                    }
                    break;
                case QuestionTypes.MatchingChooseFromDropDown:
                    var dropDownRows = ControlsInTabOrder(scrollableAnswers).Cast<TesterMatchingChooseFromDropDown>().ToList();
                    scrollableAnswers.Controls.Clear();
                    dropDownRows.Reverse();
                    var dropDownOrderNo = dropDownRows.Count;
                    foreach (var ans in dropDownRows) {
                        ans.OrderNo = dropDownOrderNo--;
                        ans.TabIndex = ans.OrderNo - 1;
                        scrollableAnswers.Controls.Add(ans);
                    }
                    break;
            }
        }

        /// <summary>
        /// Lazy: each step asks the parent for the next control among those present at that moment.
        /// </summary>
        public static IEnumerable<Control> ControlsInTabOrder(Control parent) {
            for (var ctrl = parent.GetNextControl(null, true); ctrl != null;
              ctrl = parent.GetNextControl(ctrl, true))
                yield return ctrl;
        }

        /// <summary>
        /// Rows leave the container before they are disposed. The list is then emptied so a later
        /// ShowAnswers cannot add disposed rows.
        /// </summary>
        public void DeleteAnswers() {
            scrollableAnswers.Controls.Clear();
            foreach (var a in Answers) {
                a.Dispose();
            }
            Answers.Clear();
        }

        /// <summary>
        /// Only the single-choice types are checked, and they are rejected when no shown row is
        /// marked, including when no rows are shown. Every other type passes.
        /// </summary>
        public AnswerValidationTypes ValidateAnswers() {
            switch (QuestionType) {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    var multipleChoiceRows = scrollableAnswers.Controls.Cast<object>().Select(c => (TesterMultipleChoice)c).ToList();
                    if (!multipleChoiceRows.Where(c => c.MarkedAsCorrect).Any()) {
                        return AnswerValidationTypes.CorrectAnswerIsNotSelected;
                    }
                    break;
            }
            return AnswerValidationTypes.Valid;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.scrollableAnswers = new DevExpress.XtraEditors.XtraScrollableControl();
            this.SuspendLayout();
            // 
            // scrollableAnswers
            // 
            this.scrollableAnswers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollableAnswers.Location = new System.Drawing.Point(0, 0);
            this.scrollableAnswers.Name = "scrollableAnswers";
            this.scrollableAnswers.Size = new System.Drawing.Size(571, 289);
            this.scrollableAnswers.TabIndex = 1;
            // 
            // TesterAnswersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scrollableAnswers);
            this.Name = "TesterAnswersControl";
            this.Size = new System.Drawing.Size(571, 289);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
