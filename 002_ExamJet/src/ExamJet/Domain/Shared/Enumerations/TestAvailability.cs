/*
 * Options for when a test is available, each with a display label; values are numbered from zero
 * in declared order.
 */
using System.Linq;

namespace ExamJet.Domain.Shared.Enumerations
{
    public enum TestAvailability
    {
        [StringValue("Available now")]
        AvailableNow,
        [StringValue("Available until...")]
        AvailableNowUntil,
        [StringValue("Available from... until...")]
        AvailableFromUntil,
        [StringValue("Hide now")]
        HideNow,
    }
}
