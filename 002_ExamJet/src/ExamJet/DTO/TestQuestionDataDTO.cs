using System.Collections.Generic;
using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.DTO
{
    /// <summary>
    /// A question of a running test with what the candidate marked.
    /// </summary>
    public class TestQuestionDataDTO
    {
        public Question Question { get; set; }
        public List<TestAnswerDataDTO> Answers { get; set; }
        public bool Answered { get; set; }
        public bool AnswerIsCorrect { get; set; }
        public string TextMarkedAsCorrect { get; set; }
        public double? NumericMarkedAsCorrect { get; set; }
    }
}
