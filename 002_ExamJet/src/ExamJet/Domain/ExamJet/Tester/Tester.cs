/*
 * Stores one registered machine with what it reports about itself, its product details and its
 * optional group.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ExamJet.Domain.ExamJet.Tester
{
    /// <summary>
    /// A machine registered to take tests.
    /// </summary>
    public class Tester
    {
        public int Id { get; set; }

        public string Name { get; set; }
        public string Comment { get; set; }
        public string ComputerName { get; set; }
        public string IpAddress { get; set; }
        public string OperatingSystem { get; set; }
        public string OperatingSystemVersion { get; set; }
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        public DateTime ProductRegisterDate { get; set; }
        public bool IsAuthorized { get; set; }
        public string TesterPassword { get; set; }

        /// <summary>
        /// The ForeignKey attribute names TesterGroup_Id as the key behind this navigation, and
        /// since that key is a nullable int, a tester can exist without a group.
        /// </summary>
        [ForeignKey("TesterGroup_Id")]
        public TesterGroup TesterGroup { get; set; }
        public int? TesterGroup_Id { get; set; }
    }
}
