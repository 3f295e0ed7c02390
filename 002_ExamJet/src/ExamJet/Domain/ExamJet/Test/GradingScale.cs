/*
 * Names a grading scale and owns its levels; the constructor sets an empty list, so adding needs
 * no null check.
 */
using System.Collections.Generic;

namespace ExamJet.Domain.ExamJet.Test
{
    public class GradingScale
    {
        public GradingScale()
        {
            GradingScaleValues = new List<GradingScaleValue>();
        }

        public int Id { get; set; }

        public string Name { get; set; }
        public bool IsDefault { get; set; }

        public List<GradingScaleValue> GradingScaleValues { get; set; }
    }
}
