using System.ComponentModel.DataAnnotations.Schema;

namespace ExamJet.Domain.ExamJet.Test
{
    /// <summary>
    /// One level of a grading scale: scores from MinValue up reach it, and PassingScore marks the
    /// levels that pass.
    /// </summary>
    public class GradingScaleValue
    {
        public int Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public double MinValue { get; set; }
        public bool PassingScore { get; set; }
        public int OrderNo { get; set; }

        [ForeignKey("GradingScale_Id")]
        public GradingScale GradingScale { get; set; }
        public int? GradingScale_Id { get; set; }
    }
}
