/*
 * Question bank permissions numbered 1201 to 1205, each with a display label and a denial message
 * read through DomainHelpers. The numbers are explicit, so reordering or inserting members leaves
 * existing values unchanged.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum QuestionBankPermissions
    {
        [StringValue("Create Question Bank")]
        [AccessDeniedText("You are not allowed to create a new question bank.")]
        AddQuestionBank = 1201,

        [StringValue("Edit Question Bank")]
        [AccessDeniedText("You are not allowed to edit a question bank.")]
        EditQuestionBank = 1202,

        [StringValue("Delete Question Bank")]
        [AccessDeniedText("You are not allowed to delete a question bank.")]
        DeleteQuestionBank = 1203,

        /// <summary>
        /// Members 1204 and 1205 cover importing questions, and their labels and messages name the
        /// import source.
        /// </summary>
        [StringValue("Import Questions from other ExamJet database")]
        [AccessDeniedText("You are not allowed to import questions from other ExamJet database.")]
        ImportQuestionsFromOtherDatabase = 1204,

        [StringValue("Import Questions from Microsoft Excel")]
        [AccessDeniedText("You are not allowed to import questions from Microsoft Excel")]
        ImportQuestionsFromExcel = 1205
    }
}
