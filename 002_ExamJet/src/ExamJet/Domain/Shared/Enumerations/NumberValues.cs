/*
 * Comparisons a numeric answer can use, numbered 0 to 7 by order. Answer stores that number in
 * NumberValueType. Between (1) and NotBetween (7) are the two that use both values.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum NumberValues
    {
        [StringValue("Equal to")]
        EqualTo,

        [StringValue("Between")]
        Between,
        
        [StringValue("Greater than")]
        GreaterThan,

        [StringValue("Greater than or equal to")]
        GreaterThanOrEqualTo,

        [StringValue("Less than")]
        LessThan,

        [StringValue("Less than or equal to")]
        LessThanOrEqualTo,

        [StringValue("Not equal to")]
        NotEqualTo,
        
        [StringValue("Not between")]
        NotBetween
    }
}
