/*
 * Names a group of students. Parent points to another group so groups can nest, and a null
 * Parent_Id leaves a group with no parent.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ExamJet.Domain.ExamJet.Student
{
    public class StudentGroup
    {
        public int Id { get; set; }

        public string Name { get; set; }

        [ForeignKey("Parent_Id")]
        public StudentGroup Parent { get; set; }
        public int? Parent_Id { get; set; }

        public ICollection<Student> Students { get; set; }
    }
}
