using System.Collections.Generic;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.ExamJet.Test;

namespace ExamJet.DTO
{
    /// <summary>
    /// A test as the tester starts it: the test, its questions and, for access codes, the student.
    /// </summary>
    public class TestDataDTO
    {
        public Test Test { get; set; }
        public List<TestQuestionDataDTO> Questions { get; set; }
        public Student Student { get; set; }
    }
}
