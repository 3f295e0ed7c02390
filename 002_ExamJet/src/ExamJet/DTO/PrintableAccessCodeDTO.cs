/*
 * Carries one access code together with its test and student names for printing.
 */
namespace ExamJet.DTO
{
    public class PrintableAccessCodeDTO
    {
        public string TestName { get; set; }
        public string StudentName { get; set; }
        public string AccessCode { get; set; }
        public string PrintDateString { get; set; }
    }
}
