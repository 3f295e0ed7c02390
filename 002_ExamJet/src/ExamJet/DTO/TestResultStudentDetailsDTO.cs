/*
 * Holds one take's full result for display: the test, the student, the timing, the counts and
 * marks, and the rows for each question. It computes nothing, and every field is set by whoever
 * builds it.
 */
using System;
using System.Collections.Generic;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.DTO
{
    /// <summary>
    /// A student's result of one take with its questions.
    /// </summary>
    public class TestResultStudentDetailsDTO
    {
        public int TestResultId { get; set; }
        public DateTime DateTaken { get; set; }
        public string AccessCode { get; set; }
        public string TestName { get; set; }
        public string TestNumber { get; set; }
        public TestType TestType { get; set; }
        public string TestNameWithType { get; set; }
        public string StudentName { get; set; }
        public long TimeSpentTicks { get; set; }
        /// <summary>
        /// TimeSpent and TimeSpentTicks are independent here, and nothing derives one from the
        /// other.
        /// </summary>
        public TimeSpan TimeSpent { get; set; }
        public int NumberOfQuestions { get; set; }
        public int AnsweredQuestions { get; set; }
        public int CorrectQuestions { get; set; }
        public double Points { get; set; }
        public double Score { get; set; }
        public double PassingScore { get; set; }
        /// <summary>
        /// Passed is nullable and PassResult is a separate string, and nothing here keeps them in
        /// step.
        /// </summary>
        public bool? Passed { get; set; }
        public string PassResult { get; set; }
        public string GradingScaleName { get; set; }
        public bool ContainsEssay { get; set; }
        /// <summary>
        /// QuestionsTemp and Questions have no link in this class, so filling one leaves the other
        /// as it was.
        /// </summary>
        public IEnumerable<TestResultStudentQuestionsDTO> QuestionsTemp { get; set; }
        public List<TestResultStudentQuestionsDTO> Questions { get; set; }
    }
}
