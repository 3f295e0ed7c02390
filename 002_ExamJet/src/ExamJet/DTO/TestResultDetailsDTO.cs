/*
 * Holds one take's identifiers, date and marks as plain data.
 */
using System;

namespace ExamJet.DTO
{
    /// <summary>
    /// One take of a test.
    /// </summary>
    public class TestResultDetailsDTO
    {
        public int TestResultId { get; set; }
        public int TestId { get; set; }
        /// <summary>
        /// StudentId is nullable, so a take may carry no student id.
        /// </summary>
        public int? StudentId { get; set; }
        public string StudentName { get; set; }
        public DateTime DateTaken { get; set; }
        public double Points { get; set; }
        public double Score { get; set; }
        /// <summary>
        /// Null leaves pass or fail unset.
        /// </summary>
        public bool? Passed { get; set; }
    }
}
