/*
 * Joins a test to one question bank, so a test can draw on several banks and a bank can serve
 * several tests.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.Domain.ExamJet.Test
{
    public class TestQuestionBank
    {
        public int Id { get; set; }

        [ForeignKey("Test_Id")]
        public Test Test { get; set; }
        public int? Test_Id { get; set; }

        [ForeignKey("QuestionBank_Id")]
        public QuestionBank QuestionBank { get; set; }
        public int? QuestionBank_Id { get; set; }
    }
}
