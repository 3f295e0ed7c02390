/*
 * Records the points and comments one user gave to one result question at ScoreDate. A result
 * question keeps these in its EssayScores list, so it can hold more than one score.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.ExamJet.User;

namespace ExamJet.Domain.ExamJet.TestResult
{
    public class TestResultEssayScore
    {
        public int Id { get; set; }

        public DateTime ScoreDate { get; set; }
        public double Points { get; set; }

        [MaxLength]
        public string Comments { get; set; }

        [ForeignKey("ResultQuestion_Id")]
        public TestResultQuestion ResultQuestion { get; set; }
        public int? ResultQuestion_Id { get; set; }

        [ForeignKey("User_Id")]
        public User.User User { get; set; }
        public int? User_Id { get; set; }
    }
}
