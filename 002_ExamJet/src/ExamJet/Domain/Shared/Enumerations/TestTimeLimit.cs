/*
 * Whether a test has a time limit; zero means no limit.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum TestTimeLimit
    {
        [StringValue("No Time Limit")]
        NoTimeLimit = 0,
        [StringValue("Test Time Limit")]
        TestTimeLimit = 1,
    }
}
