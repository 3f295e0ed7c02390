/*
 * Permission codes for users and security roles, numbered 1101 to 1108. Every member carries a
 * StringValue label and an AccessDeniedText message. Each permission enumeration shown keeps its
 * own hundred-range, such as 1401 for students and 1501 for tests, so codes from different
 * enumerations do not overlap.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum UserPermissions
    {
        [StringValue("View Users")]
        [AccessDeniedText("You are not allowed to view users.")]
        ViewUsers = 1101,

        [StringValue("Add User")]
        [AccessDeniedText("You are not allowed to add a new user.")]
        AddUser = 1102,
        
        [StringValue("Edit User")]
        [AccessDeniedText("You are not allowed to edit a user.")]
        EditUser = 1103,
        
        [StringValue("Delete User")]
        [AccessDeniedText("You are not allowed to delete a user.")]
        DeleteUser = 1104,

        /// <summary>
        /// Security role codes start at 1105, after the four user actions.
        /// </summary>
        [StringValue("View Security Roles")]
        [AccessDeniedText("You are not allowed to view security roles.")]
        ViewSecurityRoles = 1105,

        [StringValue("Add Security Role")]
        [AccessDeniedText("You are not allowed to add a security role.")]
        AddSecurityRole = 1106,

        [StringValue("Edit Security Role")]
        [AccessDeniedText("You are not allowed to edit a security role.")]
        EditSecurityRole = 1107,

        [StringValue("Delete Security Role")]
        [AccessDeniedText("You are not allowed to delete a security role.")]
        DeleteSecurityRole = 1108,
    }
}
