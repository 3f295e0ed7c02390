/*
 * Holds one student's figures for a report row and computes nothing itself.
 */
using System;

namespace ExamJet.DTO
{
    /// <summary>
    /// One student's take in a test's result report.
    /// </summary>
    public class StudentDetailsDTO
    {
        public string StudentName { get; set; }
        public DateTime DateTaken { get; set; }
        /// <summary>
        /// Nothing here keeps TimeSpentTicks and TimeSpent in step, so whoever fills one must fill
        /// the other.
        /// </summary>
        public long TimeSpentTicks { get; set; }
        public TimeSpan TimeSpent { get; set; }
        public double PointsEarned { get; set; }
        public double ScoreEarned { get; set; }
        public int CorrectQuestions { get; set; }
        public bool? Passed { get; set; }
    }
}
