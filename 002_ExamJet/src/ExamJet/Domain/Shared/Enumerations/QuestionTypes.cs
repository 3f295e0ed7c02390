/*
 * Question kinds numbered 0 to 8 by order, with labels read through StringValue.
 * Question.QuestionType holds the number, so inserting a member changes which kind every later
 * number means.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum QuestionTypes
    {
        [StringValue("Multiple Choice")]
        MultipleChoice,

        [StringValue("Multiple Answers")]
        MultipleAnswers,

        [StringValue("True/False")]
        TrueFalse,

        [StringValue("Sequence")]
        Sequence,

        [StringValue("Matching (Drag & Drop)")]
        MatchingDragAndDrop,

        [StringValue("Matching (Choose from Drop-down)")]
        MatchingChooseFromDropDown,

        [StringValue("Fill in the Blank")]
        FillInTheBlank,

        [StringValue("Numeric")]
        Numeric,

        [StringValue("Essay")]
        Essay
    }
}
