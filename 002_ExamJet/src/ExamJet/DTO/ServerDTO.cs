namespace ExamJet.DTO
{
    /// <summary>
    /// A SQL Server instance found on the network.
    /// </summary>
    public class ServerDTO
    {
        public string ServerName { get; set; }
        public string InstanceName { get; set; }
        public bool IsClustered { get; set; }
        public string Version { get; set; }
    }
}
