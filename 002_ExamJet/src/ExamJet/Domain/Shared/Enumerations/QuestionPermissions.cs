/*
 * Question and category permissions numbered 1301 to 1307, each with a label and a denial message
 * read through DomainHelpers.GetStringValue and GetAccessDeniedText. The numbers are explicit, so
 * each value stays fixed when members are reordered or added.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum QuestionPermissions
    {
        [StringValue("View Questions")]
        [AccessDeniedText("You are not allowed to view questions.")]
        ViewQuestions = 1301,

        [StringValue("Add Question")]
        [AccessDeniedText("You are not allowed to add a new question.")]
        AddQuestion = 1302,

        [StringValue("Edit Question")]
        [AccessDeniedText("You are not allowed to edit a question.")]
        EditQuestion = 1303,

        [StringValue("Delete Question")]
        [AccessDeniedText("You are not allowed to delete a question.")]
        DeleteQuestion = 1304,

        /// <summary>
        /// Members 1305 to 1307 cover question categories, not single questions.
        /// </summary>
        [StringValue("Add Question Category")]
        [AccessDeniedText("You are not allowed to add a new question category.")]
        AddQuestionCategory = 1305,

        [StringValue("Edit Question Category")]
        [AccessDeniedText("You are not allowed to edit a question category.")]
        EditQuestionCategory = 1306,

        [StringValue("Delete Question Category")]
        [AccessDeniedText("You are not allowed to delete a question category.")]
        DeleteQuestionCategory = 1307
    }
}
