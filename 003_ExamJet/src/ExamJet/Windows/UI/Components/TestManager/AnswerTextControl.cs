/*
 * Hosts an editable list of answer rows for one question, creating one row control per answer of
 * the kind QuestionType selects and keeping each row's OrderNo, TabIndex and position in step.
 * Each row's AddAnswer, DeleteAnswer, MoveUp and MoveDown events come back to this control, which
 * adds, removes or swaps rows and then calls ReorderAnswers to renumber every row 1..N and refresh
 * its move, add and delete buttons. Structural changes set AnswersInfoModified and raise
 * OnAnswerInfoChanged. Text edits are only forwarded through OnAnswerTextChanged, and
 * AnswersTextModified later reads them back from the rows' own flags. DeleteAnswer also takes the
 * row's answer out of Question.Answers and records its Id in RemovedAnswers, while the shared
 * formatting toolbar follows whichever rich edit raised TextEnter. QuestionType must be set before
 * rows are added, because nearly every member switches on it and casts rows to the matching type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using ExamJet.Core.Helpers;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.Windows.Properties;

namespace ExamJet.Windows.UI.Components.TestManager
{
    public partial class AnswerTextControl : UserControl
    {
        /// <summary>
        /// Backing field for QuestionType; only its setter writes it, after the setter has adjusted
        /// the toolbar and the numeric footer for the new value.
        /// </summary>
        private QuestionTypes _questionType;

        /// <summary>
        /// Starts with the formatting toolbar shown and the numeric footer hidden; the QuestionType
        /// setter later hides or shows them for the FillInTheBlank and Numeric types.
        /// </summary>
        public AnswerTextControl()
        {
            InitializeComponent();

            ToolBarVisible = true;

            NumericFooterVisible = false;

            // Created empty so DeleteAnswer can append Ids straight away; anything assigned
            // through the setter must also be a usable list, since DeleteAnswer adds to it
            // directly.
            RemovedAnswers = new List<int>();
        }

        /// <summary>
        /// Question whose Answers list DeleteAnswer edits; while it is null, deleting a row only
        /// removes the control and records nothing in RemovedAnswers.
        /// </summary>
        public Question Question { get; set; }

        /// <summary>
        /// Upper bound checked by AddAnswer and used by ReorderAnswers to enable each row's add
        /// button: TrueFalse stops at its two fixed rows, Essay at its single editor, and every
        /// other type at 20.
        /// </summary>
        public int AnswersMaxCount
        {
            get
            {
                switch (QuestionType)
                {
                    case QuestionTypes.TrueFalse:
                        return 2;

                    case QuestionTypes.Essay:
                        return 1;

                    default:
                        return 20;
                }
            }
        }

        /// <summary>
        /// Lower bound below which DeleteAnswer will not go, also used by ReorderAnswers to enable
        /// delete buttons. Numeric and Essay can stand with one row, while the others need two; a
        /// MultipleChoice question with two rows therefore has delete disabled on both.
        /// </summary>
        public int AnswersMinCount
        {
            get
            {
                switch (QuestionType)
                {
                    case QuestionTypes.TrueFalse:
                        return 2;

                    case QuestionTypes.Numeric:
                        return 1;

                    case QuestionTypes.Essay:
                        return 1;

                    default:
                        return 2;
                }
            }
        }

        public QuestionTypes QuestionType
        {
            get { return _questionType; }
            // Only FillInTheBlank and Numeric change the layout here; setting another type
            // afterwards neither shows the toolbar again nor hides the numeric footer. Numeric
            // also preselects the ANY radio, which shares a radio group with the ALL radio, so the
            // footer starts with a definite choice.
            set
            {
                switch (value)
                {
                    case QuestionTypes.FillInTheBlank:
                        ToolBarVisible = false;
                        break;

                    case QuestionTypes.Numeric:
                        ToolBarVisible = false;
                        panelNumericFooter.Visible = true;
                        radioNumericAnswerAny.Checked = true;
                        break;
                }

                _questionType = value;
            }
        }

        /// <summary>
        /// Counts the direct children of the scroll area; an Essay question's single editor counts
        /// as one answer.
        /// </summary>
        public int AnswersCount
        {
            get { return scrollableAnswers.Controls.Count; }
        }

        /// <summary>
        /// Builds a new list on every read by walking the scroll area in tab order, which
        /// ReorderAnswers keeps equal to OrderNo order. AnswersTextModified casts each item, so
        /// every child must be a row of the current type.
        /// </summary>
        public List<Control> GetAnswers
        {
            get { return ControlsInTabOrder(scrollableAnswers).ToList(); }
        }

        /// <summary>
        /// Shows or hides only the rich-text formatting bar; the bar manager and its dock areas
        /// stay in place.
        /// </summary>
        public bool ToolBarVisible
        {
            get { return barFormatting.Visible; }
            set { barFormatting.Visible = value; }
        }

        /// <summary>
        /// ANY checked maps to CorrectIsAnyValue; anything else, including neither radio checked,
        /// maps to CorrectAreAllValues. The setter checks one radio, and the shared radio group
        /// clears the other.
        /// </summary>
        public NumericAnswerTypes NumericAnswerType
        {
            get { return radioNumericAnswerAny.Checked == true ? NumericAnswerTypes.CorrectIsAnyValue : NumericAnswerTypes.CorrectAreAllValues; }
            set
            {
                if (value == NumericAnswerTypes.CorrectIsAnyValue)
                    radioNumericAnswerAny.Checked = true;
                else
                    radioNumericAnswerAll.Checked = true;
            }
        }

        public bool NumericFooterVisible
        {
            get { return panelNumericFooter.Visible; }
            set { panelNumericFooter.Visible = value; }
        }

        /// <summary>
        /// Reads and writes the same Visible flag as ToolBarVisible, so turning it off hides the
        /// formatting bar rather than greying it out.
        /// </summary>
        public bool ToolBarEnabled
        {
            get { return barFormatting.Visible; }
            set { barFormatting.Visible = value; }
        }

        /// <summary>
        /// Raised with the original sender whenever a row reports an answer or match text change;
        /// no modified flag is set along the way.
        /// </summary>
        public event System.EventHandler OnAnswerTextChanged;

        /// <summary>
        /// Raised after AddAnswer, DeleteAnswer, MoveUp, MoveDown and a checked-answer change, each
        /// of which sets AnswersInfoModified first.
        /// </summary>
        public event System.EventHandler OnAnswerInfoChanged;

        /// <summary>
        /// Ids of answers that DeleteAnswer removed from Question.Answers; only rows that carry an
        /// AnswerObject while a Question is attached add an entry.
        /// </summary>
        public List<int> RemovedAnswers { get; set; }

        /// <summary>
        /// Set to true by every add, delete, move and checked change; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool AnswersInfoModified { get; set; }

        /// <summary>
        /// Asks each row whether its text changed, casting every row to the current type; the loops
        /// keep going after a hit, but the result is the same. Essay and MatchingDragAndDrop always
        /// report false here. For MatchingChooseFromDropDown, a change to either the answer text or
        /// the match text counts.
        /// </summary>
        public bool AnswersTextModified
        {
            get
            {
                var result = false;

                
                switch (QuestionType)
                {
                    case QuestionTypes.MultipleChoice:
                    case QuestionTypes.TrueFalse:
                        foreach (var control in GetAnswers)
                        {
                            if (((MultipleChoice)control).AnswerTextModified)
                            {
                                result = true;
                            }
                        }
                        break;
                    
                    case QuestionTypes.MultipleAnswers:
                        foreach (var control in GetAnswers)
                        {
                            if (((MultipleAnswers)control).AnswerTextModified)
                            {
                                result = true;
                            }
                        }
                        break;
                    
                    case QuestionTypes.Sequence:
                        foreach (var control in GetAnswers)
                        {
                            if (((Sequence)control).AnswerTextModified)
                            {
                                result = true;
                            }
                        }
                        break;
                    
                    case QuestionTypes.MatchingChooseFromDropDown:
                        foreach (var control in GetAnswers)
                        {
                            if (((MatchingChooseFromDropDown)control).AnswerTextModified ||
                                ((MatchingChooseFromDropDown)control).MatchTextModified)
                            {
                                result = true;
                            }
                        }
                        break;
                    
                    case QuestionTypes.FillInTheBlank:
                        foreach (var control in GetAnswers)
                        {
                            if (((FillInTheBlank)control).AnswerTextModified)
                            {
                                result = true;
                            }
                        }
                        break;
                    
                    case QuestionTypes.Numeric:
                        foreach (var control in GetAnswers)
                        {
                            if (((Numeric)control).AnswerTextModified)
                            {
                                result = true;
                            }
                        }
                        break;
                    
                    case QuestionTypes.Essay:
                        break;
                    
                    case QuestionTypes.MatchingDragAndDrop:
                        break;
                    
                    default:
                        result = false;
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Public with an event-handler signature, so it serves both as each row's AddAnswer
        /// handler and as a direct call. It does nothing once AnswersCount equals AnswersMaxCount:
        /// for TrueFalse the first call adds True, the second adds False, and a third returns at
        /// once.
        /// </summary>
        public void AddAnswer(object sender, System.EventArgs e)
        {
            if (AnswersCount == AnswersMaxCount) return;

            // Layout stays suspended until every reordering below has run, so the list is docked
            // once rather than after each SetChildIndex.
            scrollableAnswers.SuspendLayout();


            // Makes each row's child index match its position in tab order before the new row
            // joins.
            var i = 0;
            foreach (Control c in ControlsInTabOrder(scrollableAnswers))
            {
                scrollableAnswers.Controls.SetChildIndex(c, i++);
            }

            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                    // The new OrderNo is one past the highest existing number. On an empty list
                    // AnswerLastOrderNo returns 0, so the first row gets 1; with rows 1, 2 and 3
                    // the new row gets 4.
                    var multipleChoice = new MultipleChoice
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1,
                    };
                    multipleChoice.AddAnswer += AddAnswer;
                    multipleChoice.DeleteAnswer += DeleteAnswer;
                    multipleChoice.MoveDown += MoveDown;
                    multipleChoice.MoveUp += MoveUp;
                    // Only single-correct types subscribe CorrectAnswerChanged, whose handler
                    // clears IsCorrect on every row; MultipleAnswers leaves it unwired, so nothing
                    // here clears the other marks when one row is marked.
                    multipleChoice.CorrectAnswerChanged += CorrectAnswerChanged;
                    multipleChoice.AnswerTextChanged += AnswersTextChanged;
                    multipleChoice.CheckedAnswerChanged += OnCheckedAnswerChanged;
                    // TextEnter binds the shared formatting toolbar to this row's rich edit when
                    // it gains focus.
                    multipleChoice.TextEnter += TextEnter;

                    scrollableAnswers.Controls.Add(multipleChoice);
                    break;


                case QuestionTypes.MultipleAnswers:
                    var multipleAnswers = new MultipleAnswers
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1,
                    };
                    multipleAnswers.AddAnswer += AddAnswer;
                    multipleAnswers.DeleteAnswer += DeleteAnswer;
                    multipleAnswers.MoveDown += MoveDown;
                    multipleAnswers.MoveUp += MoveUp;
                    multipleAnswers.AnswerTextChanged += AnswersTextChanged;
                    multipleAnswers.CheckedAnswerChanged += OnCheckedAnswerChanged;
                    multipleAnswers.TextEnter += TextEnter;

                    scrollableAnswers.Controls.Add(multipleAnswers);
                    break;


                case QuestionTypes.TrueFalse:
                    // TrueFalse reuses the MultipleChoice row but wires no add or delete handlers
                    // and hides those buttons. Since AnswersMinCount and AnswersMaxCount are both
                    // 2 for TrueFalse, its two rows are fixed once created.
                    var trueFalse = new MultipleChoice
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1,
                    };
                    trueFalse.MoveDown += MoveDown;
                    trueFalse.MoveUp += MoveUp;
                    trueFalse.CorrectAnswerChanged += CorrectAnswerChanged;
                    trueFalse.AnswerTextChanged += AnswersTextChanged;
                    trueFalse.CheckedAnswerChanged += OnCheckedAnswerChanged;
                    trueFalse.TextEnter += TextEnter;
                    
                    trueFalse.AddDeleteVisible = false;

                    // The first row created gets the True text and the second the False text, each
                    // converted with StringToRtf before it is stored as the row's answer text.
                    trueFalse.AnswerText = AnswersCount == 0
                        ? StringHelpers.StringToRtf(Strings.AnswerTrueFalse_True)
                        : StringHelpers.StringToRtf(Strings.AnswerTrueFalse_False);

                    scrollableAnswers.Controls.Add(trueFalse);
                    break;


                case QuestionTypes.Sequence:
                    // Sequence rows also display their position; ReorderAnswers rewrites
                    // TextOrderNo whenever the numbers change.
                    var sequence = new Sequence
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1,
                        TextOrderNo = (AnswerLastOrderNo() + 1).ToString()
                    };
                    sequence.AddAnswer += AddAnswer;
                    sequence.DeleteAnswer += DeleteAnswer;
                    sequence.MoveDown += MoveDown;
                    sequence.MoveUp += MoveUp;
                    sequence.TextEnter += TextEnter;
                    sequence.AnswerTextChanged += AnswersTextChanged;

                    scrollableAnswers.Controls.Add(sequence);
                    break;


                case QuestionTypes.MatchingDragAndDrop:
                    var matchingDragAndDrop = new MatchingDragAndDrop
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1,
                    };
                    matchingDragAndDrop.AddAnswer += AddAnswer;
                    matchingDragAndDrop.DeleteAnswer += DeleteAnswer;
                    matchingDragAndDrop.MoveDown += MoveDown;
                    matchingDragAndDrop.MoveUp += MoveUp;
                    matchingDragAndDrop.TextEnter += TextEnter;
                    // Both fields of a drag-and-drop row route to TextEnter, so the toolbar also
                    // follows focus into the match editor.
                    matchingDragAndDrop.TextMatchEnter += TextEnter;

                    scrollableAnswers.Controls.Add(matchingDragAndDrop);
                    break;


                case QuestionTypes.MatchingChooseFromDropDown:
                    var matchingChooseFromDropDown = new MatchingChooseFromDropDown
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1
                    };
                    matchingChooseFromDropDown.AddAnswer += AddAnswer;
                    matchingChooseFromDropDown.DeleteAnswer += DeleteAnswer;
                    matchingChooseFromDropDown.MoveDown += MoveDown;
                    matchingChooseFromDropDown.MoveUp += MoveUp;
                    matchingChooseFromDropDown.TextEnter += TextEnter;
                    // The match field of a drop-down row goes to TextMatchEnter, which detaches
                    // the toolbar. Changes to the answer text and the match text both feed
                    // AnswersTextChanged.
                    matchingChooseFromDropDown.TextMatchEnter += TextMatchEnter;
                    matchingChooseFromDropDown.AnswerTextChanged += AnswersTextChanged;
                    matchingChooseFromDropDown.MatchTextChanged += AnswersTextChanged;

                    scrollableAnswers.Controls.Add(matchingChooseFromDropDown);
                    break;


                case QuestionTypes.FillInTheBlank:
                    // FillInTheBlank and Numeric rows wire no TextEnter; the QuestionType setter
                    // hides the toolbar for both types anyway.
                    var fillInTheBlank = new FillInTheBlank
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1,
                    };
                    fillInTheBlank.AddAnswer += AddAnswer;
                    fillInTheBlank.DeleteAnswer += DeleteAnswer;
                    fillInTheBlank.MoveDown += MoveDown;
                    fillInTheBlank.MoveUp += MoveUp;
                    fillInTheBlank.AnswerTextChanged += AnswersTextChanged;

                    scrollableAnswers.Controls.Add(fillInTheBlank);
                    break;


                case QuestionTypes.Numeric:
                    var numeric = new Numeric
                    {
                        Dock = DockStyle.Top,
                        OrderNo = AnswerLastOrderNo() + 1,
                    };
                    numeric.AddAnswer += AddAnswer;
                    numeric.DeleteAnswer += DeleteAnswer;
                    numeric.MoveDown += MoveDown;
                    numeric.MoveUp += MoveUp;
                    numeric.AnswerTextChanged += AnswersTextChanged;

                    scrollableAnswers.Controls.Add(numeric);
                    break;

                
                case QuestionTypes.Essay:
                    // Essay is a single fill-docked editor with no OrderNo and no row buttons.
                    // ReorderAnswers has no Essay case, so the editor stays exactly as added.
                    var essay = new Essay
                    {
                        Dock = DockStyle.Fill
                    };
                    essay.TextEnter += TextEnter;
                    scrollableAnswers.Controls.Add(essay);
                    break;
            }

            // Realigns child indices with tab order now that the new row is present;
            // ReorderAnswers then rebuilds the collection from that same tab order.
            var j = 0;
            foreach (Control c in ControlsInTabOrder(scrollableAnswers))
            {
                scrollableAnswers.Controls.SetChildIndex(c, j++);
            }

            // Renumbers all rows 1..N and refreshes their buttons; for example, the row that was
            // last before this add now gets Move Down enabled.
            ReorderAnswers();

            // The original sender is passed on, and it may be a row, a control inside a row, or an
            // outside caller.
            AnswersInfoModified = true;
            if (OnAnswerInfoChanged != null)
            {
                OnAnswerInfoChanged(sender, e);
            }

            scrollableAnswers.ResumeLayout();
        }

        /// <summary>
        /// Returns without change when AnswersCount equals AnswersMinCount, so a two-row
        /// MultipleChoice list cannot shrink. AddAnswer wires no delete handler for TrueFalse or
        /// Essay rows.
        /// </summary>
        private void DeleteAnswer(object sender, System.EventArgs e)
        {
            if (AnswersCount == AnswersMinCount) return;

            scrollableAnswers.SuspendLayout();
            // The sender may be a button inside the row, so each case climbs Parent until it
            // reaches the row control. For the climb to end, the sender must sit inside a row of
            // the current type. Types without a case use the sender as it is.
            var sendControl = (Control)sender;


            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                    while (!(sendControl is MultipleChoice))
                    {
                        sendControl = sendControl.Parent;
                    }
                    break;

                case QuestionTypes.MultipleAnswers:
                    while (!(sendControl is MultipleAnswers))
                    {
                        sendControl = sendControl.Parent;
                    }
                    break;

                case QuestionTypes.Sequence:
                    while (!(sendControl is Sequence))
                    {
                        sendControl = sendControl.Parent;
                    }
                    break;

                case QuestionTypes.MatchingDragAndDrop:
                    while (!(sendControl is MatchingDragAndDrop))
                    {
                        sendControl = sendControl.Parent;
                    }
                    break;

                case QuestionTypes.MatchingChooseFromDropDown:
                    while (!(sendControl is MatchingChooseFromDropDown))
                    {
                        sendControl = sendControl.Parent;
                    }
                    break;

                case QuestionTypes.FillInTheBlank:
                    while (!(sendControl is FillInTheBlank))
                    {
                        sendControl = sendControl.Parent;
                    }
                    break;

                case QuestionTypes.Numeric:
                    while (!(sendControl is Numeric))
                    {
                        sendControl = sendControl.Parent;
                    }
                    break;
            }


            // When a Question is attached and the row holds an AnswerObject, the answer with the
            // same Id is looked up, its Id is recorded in RemovedAnswers, and it is taken out of
            // Question.Answers. The found answer is dereferenced directly, so that Id must be
            // present in Question.Answers.
            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                    if (Question != null && ((MultipleChoice)sendControl).AnswerObject != null)
                    {
                        var answer = Question.Answers.FirstOrDefault(a => a.Id == ((MultipleChoice)sendControl).AnswerObject.Id);

                        RemovedAnswers.Add(answer.Id);
                        Question.Answers.Remove(answer);
                    }
                    break;

                case QuestionTypes.MultipleAnswers:
                    if (Question != null && ((MultipleAnswers)sendControl).AnswerObject != null)
                    {
                        var answer = Question.Answers.FirstOrDefault(a => a.Id == ((MultipleAnswers)sendControl).AnswerObject.Id);

                        RemovedAnswers.Add(answer.Id);
                        Question.Answers.Remove(answer);
                    }
                    break;

                case QuestionTypes.Sequence:
                    if (Question != null && ((Sequence)sendControl).AnswerObject != null)
                    {
                        var answer = Question.Answers.FirstOrDefault(a => a.Id == ((Sequence)sendControl).AnswerObject.Id);

                        RemovedAnswers.Add(answer.Id);
                        Question.Answers.Remove(answer);
                    }
                    break;

                case QuestionTypes.MatchingDragAndDrop:
                    if (Question != null && ((MatchingDragAndDrop)sendControl).AnswerObject != null)
                    {
                        var answer = Question.Answers.FirstOrDefault(a => a.Id == ((MatchingDragAndDrop)sendControl).AnswerObject.Id);

                        RemovedAnswers.Add(answer.Id);
                        Question.Answers.Remove(answer);
                    }
                    break;

                case QuestionTypes.MatchingChooseFromDropDown:
                    if (Question != null && ((MatchingChooseFromDropDown)sendControl).AnswerObject != null)
                    {
                        var answer = Question.Answers.FirstOrDefault(a => a.Id == ((MatchingChooseFromDropDown)sendControl).AnswerObject.Id);

                        RemovedAnswers.Add(answer.Id);
                        Question.Answers.Remove(answer);
                    }
                    break;

                case QuestionTypes.FillInTheBlank:
                    if (Question != null && ((FillInTheBlank)sendControl).AnswerObject != null)
                    {
                        var answer = Question.Answers.FirstOrDefault(a => a.Id == ((FillInTheBlank)sendControl).AnswerObject.Id);

                        RemovedAnswers.Add(answer.Id);
                        Question.Answers.Remove(answer);
                    }
                    break;

                case QuestionTypes.Numeric:
                    if (Question != null && ((Numeric)sendControl).AnswerObject != null)
                    {
                        var answer = Question.Answers.FirstOrDefault(a => a.Id == ((Numeric)sendControl).AnswerObject.Id);

                        RemovedAnswers.Add(answer.Id);
                        Question.Answers.Remove(answer);
                    }
                    break;
            }

            // Rows after the removed one keep their old numbers until ReorderAnswers runs;
            // deleting row 2 of 1, 2, 3, 4 leaves 1, 3, 4, which then becomes 1, 2, 3.
            scrollableAnswers.Controls.Remove(sendControl);

            ReorderAnswers();

            AnswersInfoModified = true;
            if (OnAnswerInfoChanged != null)
            {
                OnAnswerInfoChanged(sender, e);
            }

            scrollableAnswers.ResumeLayout();
        }

        /// <summary>
        /// Swaps the answer with whichever row currently holds newOrderNo. If no row has that
        /// number, as when row 1 moves up to 0 or the last row moves down to N+1, nothing changes.
        /// ReorderAnswers clears and re-adds the rows, which undoes the SetChildIndex calls, so the
        /// swapped TabIndex values are what carry the swap into the rebuilt order.
        /// </summary>
        private void ChangeOrderNo(Control answer, int newOrderNo)
        {
            scrollableAnswers.SuspendLayout();

            Control oldAnswer = null;

            // Keeps the last row whose OrderNo matches; after a rebuild the numbers are unique, so
            // at most one row matches. Every child is cast to the current row type.
            foreach (var control in scrollableAnswers.Controls)
            {
                switch (QuestionType)
                {
                    case QuestionTypes.MultipleChoice:
                    case QuestionTypes.TrueFalse:
                        if (((MultipleChoice)control).OrderNo == newOrderNo)
                        {
                            oldAnswer = (MultipleChoice)control;
                        }
                        break;

                    case QuestionTypes.MultipleAnswers:
                        if (((MultipleAnswers)control).OrderNo == newOrderNo)
                        {
                            oldAnswer = (MultipleAnswers)control;
                        }
                        break;

                    case QuestionTypes.Sequence:
                        if (((Sequence)control).OrderNo == newOrderNo)
                        {
                            oldAnswer = (Sequence)control;
                        }
                        break;

                    case QuestionTypes.MatchingDragAndDrop:
                        if (((MatchingDragAndDrop)control).OrderNo == newOrderNo)
                        {
                            oldAnswer = (MatchingDragAndDrop)control;
                        }
                        break;

                    case QuestionTypes.MatchingChooseFromDropDown:
                        if (((MatchingChooseFromDropDown)control).OrderNo == newOrderNo)
                        {
                            oldAnswer = (MatchingChooseFromDropDown)control;
                        }
                        break;

                    case QuestionTypes.FillInTheBlank:
                        if (((FillInTheBlank)control).OrderNo == newOrderNo)
                        {
                            oldAnswer = (FillInTheBlank)control;
                        }
                        break;

                    case QuestionTypes.Numeric:
                        if (((Numeric)control).OrderNo == newOrderNo)
                        {
                            oldAnswer = (Numeric)control;
                        }
                        break;
                }
            }


            if (oldAnswer != null)
            {
                switch (QuestionType)
                {
                    // Example: moving row 2 down asks for 3, so the row numbered 3 takes 2, the
                    // moved row takes 3, and their TabIndex values become 1 and 2.
                    case QuestionTypes.MultipleChoice:
                    case QuestionTypes.TrueFalse:
                        ((MultipleChoice)oldAnswer).OrderNo = ((MultipleChoice)answer).OrderNo;
                        ((MultipleChoice)answer).OrderNo = newOrderNo;
                        scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((MultipleChoice)oldAnswer).OrderNo - 1);
                        oldAnswer.TabIndex = ((MultipleChoice)oldAnswer).OrderNo - 1;
                        scrollableAnswers.Controls.SetChildIndex(answer, ((MultipleChoice)answer).OrderNo - 1);
                        answer.TabIndex = ((MultipleChoice)answer).OrderNo - 1;
                        break;

                    case QuestionTypes.MultipleAnswers:
                        ((MultipleAnswers)oldAnswer).OrderNo = ((MultipleAnswers)answer).OrderNo;
                        ((MultipleAnswers)answer).OrderNo = newOrderNo;
                        scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((MultipleAnswers)oldAnswer).OrderNo - 1);
                        oldAnswer.TabIndex = ((MultipleAnswers)oldAnswer).OrderNo - 1;
                        scrollableAnswers.Controls.SetChildIndex(answer, ((MultipleAnswers)answer).OrderNo - 1);
                        answer.TabIndex = ((MultipleAnswers)answer).OrderNo - 1;
                        break;

                    case QuestionTypes.Sequence:
                        ((Sequence)oldAnswer).OrderNo = ((Sequence)answer).OrderNo;
                        ((Sequence)answer).OrderNo = newOrderNo;
                        scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((Sequence)oldAnswer).OrderNo - 1);
                        oldAnswer.TabIndex = ((Sequence)oldAnswer).OrderNo - 1;
                        scrollableAnswers.Controls.SetChildIndex(answer, ((Sequence)answer).OrderNo - 1);
                        answer.TabIndex = ((Sequence)answer).OrderNo - 1;
                        break;

                    case QuestionTypes.MatchingDragAndDrop:
                        ((MatchingDragAndDrop)oldAnswer).OrderNo = ((MatchingDragAndDrop)answer).OrderNo;
                        ((MatchingDragAndDrop)answer).OrderNo = newOrderNo;
                        scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((MatchingDragAndDrop)oldAnswer).OrderNo - 1);
                        oldAnswer.TabIndex = ((MatchingDragAndDrop)oldAnswer).OrderNo - 1;
                        scrollableAnswers.Controls.SetChildIndex(answer, ((MatchingDragAndDrop)answer).OrderNo - 1);
                        answer.TabIndex = ((MatchingDragAndDrop)answer).OrderNo - 1;
                        break;

                    case QuestionTypes.MatchingChooseFromDropDown:
                        ((MatchingChooseFromDropDown)oldAnswer).OrderNo = ((MatchingChooseFromDropDown)answer).OrderNo;
                        ((MatchingChooseFromDropDown)answer).OrderNo = newOrderNo;
                        scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((MatchingChooseFromDropDown)oldAnswer).OrderNo - 1);
                        oldAnswer.TabIndex = ((MatchingChooseFromDropDown)oldAnswer).OrderNo - 1;
                        scrollableAnswers.Controls.SetChildIndex(answer, ((MatchingChooseFromDropDown)answer).OrderNo - 1);
                        answer.TabIndex = ((MatchingChooseFromDropDown)answer).OrderNo - 1;
                        break;

                    case QuestionTypes.FillInTheBlank:
                        ((FillInTheBlank)oldAnswer).OrderNo = ((FillInTheBlank)answer).OrderNo;
                        ((FillInTheBlank)answer).OrderNo = newOrderNo;
                        scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((FillInTheBlank)oldAnswer).OrderNo - 1);
                        oldAnswer.TabIndex = ((FillInTheBlank)oldAnswer).OrderNo - 1;
                        scrollableAnswers.Controls.SetChildIndex(answer, ((FillInTheBlank)answer).OrderNo - 1);
                        answer.TabIndex = ((FillInTheBlank)answer).OrderNo - 1;
                        break;

                    case QuestionTypes.Numeric:
                        ((Numeric)oldAnswer).OrderNo = ((Numeric)answer).OrderNo;
                        ((Numeric)answer).OrderNo = newOrderNo;
                        scrollableAnswers.Controls.SetChildIndex(oldAnswer, ((Numeric)oldAnswer).OrderNo - 1);
                        oldAnswer.TabIndex = ((Numeric)oldAnswer).OrderNo - 1;
                        scrollableAnswers.Controls.SetChildIndex(answer, ((Numeric)answer).OrderNo - 1);
                        answer.TabIndex = ((Numeric)answer).OrderNo - 1;
                        break;

                }

                // Rebuilds from the swapped tab order so docking, numbering and the move buttons
                // match the new positions; a row that has just reached 1 gets Move Up disabled.
                ReorderAnswers();
            }

            scrollableAnswers.ResumeLayout();
        }

        /// <summary>
        /// Sets IsCorrect to false on every MultipleChoice or TrueFalse row, the sender's row
        /// included; this handler marks no row correct itself, and rows of other types are left
        /// alone.
        /// </summary>
        private void CorrectAnswerChanged(object sender, System.EventArgs e)
        {
            foreach (Control a in scrollableAnswers.Controls)
            {
                switch (QuestionType)
                {
                    case QuestionTypes.MultipleChoice:
                    case QuestionTypes.TrueFalse:
                        ((MultipleChoice)a).IsCorrect = false;
                        break;
                }
            }
        }

        /// <summary>
        /// The sender is cast straight to RichEditControl, so only rich edits may raise this.
        /// Binding it lets the bar's font, style, color and symbol items act on the text that just
        /// gained focus.
        /// </summary>
        private void TextEnter(object sender, System.EventArgs e)
        {
            richEditBarControllerToolbar.RichEditControl = (RichEditControl)sender;
        }

        /// <summary>
        /// AddAnswer wires this only to MatchingChooseFromDropDown rows, so the toolbar is detached
        /// while their match field has focus. The else branch binds the sender the way TextEnter
        /// does.
        /// </summary>
        private void TextMatchEnter(object sender, System.EventArgs e)
        {
            if (QuestionType == QuestionTypes.MatchingChooseFromDropDown)
            {
                richEditBarControllerToolbar.RichEditControl = null;
            }
            else
            {
                richEditBarControllerToolbar.RichEditControl = (RichEditControl)sender;
            }
        }

        /// <summary>
        /// Climbs from the sender to its row and asks ChangeOrderNo for the next number; on the
        /// last row that number does not exist and no swap happens. AnswersInfoModified is still
        /// set and OnAnswerInfoChanged still raised in that case. TrueFalse shares the
        /// MultipleChoice case because it uses the same row type.
        /// </summary>
        private void MoveDown(object sender, System.EventArgs e)
        {
            var currentControl = (Control)sender;


            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    while (!(currentControl is MultipleChoice))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MultipleChoice)currentControl).OrderNo + 1);
                    break;

                case QuestionTypes.MultipleAnswers:
                    while (!(currentControl is MultipleAnswers))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MultipleAnswers)currentControl).OrderNo + 1);
                    break;

                case QuestionTypes.Sequence:
                    while (!(currentControl is Sequence))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((Sequence)currentControl).OrderNo + 1);
                    break;

                case QuestionTypes.MatchingDragAndDrop:
                    while (!(currentControl is MatchingDragAndDrop))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MatchingDragAndDrop)currentControl).OrderNo + 1);
                    break;

                case QuestionTypes.MatchingChooseFromDropDown:
                    while (!(currentControl is MatchingChooseFromDropDown))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MatchingChooseFromDropDown)currentControl).OrderNo + 1);
                    break;

                case QuestionTypes.FillInTheBlank:
                    while (!(currentControl is FillInTheBlank))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((FillInTheBlank)currentControl).OrderNo + 1);
                    break;

                case QuestionTypes.Numeric:
                    while (!(currentControl is Numeric))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((Numeric)currentControl).OrderNo + 1);
                    break;
            }

            AnswersInfoModified = true;
            if (OnAnswerInfoChanged != null)
            {
                OnAnswerInfoChanged(sender, e);
            }
        }

        /// <summary>
        /// Mirrors MoveDown with OrderNo - 1: moving row 1 up finds no row 0 and changes nothing,
        /// though the flag and event still fire.
        /// </summary>
        private void MoveUp(object sender, System.EventArgs e)
        {
            var currentControl = (Control)sender;


            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    while (!(currentControl is MultipleChoice))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MultipleChoice)currentControl).OrderNo - 1);
                    break;

                case QuestionTypes.MultipleAnswers:
                    while (!(currentControl is MultipleAnswers))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MultipleAnswers)currentControl).OrderNo - 1);
                    break;

                case QuestionTypes.Sequence:
                    while (!(currentControl is Sequence))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((Sequence)currentControl).OrderNo - 1);
                    break;

                case QuestionTypes.MatchingDragAndDrop:
                    while (!(currentControl is MatchingDragAndDrop))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MatchingDragAndDrop)currentControl).OrderNo - 1);
                    break;

                case QuestionTypes.MatchingChooseFromDropDown:
                    while (!(currentControl is MatchingChooseFromDropDown))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((MatchingChooseFromDropDown)currentControl).OrderNo - 1);
                    break;

                case QuestionTypes.FillInTheBlank:
                    while (!(currentControl is FillInTheBlank))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((FillInTheBlank)currentControl).OrderNo - 1);
                    break;

                case QuestionTypes.Numeric:
                    while (!(currentControl is Numeric))
                    {
                        currentControl = currentControl.Parent;
                    }
                    ChangeOrderNo(currentControl, ((Numeric)currentControl).OrderNo - 1);
                    break;
            }

            AnswersInfoModified = true;
            if (OnAnswerInfoChanged != null)
            {
                OnAnswerInfoChanged(sender, e);
            }
        }

        /// <summary>
        /// Only forwards the event. Text changes are tracked by each row's AnswerTextModified,
        /// which AnswersTextModified reads, not by a flag in this control.
        /// </summary>
        private void AnswersTextChanged(object sender, System.EventArgs e)
        {
            if (OnAnswerTextChanged != null)
            {
                OnAnswerTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Checking or unchecking a row's correct mark counts as an info change, just like adding,
        /// deleting or moving rows.
        /// </summary>
        private void OnCheckedAnswerChanged(object sender, System.EventArgs e)
        {
            AnswersInfoModified = true;
            if (OnAnswerInfoChanged != null)
            {
                OnAnswerInfoChanged(sender, e);
            }
        }

        /// <summary>
        /// Returns the highest OrderNo among the rows, casting each child to the current type.
        /// Appending 0 keeps Max from throwing on an empty list and makes it return 0 there, so the
        /// first new row becomes 1; rows numbered 1, 2, 5 give 5. Essay and any type not listed
        /// return -1.
        /// </summary>
        public int AnswerLastOrderNo()
        {
            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    // The cast works only while every child is a MultipleChoice row, which holds
                    // as long as QuestionType has not changed since the rows were added.
                    return scrollableAnswers.Controls.Cast<object>().Select(c => ((MultipleChoice)c).OrderNo).Concat(new[] { 0 }).Max();

                case QuestionTypes.MultipleAnswers:
                    return scrollableAnswers.Controls.Cast<object>().Select(c => ((MultipleAnswers)c).OrderNo).Concat(new[] { 0 }).Max();

                case QuestionTypes.Sequence:
                    return scrollableAnswers.Controls.Cast<object>().Select(c => ((Sequence)c).OrderNo).Concat(new[] { 0 }).Max();

                case QuestionTypes.MatchingDragAndDrop:
                    return scrollableAnswers.Controls.Cast<object>().Select(c => ((MatchingDragAndDrop)c).OrderNo).Concat(new[] { 0 }).Max();

                case QuestionTypes.MatchingChooseFromDropDown:
                    return scrollableAnswers.Controls.Cast<object>().Select(c => ((MatchingChooseFromDropDown)c).OrderNo).Concat(new[] { 0 }).Max();

                case QuestionTypes.FillInTheBlank:
                    return scrollableAnswers.Controls.Cast<object>().Select(c => ((FillInTheBlank)c).OrderNo).Concat(new[] { 0 }).Max();

                case QuestionTypes.Numeric:
                    return scrollableAnswers.Controls.Cast<object>().Select(c => ((Numeric)c).OrderNo).Concat(new[] { 0 }).Max();

            }

            return -1;
        }

        /// <summary>
        /// Rebuilds the scroll area so OrderNo runs 1..N in tab order, TabIndex equals OrderNo - 1,
        /// and row 1 ends up last in Controls. With DockStyle.Top, WinForms docks children from the
        /// end of the collection backward, so the last row added sits at the top. For tab order A,
        /// B, C the rows are re-added as C numbered 3, B numbered 2, then A numbered 1. Types
        /// without a case are left untouched.
        /// </summary>
        private void ReorderAnswers()
        {
            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:

                    // ToList reads the lazy tab-order walk before Clear empties the collection it
                    // walks, and Cast throws if any child is not a MultipleChoice row. Clear
                    // detaches the rows without disposing them, so the same instances can be added
                    // back.
                    var multipleChoiceRows = ControlsInTabOrder(scrollableAnswers).Cast<MultipleChoice>().ToList();
                    scrollableAnswers.Controls.Clear();
                    multipleChoiceRows.Reverse();

                    var multipleChoiceOrderNo = multipleChoiceRows.Count;

                    foreach (var control in multipleChoiceRows)
                    {
                        // Counting down from Count over the reversed list gives the first row in
                        // tab order the number 1, and the TabIndex set here becomes the tab order
                        // that the next rebuild reads.
                        control.OrderNo = multipleChoiceOrderNo--;
                        control.TabIndex = control.OrderNo - 1;
                        scrollableAnswers.Controls.Add(control);

                        // Only the row numbered 1 cannot move up.
                        control.MoveUpEnabled = !(control.OrderNo == 1);
                        // Answers already re-added have OrderNo values from multipleChoiceOrderNo
                        // upward, and the rest are not in Controls yet. So AnswerLastOrderNo here
                        // always returns the current count, and only the row numbered N has Move
                        // Down disabled.
                        control.MoveDownEnabled = !(control.OrderNo == AnswerLastOrderNo());

                        // Every row gets the same add and delete state from the total count; with
                        // 20 MultipleChoice rows, add is disabled on all of them.
                        control.AddAnswerEnabled = (multipleChoiceRows.Count < AnswersMaxCount);

                        control.DeleteAnswerEnabled = (multipleChoiceRows.Count > AnswersMinCount);
                    }
                    break;

                case QuestionTypes.MultipleAnswers:

                    var multipleAnswersRows = ControlsInTabOrder(scrollableAnswers).Cast<MultipleAnswers>().ToList();
                    scrollableAnswers.Controls.Clear();
                    multipleAnswersRows.Reverse();

                    var multipleAnswersOrderNo = multipleAnswersRows.Count;

                    foreach (var control in multipleAnswersRows)
                    {
                        control.OrderNo = multipleAnswersOrderNo--;
                        control.TabIndex = control.OrderNo - 1;
                        scrollableAnswers.Controls.Add(control);

                        control.MoveUpEnabled = !(control.OrderNo == 1);
                        control.MoveDownEnabled = !(control.OrderNo == AnswerLastOrderNo());

                        control.AddAnswerEnabled = (multipleAnswersRows.Count < AnswersMaxCount);

                        control.DeleteAnswerEnabled = (multipleAnswersRows.Count > AnswersMinCount);
                    }
                    break;

                case QuestionTypes.Sequence:

                    var sequenceRows = ControlsInTabOrder(scrollableAnswers).Cast<Sequence>().ToList();
                    scrollableAnswers.Controls.Clear();
                    sequenceRows.Reverse();

                    var sequenceOrderNo = sequenceRows.Count;

                    foreach (var control in sequenceRows)
                    {
                        control.OrderNo = sequenceOrderNo--;
                        // Sequence rows show their number, so TextOrderNo is refreshed along with
                        // each new OrderNo.
                        control.TextOrderNo = control.OrderNo.ToString();
                        control.TabIndex = control.OrderNo - 1;
                        scrollableAnswers.Controls.Add(control);

                        control.MoveUpEnabled = !(control.OrderNo == 1);
                        control.MoveDownEnabled = !(control.OrderNo == AnswerLastOrderNo());

                        control.AddAnswerEnabled = (sequenceRows.Count < AnswersMaxCount);

                        control.DeleteAnswerEnabled = (sequenceRows.Count > AnswersMinCount);
                    }
                    break;

                case QuestionTypes.MatchingDragAndDrop:

                    // Drag-and-drop rows are renumbered the same way; with AnswersMinCount at 2,
                    // delete stays disabled until a third row exists.
                    var dragAndDropRows = ControlsInTabOrder(scrollableAnswers).Cast<MatchingDragAndDrop>().ToList();
                    scrollableAnswers.Controls.Clear();
                    dragAndDropRows.Reverse();

                    var dragAndDropOrderNo = dragAndDropRows.Count;

                    foreach (var control in dragAndDropRows)
                    {
                        control.OrderNo = dragAndDropOrderNo--;
                        control.TabIndex = control.OrderNo - 1;
                        scrollableAnswers.Controls.Add(control);

                        control.MoveUpEnabled = !(control.OrderNo == 1);
                        control.MoveDownEnabled = !(control.OrderNo == AnswerLastOrderNo());

                        control.AddAnswerEnabled = (dragAndDropRows.Count < AnswersMaxCount);

                        control.DeleteAnswerEnabled = (dragAndDropRows.Count > AnswersMinCount);
                    }
                    break;

                case QuestionTypes.MatchingChooseFromDropDown:

                    var dropDownRows = ControlsInTabOrder(scrollableAnswers).Cast<MatchingChooseFromDropDown>().ToList();
                    scrollableAnswers.Controls.Clear();
                    dropDownRows.Reverse();

                    var dropDownOrderNo = dropDownRows.Count;

                    foreach (var control in dropDownRows)
                    {
                        control.OrderNo = dropDownOrderNo--;
                        control.TabIndex = control.OrderNo - 1;
                        scrollableAnswers.Controls.Add(control);

                        control.MoveUpEnabled = !(control.OrderNo == 1);
                        control.MoveDownEnabled = !(control.OrderNo == AnswerLastOrderNo());

                        control.AddAnswerEnabled = (dropDownRows.Count < AnswersMaxCount);

                        control.DeleteAnswerEnabled = (dropDownRows.Count > AnswersMinCount);
                    }
                    break;

                case QuestionTypes.FillInTheBlank:

                    var fillInTheBlankRows = ControlsInTabOrder(scrollableAnswers).Cast<FillInTheBlank>().ToList();
                    scrollableAnswers.Controls.Clear();
                    fillInTheBlankRows.Reverse();

                    var fillInTheBlankOrderNo = fillInTheBlankRows.Count;

                    foreach (var control in fillInTheBlankRows)
                    {
                        control.OrderNo = fillInTheBlankOrderNo--;
                        control.TabIndex = control.OrderNo - 1;
                        scrollableAnswers.Controls.Add(control);

                        control.MoveUpEnabled = !(control.OrderNo == 1);
                        control.MoveDownEnabled = !(control.OrderNo == AnswerLastOrderNo());

                        control.AddAnswerEnabled = (fillInTheBlankRows.Count < AnswersMaxCount);

                        control.DeleteAnswerEnabled = (fillInTheBlankRows.Count > AnswersMinCount);
                    }
                    break;

                case QuestionTypes.Numeric:

                    // Numeric can drop to a single row; that row then has delete disabled, because
                    // 1 is not above the minimum of 1, and both move buttons disabled, because it
                    // is both first and last.
                    var numericRows = ControlsInTabOrder(scrollableAnswers).Cast<Numeric>().ToList();
                    scrollableAnswers.Controls.Clear();
                    numericRows.Reverse();

                    var numericOrderNo = numericRows.Count;

                    foreach (var control in numericRows)
                    {
                        control.OrderNo = numericOrderNo--;
                        control.TabIndex = control.OrderNo - 1;
                        scrollableAnswers.Controls.Add(control);

                        control.MoveUpEnabled = !(control.OrderNo == 1);
                        control.MoveDownEnabled = !(control.OrderNo == AnswerLastOrderNo());

                        control.AddAnswerEnabled = (numericRows.Count < AnswersMaxCount);
                        
                        control.DeleteAnswerEnabled = (numericRows.Count > AnswersMinCount);
                    }
                    break;
            }
        }

        /// <summary>
        /// Yields the controls that parent.GetNextControl visits going forward, starting from its
        /// first control in tab order and stopping when it returns null. The walk is lazy and reads
        /// the live collection, so a caller that adds or removes children must copy the results
        /// first, as ReorderAnswers does with ToList.
        /// </summary>
        public static IEnumerable<Control> ControlsInTabOrder(Control parent)
        {
            var child = parent.GetNextControl(null, true);
            while (child != null)
            {
                yield return child;
                child = parent.GetNextControl(child, true);
            }
        }

        /// <summary>
        /// Returns the first problem found, checking the correct marks before any text, so a
        /// MultipleChoice list with no correct row and an empty text reports
        /// CorrectAnswerIsNotSelected. An empty MultipleChoice, TrueFalse or MultipleAnswers list
        /// also reports it, because Any finds no correct row. Numeric and Essay are never rejected
        /// here.
        /// </summary>
        public AnswerValidationTypes ValidateAnswers()
        {
            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    if (!scrollableAnswers.Controls.Cast<object>().Select(c => (MultipleChoice)c).Where(c => c.IsCorrect == true).Any())
                    {
                        return AnswerValidationTypes.CorrectAnswerIsNotSelected;
                    }
                    break;
                case QuestionTypes.MultipleAnswers:
                    if (!scrollableAnswers.Controls.Cast<object>().Select(c => (MultipleAnswers)c).Where(c => c.IsCorrect == true).Any())
                    {
                        return AnswerValidationTypes.CorrectAnswerIsNotSelected;
                    }
                    break;
            }

            // Text counts as empty when nothing is left after Trim, so a row of spaces fails.
            // Matching types check the answer side before the match side; the drag-and-drop row
            // exposes its match as SimpleTextMatch and the drop-down row as AnswerTextMatch.
            switch (QuestionType)
            {
                case QuestionTypes.MultipleChoice:
                case QuestionTypes.TrueFalse:
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (MultipleChoice)c).Where(c => c.SimpleText.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextIsEmpty;
                    }
                    break;

                case QuestionTypes.MultipleAnswers:
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (MultipleAnswers)c).Where(c => c.SimpleText.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextIsEmpty;
                    }
                    break;

                case QuestionTypes.Sequence:
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (Sequence)c).Where(c => c.SimpleText.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextIsEmpty;
                    }
                    break;

                case QuestionTypes.MatchingDragAndDrop:
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (MatchingDragAndDrop)c).Where(c => c.SimpleText.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextIsEmpty;
                    }
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (MatchingDragAndDrop)c).Where(c => c.SimpleTextMatch.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextMatchIsEmpty;
                    }
                    break;

                case QuestionTypes.MatchingChooseFromDropDown:
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (MatchingChooseFromDropDown)c).Where(c => c.SimpleText.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextIsEmpty;
                    }
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (MatchingChooseFromDropDown)c).Where(c => c.AnswerTextMatch.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextMatchIsEmpty;
                    }
                    break;

                case QuestionTypes.FillInTheBlank:
                    // FillInTheBlank is checked on AnswerText rather than SimpleText, unlike the
                    // other types.
                    if (scrollableAnswers.Controls.Cast<object>().Select(c => (FillInTheBlank)c).Where(c => c.AnswerText.Trim() == string.Empty).Any())
                    {
                        return AnswerValidationTypes.AnswerTextIsEmpty;
                    }
                    break;
            }

            // Reached when the type has no applicable check or when every row passed.
            return AnswerValidationTypes.Valid;
        }
    }
}
