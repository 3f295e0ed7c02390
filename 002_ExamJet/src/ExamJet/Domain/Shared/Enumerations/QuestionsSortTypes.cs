/*
 * Fields that a question list can be sorted by, with values numbered zero to three in declared
 * order.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum QuestionsSortTypes
    {
        Question,
        Created,
        QuestionType,
        Category,
    }
}
