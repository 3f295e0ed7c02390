/*
 * Names a role, marks whether it is built in, and holds its users and permissions; neither list is
 * created here.
 */
using System.Collections.Generic;

namespace ExamJet.Domain.ExamJet.User
{
    public class Role
    {
        public int Id { get; set; }

        public string Name { get; set; }
        public bool BuiltIn { get; set; }

        public List<User> Users { get; set; }
        public List<RolePermission> RolePermissions { get; set; }
    }
}
