/*
 * Whether answers are shuffled; zero keeps their order, and each value has a display label.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum ShuffleAnswers
    {
        [StringValue("Do not shuffle")]
        DoNotShuffle = 0, 
        [StringValue("Shuffle answers")]
        ShuffleAnswers = 1,
    }
}
