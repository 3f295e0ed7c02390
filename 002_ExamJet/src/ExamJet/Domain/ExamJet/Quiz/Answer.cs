/*
 * Holds one answer option of a question, mapped through Entity Framework attributes, and builds
 * display text for numeric answers. NumberValueType keeps the comparison as a nullable int.
 * NumberValuesEnum casts it to NumberValues, and both text properties build on that cast.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.Domain.Helpers;

namespace ExamJet.Domain.ExamJet.Quiz
{
    public class Answer
    {
        public int Id { get; set; }

        [MaxLength]
        public string AnswerText { get; set; }

        [MaxLength]
        public string AnswerTextSimple { get; set; }

        [MaxLength]
        public string MatchText { get; set; }

        public bool IsCorrect { get; set; }
        public int? NumberValueType { get; set; }
        public double? NumberValue1 { get; set; }
        public double? NumberValue2 { get; set; }
        public int OrderNo { get; set; }

        [ForeignKey("Question_Id")]
        public Question Question { get; set; }
        public int? Question_Id { get; set; }

        public string NumberValueTypeText
        {
            get
            {
                // Reads the label from the StringValue attribute. For example, NumberValueType 1
                // gives "Value is Between", and null gives "Value is " with a trailing space.
                return string.Format("Value is {0}", !NumberValuesEnum.HasValue
                                                         ? string.Empty
                                                         : DomainHelpers.GetStringValue(NumberValuesEnum));
            }
        }
       
        public string NumberValueText
        {
            get
            {
                // Between and NotBetween show both bounds, so 2 and 5 gives "2 and 5". Every other
                // case, including null, shows NumberValue1 alone, which is empty when it is null.
                return NumberValuesEnum == NumberValues.Between || NumberValuesEnum == NumberValues.NotBetween
                        ? string.Format("{0} and {1}", NumberValue1, NumberValue2)
                        : NumberValue1.ToString();
            }
        }

        public NumberValues? NumberValuesEnum
        {
            get
            {
                return (NumberValues?) NumberValueType;
            }
        }
    }
}
