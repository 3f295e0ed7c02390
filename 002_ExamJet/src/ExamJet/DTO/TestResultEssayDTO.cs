using System.Collections.Generic;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.ExamJet.TestResult;

namespace ExamJet.DTO
{
    /// <summary>
    /// An essay question of a result with its answers and the scores given so far.
    /// </summary>
    public class TestResultEssayDTO
    {
        public string QuestionText { get; set; }
        public string QuestionTextSimple { get; set; }
        public List<Answer> Answers { get; set; }
        public List<TestResultEssayScore> Scores { get; set; }
        public bool Scored { get; set; }
    }
}
