/*
 * Holds the settings of one test: timing, attempt limit, availability window, question count,
 * display and shuffle options, authorization and an optional grading scale. Question banks,
 * student groups and access codes attach to it through the TestQuestionBank, TestStudentGroup and
 * TestAccessCode types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Domain.ExamJet.Test
{
    public class Test
    {
        public Test()
        {
            // All three lists start empty, so a new test can take links before it is saved.
            QuestionBanks = new List<TestQuestionBank>();
            StudentGroups = new List<TestStudentGroup>();
            AccessCodes = new List<TestAccessCode>();
        }

        public int Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public string TestNumber { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public TestType TestType { get; set; }
        public TestTimeLimit TestTimeLimitType { get; set; }
        /// <summary>
        /// Nullable, so a test can be stored with no limit value. TestTimeLimitType holds the kind
        /// of limit.
        /// </summary>
        public int? TestTimeLimit { get; set; }
        public int AttemptLimit { get; set; }
        public TestGradeBy? GradeBy { get; set; }
        public bool TestDisabled { get; set; }
        public TestAvailability TestAvailability { get; set; }
        /// <summary>
        /// Optional bounds of the availability window, kept beside TestAvailability.
        /// </summary>
        public DateTime? TestAvailableFrom { get; set; }
        public DateTime? TestAvailableUntil { get; set; }
        public int NumberOfQuestions { get; set; }
        public bool ShowTestResults { get; set; }
        public bool SaveTestResults { get; set; }
        public int? TestBreakTime { get; set; }
        public string LicenseAgreement { get; set; }
        public string TestInstructions { get; set; }
        public bool ViewQuestionList { get; set; }
        public bool AllowFlagQuestions { get; set; }
        public bool ShowPoints { get; set; }
        public bool ShowExplanations { get; set; }
        public ShuffleQuestions ShuffleQuestions { get; set; }
        public ShuffleAnswers ShuffleAnswers { get; set; }
        public bool AccessCodesPrinted { get; set; }
        public TestAuthorizationType TestAuthorizationType { get; set; }
        public string TestPassword { get; set; }

        /// <summary>
        /// Entity Framework maps this link to GradingScale_Id. A null id leaves the test with no
        /// grading scale.
        /// </summary>
        [ForeignKey("GradingScale_Id")]
        public GradingScale GradingScale { get; set; }
        public int? GradingScale_Id { get; set; }

        public List<TestQuestionBank> QuestionBanks { get; set; }
        public List<TestStudentGroup> StudentGroups { get; set; }
        public List<TestAccessCode> AccessCodes { get; set; }
    }
}
