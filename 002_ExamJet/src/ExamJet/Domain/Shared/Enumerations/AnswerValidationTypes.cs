/*
 * Outcomes of checking an answer. Valid is 0, and the others name a failure.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum AnswerValidationTypes
    {
        Valid,
        CorrectAnswerIsNotSelected,
        AnswerTextIsEmpty,
        AnswerTextMatchIsEmpty
    }
}
