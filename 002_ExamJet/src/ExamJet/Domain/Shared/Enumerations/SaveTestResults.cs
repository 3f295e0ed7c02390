/*
 * Places where test results can be saved, with values numbered from zero in declared order.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum SaveTestResults
    {
        SaveOnLocalComputer,
        SaveOnNetwork,
        SaveOnline,
    }
}
