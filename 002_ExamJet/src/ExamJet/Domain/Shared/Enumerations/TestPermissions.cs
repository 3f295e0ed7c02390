/*
 * Permission codes for published tests and their access codes, numbered 1501 to 1506. Each member
 * pairs a StringValue label with an AccessDeniedText message shown when the action is refused. The
 * explicit numbers keep stored codes stable.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum TestPermissions
    {
        [StringValue("View Published Tests")]
        [AccessDeniedText("You are not allowed to view published tests.")]
        ViewPublishedTests = 1501,

        [StringValue("Publish Test")]
        [AccessDeniedText("You are not allowed to publish a test.")]
        PublishTest = 1502,

        [StringValue("Edit Published Test")]
        [AccessDeniedText("You are not allowed to edit a published test.")]
        EditPublishedTest = 1503,

        [StringValue("Delete Published Test")]
        [AccessDeniedText("You are not allowed to delete a published test.")]
        DeletePublishedTest = 1504,

        /// <summary>
        /// Access code actions are numbered within the same published-test block, as 1505 and 1506.
        /// </summary>
        [StringValue("Print Access Codes")]
        [AccessDeniedText("You are not allowed to print access codes.")]
        PrintAccessCodes = 1505,

        [StringValue("Reset Access Codes")]
        [AccessDeniedText("You are not allowed to reset access codes.")]
        ResetAccessCodes = 1506,
    }
}
