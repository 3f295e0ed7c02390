namespace ExamJet.Domain.Shared.Entities
{
    /// <summary>
    /// Complex type stored in the columns of its owner (Student, User).
    /// </summary>
    public class ContactInfo
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string State { get; set; }
        public string Phone1 { get; set; }
        public string Email { get; set; }
    }
}
