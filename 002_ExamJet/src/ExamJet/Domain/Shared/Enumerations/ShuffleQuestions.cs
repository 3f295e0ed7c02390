/*
 * Whether questions are shuffled; zero keeps their order, and each value has a display label.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum ShuffleQuestions
    {
        [StringValue("Do not shuffle")]
        DoNotShuffle = 0,
        [StringValue("Shuffle all questions")]
        ShuffleAllQuestions = 1,
    }
}
