/*
 * Pairs one role with one permission number. A role with several permissions has one row for each.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ExamJet.Domain.ExamJet.User
{
    public class RolePermission
    {
        public int Id { get; set; }

        [ForeignKey("Role_Id")]
        public Role Role { get; set; }
        public int? Role_Id { get; set; }

        public int Permission { get; set; }
    }
}
