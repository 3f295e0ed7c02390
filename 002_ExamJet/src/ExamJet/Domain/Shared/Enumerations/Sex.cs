/*
 * Two-value enumeration of sex, where Male is zero and Female is one.
 */
using System.ComponentModel.DataAnnotations;

namespace ExamJet.Domain.Shared.Enumerations
{
    public enum Sex
    {
        Male,
        Female,
    }
}
