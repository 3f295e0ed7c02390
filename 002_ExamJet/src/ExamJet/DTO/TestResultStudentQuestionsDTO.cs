/*
 * Holds one question row of a student's result: its text, its points, and whether it was viewed,
 * answered, flagged or correct.
 */
namespace ExamJet.DTO
{
    public class TestResultStudentQuestionsDTO
    {
        public int TestResultQuestionId { get; set; }
        public string QuestionText { get; set; }
        public bool Viewed { get; set; }
        public bool Answered { get; set; }
        public double Points { get; set; }
        public bool CorrectAnswer { get; set; }
        public bool Flagged { get; set; }
    }
}
