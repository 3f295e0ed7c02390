namespace ExamJet.Core.Enumerations
{
    /// <summary>
    /// Stored as an int in DbSettings.DatabaseConnectionType.
    /// </summary>
    public enum DatabaseConnectionType
    {
        LocalDb,
        ExternalDb
    }
}
