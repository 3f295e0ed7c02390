using System.Collections.Generic;
using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.DTO
{
    /// <summary>
    /// An answer of a running test with what the candidate marked; MatchAnswers holds the
    /// drop-down values of a matching question.
    /// </summary>
    public class TestAnswerDataDTO
    {
        public Answer Answer { get; set; }
        public List<Answer> MatchAnswers { get; set; }
        public bool MarkedAsCorrect { get; set; }
        public int OrderNoMarkedAsCorrect { get; set; }
        public int MatchValueMarkedAsCorrect { get; set; }
    }
}
