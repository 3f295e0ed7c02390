/*
 * Names a category inside one question bank. Questions lists the questions placed in it and stays
 * null until it is set or loaded.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ExamJet.Domain.ExamJet.Quiz
{
    public class QuestionCategory
    {
        public int Id { get; set; }

        public string Text { get; set; }

        [ForeignKey("QuestionBank_Id")]
        public QuestionBank QuestionBank { get; set; }
        public int? QuestionBank_Id { get; set; }

        public List<Question> Questions { get; set; }
    }
}
