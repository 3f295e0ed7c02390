/*
 * Two modes, 0 and 1, read from Question.NumericAnswerType by a cast.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum NumericAnswerTypes
    {
        CorrectIsAnyValue,
        CorrectAreAllValues
    }
}
