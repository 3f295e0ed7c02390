/*
 * A Location that adds two ISO code strings, Iso and Iso3.
 */
using ExamJet.Domain.Shared.BaseTypes;

namespace ExamJet.Domain.Shared.Entities.Locations
{
    public class Country : Location
    {
        public string Iso { get; set; }
        public string Iso3 { get; set; }
    }
}
