using System;
using System.Collections.Generic;

namespace ExamJet.DTO
{
    /// <summary>
    /// A test with results: take count and last date over all its takes.
    /// </summary>
    public class TestResultDTO
    {
        public int TestId { get; set; }
        public string TestName { get; set; }
        public string TestNumber { get; set; }
        public DateTime DateTaken { get; set; }
        public string AccessCode { get; set; }
        public string StudentName { get; set; }
        public DateTime LastTakenDate { get; set; }
        public int TakeCount { get; set; }
        public List<TestResultDetailsDTO> TestResultDetails { get; set; }
    }
}
