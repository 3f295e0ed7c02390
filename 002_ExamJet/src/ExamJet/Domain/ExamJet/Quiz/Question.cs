/*
 * Holds one question of a question bank with its text, points, explanations, optional category and
 * answers. The two type fields are stored as ints, and the Enum properties cast them to
 * QuestionTypes and NumericAnswerTypes for callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.Domain.Helpers;

namespace ExamJet.Domain.ExamJet.Quiz
{
    public class Question
    {
        public Question()
        {
            // Starts with an empty list so answers can be added before anything is loaded.
            Answers = new List<Answer>();
        }

        public int Id { get; set; }

        [MaxLength]
        public string Text { get; set; }

        [MaxLength]
        public string TextSimple { get; set; }

        public DateTime CreateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public double Points { get; set; }
        public int QuestionType { get; set; }
        public int NumericAnswerType { get; set; }

        [MaxLength]
        public string ExplanationCorrect { get; set; }

        [MaxLength]
        public string ExplanationIncorrect { get; set; }

        [ForeignKey("QuestionBank_Id")]
        public QuestionBank QuestionBank { get; set; }
        public int? QuestionBank_Id { get; set; }

        [ForeignKey("Category_Id")]
        public QuestionCategory Category { get; set; }
        public int? Category_Id { get; set; }

        public List<Answer> Answers { get; set; }

        public QuestionTypes QuestionTypeEnum
        {
            get
            {
                // The cast is unchecked: 7 gives Numeric, and a number outside 0 to 8 gives an
                // unnamed value instead of an error.
                return (QuestionTypes) QuestionType;
            }
        }

        public NumericAnswerTypes NumericAnswerTypeEnum
        {
            get
            {
                return (NumericAnswerTypes) NumericAnswerType;
            }
        }
    }
}
