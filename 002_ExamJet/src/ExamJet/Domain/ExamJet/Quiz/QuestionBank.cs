/*
 * Groups questions and their categories under a name and description, with creation and change
 * dates.
 */
using System;
using System.Collections.Generic;

namespace ExamJet.Domain.ExamJet.Quiz
{
    public class QuestionBank
    {
        public QuestionBank()
        {
            // Both lists start empty, so a new bank can take questions and categories at once.
            Questions = new List<Question>();
            QuestionCategories = new List<QuestionCategory>();
        }

        public int Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? ModifyDate { get; set; }

        public List<QuestionCategory> QuestionCategories { get; set; }
        public List<Question> Questions { get; set; }
    }
}
