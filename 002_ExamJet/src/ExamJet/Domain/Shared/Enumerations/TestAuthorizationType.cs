/*
 * How a test taker is authorized; some labels differ from member names, such as SetPassword shown
 * as Master Password.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum TestAuthorizationType
    {
        [StringValue("Anonymous Testing")]
        AnonymousTesting,
        [StringValue("Generated Access Codes")]
        GenerateAccessCodes,
        [StringValue("Master Password")]
        SetPassword,
        [StringValue("Start Test Remotely")]
        StartTestRemotely,
    }
}
