namespace ExamJet.DTO
{
    /// <summary>
    /// A test offered for taking: its id and "Name (Description)".
    /// </summary>
    public class TestDescriptionDTO
    {
        public int Id { get; set; }
        public string Test { get; set; }
    }
}
