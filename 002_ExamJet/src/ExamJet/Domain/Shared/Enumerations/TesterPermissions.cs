/*
 * Permission codes for testers, tester groups and tester settings, numbered 1701 to 1712. Each
 * member has a StringValue label and an AccessDeniedText message for when the action is refused.
 * The values are explicit, so a member added in the middle needs a new unused number rather than a
 * renumbering of the members after it.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum TesterPermissions
    {
        [StringValue("View Testers")]
        [AccessDeniedText("You are not allowed to add a view testers.")]
        ViewTesters = 1701,

        [StringValue("Add Tester")]
        [AccessDeniedText("You are not allowed to add a new tester.")]
        AddTester = 1702,

        [StringValue("Edit Tester")]
        [AccessDeniedText("You are not allowed to edit a tester.")]
        EditTester = 1703,

        [StringValue("Delete Tester")]
        [AccessDeniedText("You are not allowed to delete a tester.")]
        DeleteTester = 1704,

        /// <summary>
        /// Authorizing and unauthorizing are separate permissions, 1705 and 1706, so a role may be
        /// granted one without the other.
        /// </summary>
        [StringValue("Authorize Tester")]
        [AccessDeniedText("You are not allowed to authorize a tester.")]
        AuthorizeTester = 1705,

        [StringValue("Unauthorize Tester")]
        [AccessDeniedText("You are not allowed to unauthorize a tester.")]
        UnauthorizeTester = 1706,

        /// <summary>
        /// Tester group management is numbered 1707 to 1709.
        /// </summary>
        [StringValue("Add Tester Group")]
        [AccessDeniedText("You are not allowed to add a new tester group.")]
        AddTesterGroup = 1707,

        [StringValue("Edit Tester Group")]
        [AccessDeniedText("You are not allowed to edit a tester group.")]
        EditTesterGroup = 1708,

        [StringValue("Delete Tester Group")]
        [AccessDeniedText("You are not allowed to delete a tester group.")]
        DeleteTesterGroup = 1709,

        /// <summary>
        /// Viewing and changing tester settings are separate permissions, 1710 and 1711.
        /// </summary>
        [StringValue("View Tester Settings")]
        [AccessDeniedText("You are not allowed to view tester settings.")]
        ViewTesterSettings = 1710,

        [StringValue("Change Tester Settings")]
        [AccessDeniedText("You are not allowed to change tester settings.")]
        ChangeTesterSettings = 1711,

        /// <summary>
        /// Highest code in the tester block, 1712.
        /// </summary>
        [StringValue("Modify Tester Supervisor Password")]
        [AccessDeniedText("You are not allowed to modify a tester supervisor password.")]
        ModifyTesterSupervisorPassword = 1712,
    }
}
