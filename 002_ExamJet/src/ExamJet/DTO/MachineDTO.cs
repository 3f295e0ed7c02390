namespace ExamJet.DTO
{
    /// <summary>
    /// The machine a tester runs on, as it registers.
    /// </summary>
    public class MachineDTO
    {
        public string ComputerName { get; set; }
        public string IpAddress { get; set; }
        public string OperatingSystem { get; set; }
        public string OperatingSystemVersion { get; set; }
    }
}
