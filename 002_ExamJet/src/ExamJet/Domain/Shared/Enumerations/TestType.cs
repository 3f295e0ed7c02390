/*
 * Kinds of test, each with a display label that matches its name.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum TestType
    {
        [StringValue("Quiz")]
        Quiz,
        [StringValue("Test")]
        Test,
        [StringValue("Assessment")]
        Assessment,
    }
}
