/*
 * Records how one question went within a test result: whether it was viewed, answered, flagged or
 * correct, plus the answer text, points, time and essay scores. TimeSpent is a TimeSpan view over
 * TimeSpentTicks, which is the stored value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.Domain.ExamJet.TestResult
{
    public class TestResultQuestion
    {
        public int Id { get; set; }

        public bool Viewed { get; set; }
        public bool Answered { get; set; }

        [MaxLength]
        public string AnswerText { get; set; }
        public bool CorrectAnswer { get; set; }
        public double Points { get; set; }
        public bool Flagged { get; set; }
        public long TimeSpentTicks { get; set; }

        [ForeignKey("TestResult_Id")]
        public TestResult TestResult { get; set; }
        public int? TestResult_Id { get; set; }

        [ForeignKey("Question_Id")]
        public Question Question { get; set; }
        public int? Question_Id { get; set; }

        /// <summary>
        /// Not created here, so it stays null until it is assigned or loaded.
        /// </summary>
        public List<TestResultEssayScore> EssayScores { get; set; }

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
    }
}
