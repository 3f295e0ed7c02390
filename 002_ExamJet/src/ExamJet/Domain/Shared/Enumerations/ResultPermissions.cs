/*
 * One permission code, for viewing results, with a display label and a denial message.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum ResultPermissions
    {
        [StringValue("View Results")]
        [AccessDeniedText("You are not allowed to view results.")]       
        ViewResults = 1801,
    }
}
