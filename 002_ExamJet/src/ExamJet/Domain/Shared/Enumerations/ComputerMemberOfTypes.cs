/*
 * Whether a computer belongs to a domain or a workgroup.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum ComputerMemberOfTypes
    {
        Domain,
        Workgroup
    }
}
