/*
 * Records one sitting of a test: access code, time, break use, question counts, points, score and
 * pass state, with per-question rows in Questions. Student, tester and test are optional links,
 * and the student's name is also kept as plain text. Durations are stored as tick counts and read
 * through TimeSpan wrappers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.ExamJet.Test;

namespace ExamJet.Domain.ExamJet.TestResult
{
    public class TestResult
    {
        public int Id { get; set; }

        public DateTime DateTaken { get; set; }
        public string AccessCode { get; set; }
        /// <summary>
        /// Stored column behind TimeSpent. One tick is 100 nanoseconds, so 90 seconds is
        /// 900,000,000 ticks.
        /// </summary>
        public long TimeSpentTicks { get; set; }
        public bool BreakUsed { get; set; }
        public long BreakTimeUsedTicks { get; set; }
        public int NumberOfQuestions { get; set; }
        public int AnsweredQuestions { get; set; }
        public int CorrectQuestions { get; set; }
        public double PointsEarned { get; set; }
        public double ScoreEarned { get; set; }
        public double MaxPoints { get; set; }
        public double PassingScore { get; set; }
        /// <summary>
        /// Nullable, so a result can hold no pass decision as well as true or false.
        /// </summary>
        public bool? Passed { get; set; }
        public string StudentFullName { get; set; }

        [ForeignKey("Test_Id")]
        public Test.Test Test { get; set; }
        public int? Test_Id { get; set; }

        [ForeignKey("Student_Id")]
        public Student.Student Student { get; set; }
        public int? Student_Id { get; set; }

        [ForeignKey("Tester_Id")]
        public Tester.Tester Tester { get; set; }
        public int? Tester_Id { get; set; }

        public List<TestResultQuestion> Questions { get; set; }

        /// <summary>
        /// Not stored. It reads and writes TimeSpentTicks, so the two always agree.
        /// </summary>
        [NotMapped]
        public TimeSpan TimeSpent
        {
            get
            {
                return TimeSpan.FromTicks(TimeSpentTicks);
            }
            set
            {
                TimeSpentTicks = value.Ticks;
            }
        }

        [NotMapped]
        public TimeSpan BreakTimeUsed
        {
            get
            {
                return TimeSpan.FromTicks(BreakTimeUsedTicks);
            }
            set
            {
                BreakTimeUsedTicks = value.Ticks;
            }
        }
    }
}
