/*
 * Abstract base that gives locations an Id and a Name. Country derives from it.
 */
namespace ExamJet.Domain.Shared.BaseTypes
{
    public abstract class Location
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
