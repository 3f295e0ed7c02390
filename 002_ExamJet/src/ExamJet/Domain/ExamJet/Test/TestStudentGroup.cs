/*
 * Joins a test to one student group, so a test can be given to several groups and a group can take
 * several tests.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.ExamJet.Student;

namespace ExamJet.Domain.ExamJet.Test
{
    public class TestStudentGroup
    {
        public int Id { get; set; }

        [ForeignKey("Test_Id")]
        public Test Test { get; set; }
        public int? Test_Id { get; set; }

        [ForeignKey("StudentGroup_Id")]
        public StudentGroup StudentGroup { get; set; }
        public int? StudentGroup_Id { get; set; }
    }
}
