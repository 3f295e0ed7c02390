using System;
using System.Collections.Generic;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.DTO
{
    /// <summary>
    /// The head of a result report: the test, its takes and, on request, its students.
    /// </summary>
    public class TestDetailsDTO
    {
        public int TestId { get; set; }
        public string TestName { get; set; }
        public string TestNumber { get; set; }
        public TestType TestType { get; set; }
        public string TestNameWithType { get; set; }
        public DateTime CreateDate { get; set; }
        public string GradingScaleName { get; set; }
        public int NumberOfTakes { get; set; }
        public List<StudentDetailsDTO> StudentDetails { get; set; }
    }
}
