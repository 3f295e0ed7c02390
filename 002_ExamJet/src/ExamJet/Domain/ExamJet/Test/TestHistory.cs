/*
 * Holds only an Id key and no other data.
 */
namespace ExamJet.Domain.ExamJet.Test
{
    public class TestHistory
    {
        public int Id { get; set; }
    }
}
