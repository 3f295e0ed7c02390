/*
 * Result codes for validating a question; zero means the question is valid.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum QuestionValidationTypes
    {
        Valid = 0,
        QuestionTextIsEmpty = 1,
    }
}
