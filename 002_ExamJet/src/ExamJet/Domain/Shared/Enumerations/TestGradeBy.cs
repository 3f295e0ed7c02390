/*
 * Which of a test taker's scores counts as the grade, each with a display label.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum TestGradeBy
    {
        [StringValue("Highest Score")]
        HighestScore,
        [StringValue("Last Score")]
        LastScore,
        [StringValue("Average Score")]
        AverageScore,
    }
}
