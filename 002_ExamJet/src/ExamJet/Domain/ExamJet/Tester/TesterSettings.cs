/*
 * Holds two access flags: whether unauthorized access is allowed and whether authorization happens
 * automatically.
 */
using ExamJet.Domain.Shared.Entities;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Domain.ExamJet.Tester
{
    public class TesterSettings
    {
        public int Id { get; set; }

        public bool AllowUnauthorizedAccess { get; set; }
        public bool AuthorizeAutomatically { get; set; }
    }
}
