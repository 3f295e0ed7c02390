/*
 * Covers the static UserData layer on a seeded database: login, roles and their permission lists,
 * user edits and password changes, limits on deletion, and permission checks for the current user.
 * Every test calls TestDatabase.Create(seed: true), which leaves an admin user with password
 * "admin" and a single Administrators role; later counts and name checks depend on these.
 * Passwords are stored and compared only as SHA-512 hashes, so every authentication call hashes
 * the plain text first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamJet.Core.Configuration;
using ExamJet.Core.Exceptions;
using ExamJet.Core.Tools;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.User;
using ExamJet.Domain.Shared.Entities;
using ExamJet.Domain.Shared.Enumerations;
using Xunit;

namespace ExamJet.Tests.Data
{
    public class UserDataTests
    {
        /// <summary>
        /// Inserts a role with one RolePermission per given int. Callers read role.Id afterwards,
        /// so InsertRole fills it in.
        /// </summary>
        private static Role NewRole(string name, params int[] permissions)
        {
            var role = new Role { Name = name, RolePermissions = permissions.Select(p => new RolePermission { Permission = p }).ToList() };
            UserData.InsertRole(role);
            return role;
        }

        /// <summary>
        /// Builds and inserts a user with empty personal and contact records and the given roles.
        /// The password is hashed here, so callers pass plain text.
        /// </summary>
        private static User NewUser(string name, string password, bool active, params Role[] roles)
        {
            var user = new User
            {
                UserName = name, Password = Cryptography.ComputeSha512Hash(password), IsActive = active,
                DateCreated = DateTime.Now, PersonalInfo = new PersonalInfo(), ContactInfo = new ContactInfo(), Roles = roles.ToList()
            };
            UserData.InsertUser(user);
            return user;
        }

        [Fact]
        public void Authenticate_FindsTheActiveUserByNameInAnyCaseAndPasswordHash()
        {
            TestDatabase.Create(seed: true);
            // The name is given in upper case and still matches the seeded admin, so the name
            // lookup ignores case.
            var admin = UserData.Authenticate("ADMIN", Cryptography.ComputeSha512Hash("admin"));

            Assert.True(admin.BuiltIn);
            Assert.Equal("Administrators", admin.Roles.Single().Name);
            // The hash of "Admin" differs from the stored one, so the call returns null rather
            // than throwing.
            Assert.Null(UserData.Authenticate("admin", Cryptography.ComputeSha512Hash("Admin")));
            NewUser("kim", "pw", false);
            // An inactive user with the correct password is also refused with null.
            Assert.Null(UserData.Authenticate("kim", Cryptography.ComputeSha512Hash("pw")));

            Assert.Null(admin.DateLastLogin);
            // The seeded admin's DateLastLogin was null until this call sets it.
            UserData.SetAuthenticationInfo(admin.Id);
            Assert.NotNull(UserData.GetUser(admin.Id).DateLastLogin);
            // Id 99 matches no user row.
            Assert.Throws<EntityNotFoundException>(() => UserData.SetAuthenticationInfo(99));
        }

        [Fact]
        public void InsertRoleAndUser_RefuseEmptyAndDuplicateNames_AndLinkTheRoles()
        {
            TestDatabase.Create(seed: true);
            var graders = NewRole("Graders", (int)ResultPermissions.ViewResults);
            // The role passed in carries only an Id, and the read-back that follows shows lee
            // linked to the stored role.
            var user = NewUser("lee", "pw", true, new Role { Id = graders.Id });

            var role = UserData.GetRole(graders.Id);
            Assert.Equal((int)ResultPermissions.ViewResults, role.RolePermissions.Single().Permission);
            Assert.Equal("lee", role.Users.Single().UserName);
            // The two roles are the seeded Administrators and Graders.
            Assert.Equal(2, UserData.GetRoles().Count);
            // For roles a whitespace-only name counts as empty; for users an empty string is
            // refused.
            Assert.Throws<EntityIsEmptyException>(() => NewRole(" "));
            Assert.Throws<EntityAlreadyExistsException>(() => NewRole("Graders"));
            Assert.Throws<EntityIsEmptyException>(() => NewUser("", "pw", true));
            Assert.Throws<EntityAlreadyExistsException>(() => NewUser("lee", "pw", true));
        }

        [Fact]
        public void EditRole_ReplacesItsPermissionsAndUsers()
        {
            TestDatabase.Create(seed: true);
            var role = NewRole("Graders", (int)ResultPermissions.ViewResults, (int)UserPermissions.ViewUsers);
            var ann = NewUser("ann", "pw", true, new Role { Id = role.Id });
            var bob = NewUser("bob", "pw", true);

            // The edit replaces rather than merges: ViewResults is dropped, AddUser is added, ann
            // loses the role and bob gains it.
            UserData.EditRole(new Role
            {
                Id = role.Id, Name = "Markers",
                RolePermissions = new List<RolePermission> { new RolePermission { Permission = (int)UserPermissions.ViewUsers }, new RolePermission { Permission = (int)UserPermissions.AddUser } },
                Users = new List<User> { new User { Id = bob.Id } }
            });

            var edited = UserData.GetRole(role.Id);
            Assert.Equal("Markers", edited.Name);
            // The permissions are sorted before comparing, so the order in which they were stored
            // does not matter.
            Assert.Equal(new[] { (int)UserPermissions.ViewUsers, (int)UserPermissions.AddUser }, edited.RolePermissions.Select(p => p.Permission).OrderBy(p => p));
            Assert.Equal("bob", edited.Users.Single().UserName);
            Assert.Empty(UserData.GetUser(ann.Id).Roles);
            // Taking the seeded role's name is refused.
            Assert.Throws<EntityAlreadyExistsException>(() => UserData.EditRole(new Role { Id = role.Id, Name = "Administrators" }));
        }

        [Fact]
        public void EditUser_KeepsThePasswordWhenNoneIsSent_AndEditUserPasswordChangesIt()
        {
            TestDatabase.Create(seed: true);
            var role = NewRole("Graders");
            var user = NewUser("lee", "pw", true);

            // An empty Password keeps the stored hash, which the login with the old password below
            // confirms. The new name, first name and role list are applied.
            UserData.EditUser(new User
            {
                Id = user.Id, UserName = "lee2", Password = "", IsActive = true, DateCreated = user.DateCreated,
                PersonalInfo = new PersonalInfo { FirstName = "Lee" }, ContactInfo = new ContactInfo(), Roles = new List<Role> { new Role { Id = role.Id } }
            });

            var edited = UserData.Authenticate("lee2", Cryptography.ComputeSha512Hash("pw"));
            Assert.Equal("Lee", edited.PersonalInfo.FirstName);
            Assert.Equal("Graders", edited.Roles.Single().Name);
            // EditUserPassword receives a value that is already hashed.
            UserData.EditUserPassword(user.Id, Cryptography.ComputeSha512Hash("new"));
            Assert.Null(UserData.Authenticate("lee2", Cryptography.ComputeSha512Hash("pw")));
            Assert.NotNull(UserData.Authenticate("lee2", Cryptography.ComputeSha512Hash("new")));
            // The duplicate-name check also applies when renaming; the other fields of this User
            // are left unset.
            Assert.Throws<EntityAlreadyExistsException>(() => UserData.EditUser(new User { Id = user.Id, UserName = "admin", Roles = new List<Role>() }));
        }

        [Fact]
        public void Delete_RefusesTheBuiltInRoleAndUser_AndRemovesOthers()
        {
            TestDatabase.Create(seed: true);
            var admin = UserData.GetBuiltInUser();
            var role = NewRole("Graders", (int)ResultPermissions.ViewResults);
            var user = NewUser("lee", "pw", true, new Role { Id = role.Id });

            // The seeded admin and its only role both throw EntityCannotBeDeletedException.
            Assert.Throws<EntityCannotBeDeletedException>(() => UserData.DeleteRole(admin.Roles.Single().Id));
            Assert.Throws<EntityCannotBeDeletedException>(() => UserData.DeleteUser(admin.Id));
            // Graders is deleted while lee still holds it, so a role that has users can be
            // removed, unlike a tester group that is in use.
            UserData.DeleteRole(role.Id);
            UserData.DeleteUser(user.Id);
            // Only the seeded entries remain.
            Assert.Equal(new[] { "admin" }, UserData.GetUsers().Select(u => u.UserName));
            Assert.Equal(new[] { "Administrators" }, UserData.GetRoles().Select(r => r.Name));
        }

        [Fact]
        public void IsAuthorized_ForBuiltInUserOrRole_ElseByTheRolesPermissions()
        {
            TestDatabase.Create(seed: true);
            // Right after seeding there is exactly one role, Administrators.
            var admins = UserData.GetRoles().Single();
            var graders = NewRole("Graders", (int)ResultPermissions.ViewResults);
            var builtInRoleMember = NewUser("ann", "pw", true, new Role { Id = admins.Id });
            var grader = NewUser("lee", "pw", true, new Role { Id = graders.Id });
            const int viewResults = (int)ResultPermissions.ViewResults, addUser = (int)UserPermissions.AddUser;

            // IsAuthorized takes the user from the global AppVars.CurrentUserId, so each case sets
            // it first.
            AppVars.CurrentUserId = UserData.GetBuiltInUser().Id;
            Assert.True(UserData.IsAuthorized(addUser));
            AppVars.CurrentUserId = builtInRoleMember.Id;
            // Membership in the seeded role also grants AddUser.
            Assert.True(UserData.IsAuthorized(addUser));
            AppVars.CurrentUserId = grader.Id;
            Assert.True(UserData.IsAuthorized(viewResults));
            // Other users get only the permissions listed on their roles.
            Assert.False(UserData.IsAuthorized(addUser));
            AppVars.CurrentUserId = 99;
            // An unknown user id returns false rather than throwing.
            Assert.False(UserData.IsAuthorized(viewResults));
        }
    }
}
