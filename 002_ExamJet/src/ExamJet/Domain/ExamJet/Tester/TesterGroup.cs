/*
 * Holds the name and description of a group that testers can belong to.
 */
namespace ExamJet.Domain.ExamJet.Tester
{
    public class TesterGroup
    {
        public int Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
    }
}
