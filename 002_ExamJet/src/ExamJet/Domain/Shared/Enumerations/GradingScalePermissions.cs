/*
 * Grading scale permissions with explicit numbers 1601 to 1603. Each carries a label and a denial
 * message, read by DomainHelpers.GetStringValue and GetAccessDeniedText.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum GradingScalePermissions
    {
        [StringValue("Create Grading Scale")]
        [AccessDeniedText("You are not allowed to create a new grading scale.")]
        CreateGradingScale = 1601,

        [StringValue("Edit Grading Scale")]
        [AccessDeniedText("You are not allowed to edit a grading scale.")]
        EditGradingScale = 1602,

        [StringValue("Delete Grading Scale")]
        [AccessDeniedText("You are not allowed to delete a grading scale.")]
        DeleteGradingScale = 1603
    }
}
