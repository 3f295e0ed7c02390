/*
 * Stores one generated access code for a test, when it was made and last used, and optionally the
 * student it belongs to.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ExamJet.Domain.ExamJet.Test
{
    public class TestAccessCode
    {
        public int Id { get; set; }

        public string AccessCode { get; set; }
        public DateTime GenerateDate { get; set; }
        public DateTime? LastUseDate { get; set; }

        public Test Test { get; set; }

        [ForeignKey("Student_Id")]
        public Student.Student Student { get; set; }
        public int? Student_Id { get; set; }
    }
}
