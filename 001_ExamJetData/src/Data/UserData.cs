/*
 * Static data-access methods for security roles and users, each opening its own ExamJetDb context
 * and disposing it before returning, so returned entities outlive the context that loaded them.
 * The insert and edit methods check names and uniqueness and throw the project's entity exceptions
 * when a check fails. They then rebuild the many-to-many links between roles and users, swapping
 * incoming objects for rows loaded by Id in the current context. Authenticate finds an active user
 * by name and password, and IsAuthorized checks the user in AppVars.CurrentUserId through built-in
 * flags and role permissions.
 */
namespace ExamJet.Data.Data
{
    #region using ...

    using Core.Configuration;
    using Core.Exceptions;
    using Domain.ExamJet.User;
    using System.Data.Entity;
    using System.Collections.Generic;
    using System.Linq;

    #endregion

    public class UserData
    {
        /// <summary>
        /// Rejects a blank name or one already used by any role, then saves the role; role.Name
        /// must be non-null because Trim is called on it.
        /// </summary>
        public static void InsertRole(Role role)
        {
            using (var db = new ExamJetDb())
            {
                // Trimming makes a whitespace-only name count as empty.
                if (role.Name.Trim() == string.Empty)
                    throw new EntityIsEmptyException("Security Role name is empty");

                if (db.Roles.Count(c => c.Name == role.Name) > 0)
                    throw new EntityAlreadyExistsException("Security Role already exists");

                if (role.Users != null)
                {
                    // Incoming users are swapped for users loaded by this context, so Add links
                    // existing rows rather than inserting the incoming objects as new users; Ids
                    // missing from the database are silently dropped, and all users are loaded
                    // before filtering in memory.
                    var usersLookUp = role.Users.ToLookup(c => c.Id);
                    var users =
                        db.Users.ToList().Where(c => usersLookUp.Contains(c.Id));
                    role.Users.Clear();
                    role.Users.AddRange(users);
                }

                db.Roles.Add(role);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Validates the role, brings its stored permissions and users into line with the incoming
        /// ones, then copies its scalar values, all saved in one SaveChanges call.
        /// </summary>
        public static void EditRole(Role role)
        {
            using (var db = new ExamJetDb())
            {
                if (role.Name.Trim() == string.Empty)
                    throw new EntityIsEmptyException("Security Role name is empty");

                var objectToModify = db.Roles.FirstOrDefault(c => c.Id == role.Id);

                if (objectToModify == null)
                    throw new EntityNotFoundException("Security Role not found");

                // Only a different role with the same name counts as a clash, so saving a role
                // under its own unchanged name passes.
                if (db.Roles.Where(c => c.Name == role.Name).Count(c => c.Id != objectToModify.Id) > 0)
                    throw new EntityAlreadyExistsException("Security Role already exists");

                // Reloaded with both collections so they can be compared with the incoming role's
                // collections.
                Role roleFromDb =
                    db.Roles.Include(c => c.RolePermissions).
                        Include(c => c.Users).SingleOrDefault(c => c.Id == role.Id);
                if (roleFromDb == null)
                {
                    return;
                }

                #region permissions

                // Walks backwards so removals that shrink the list do not skip items; for example,
                // stored permissions {1,2,3} with incoming {2} removes 3 and then 1.
                for (int i = roleFromDb.RolePermissions.Count - 1; i >= 0; i--)
                {
                    if (role.RolePermissions.All(c => c.Permission != roleFromDb.RolePermissions[i].Permission))
                    {
                        db.RolePermissions.Remove(roleFromDb.RolePermissions[i]);
                    }
                }

                // Matching is by Permission value, not by RolePermission Id; continuing the
                // example with incoming {2,5}, the two loops leave stored {2,5}.
                foreach (RolePermission permission in role.RolePermissions)
                {
                    if (roleFromDb.RolePermissions.All(c => c.Permission != permission.Permission))
                    {
                        RolePermission p = new RolePermission
                                           {
                                               Role = roleFromDb, 
                                               Permission = permission.Permission
                                           };
                        roleFromDb.RolePermissions.Add(p);
                    }
                }

                #endregion

                #region users

                var usersLookUp = role.Users.ToLookup(c => c.Id);
                // ToList is taken first because removing from a collection while enumerating it
                // throws; removing from Users only unlinks the user from the role.
                roleFromDb.Users.Where(c => !usersLookUp.Contains(c.Id)).ToList().ForEach(
                    c => roleFromDb.Users.Remove(c));

                var existingUsersLookUp = roleFromDb.Users.ToLookup(c => c.Id);
                // Only Ids not already linked are added, and they are resolved to users loaded by
                // this context; unknown Ids are dropped.
                var usersToAdd =
                    role.Users.Where(c => !existingUsersLookUp.Contains(c.Id)).ToList();

                var usersToAddLookUp = usersToAdd.ToLookup(c => c.Id);
                var usersList =
                    db.Users.ToList().Where(c => usersToAddLookUp.Contains(c.Id)).ToList();

                roleFromDb.Users.AddRange(usersList);

                #endregion

                // SetValues copies only the scalar properties of the incoming role; the
                // collections were reconciled above.
                db.Entry(roleFromDb).CurrentValues.SetValues(role);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Refuses built-in roles, removes the role's permission rows and then the role, and saves
        /// once.
        /// </summary>
        public static void DeleteRole(int roleId)
        {
            using (var context = new ExamJetDb())
            {
                var objectToDelete = context.Roles.FirstOrDefault(c => c.Id == roleId);

                if (objectToDelete == null)
                    throw new EntityNotFoundException("Security Role not found");

                if (objectToDelete.BuiltIn)
                    throw new EntityCannotBeDeletedException("Built-in Security Role cannot be deleted");

                context.RolePermissions.Where(q => q.Role.Id == roleId).ToList().ForEach(
                    q => context.RolePermissions.Remove(q));

                context.Roles.Remove(objectToDelete);
                context.SaveChanges();
            }
        }

        public static List<Role> GetRoles()
        {
            using (var db = new ExamJetDb())
            {
                return db.Roles.ToList();
            }
        }

        /// <summary>
        /// Exclusions are matched by Id only, after loading every role.
        /// </summary>
        public static List<Role> GetRoles(List<Role> exclusions)
        {
            using (var db = new ExamJetDb())
            {
                var exc = exclusions.ToLookup(c => c.Id);
                return db.Roles.ToList().Where(c => !exc.Contains(c.Id)).ToList();
            }
        }

        /// <summary>
        /// Returns null when no role has the Id, unlike the edit and delete methods, which throw.
        /// </summary>
        public static Role GetRole(int roleId)
        {
            using (var db = new ExamJetDb())
            {
                return db.Roles.Include(c => c.RolePermissions).Include(c => c.Users).FirstOrDefault(
                    c => c.Id == roleId);
            }
        }

        public static List<User> GetUsers()
        {
            using (var db = new ExamJetDb())
            {
                return db.Users.ToList();
            }
        }

        public static List<User> GetUsers(List<User> exclusions)
        {
            using (var db = new ExamJetDb())
            {
                var exc = exclusions.ToLookup(c => c.Id);
                return db.Users.ToList().Where(c => !exc.Contains(c.Id)).ToList();
            }
        }

        public static User GetUser(int userId)
        {
            using (var db = new ExamJetDb())
            {
                return db.Users.Include(c=>c.Roles).FirstOrDefault(c => c.Id == userId);
            }
        }

        public static User GetBuiltInUser()
        {
            using (var db = new ExamJetDb())
            {
                return db.Users.Include(c => c.Roles).FirstOrDefault(c => c.BuiltIn);
            }
        }

        /// <summary>
        /// Only an exactly empty name is rejected here, so a whitespace-only name passes, unlike
        /// the trimmed check in InsertRole; user.Roles must be non-null.
        /// </summary>
        public static void InsertUser(User user)
        {
            using (var db = new ExamJetDb())
            {
                if (user.UserName == string.Empty)
                    throw new EntityIsEmptyException("User Name is empty");

                if (db.Users.Count(c => c.UserName == user.UserName) > 0)
                    throw new EntityAlreadyExistsException("User Name already exists");

                // Same swap as in InsertRole: incoming roles become roles loaded by this context,
                // and unknown Ids are dropped.
                var rolesLookUp = user.Roles.ToLookup(c => c.Id);
                var roles =
                    db.Roles.ToList().Where(c => rolesLookUp.Contains(c.Id));

                user.Roles.Clear();
                user.Roles.AddRange(roles);
                
                db.Users.Add(user);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Mirrors EditRole for users: it validates, keeps the stored password when none is given,
        /// reconciles roles, and then copies scalar values.
        /// </summary>
        public static void EditUser(User user)
        {
            using (var db = new ExamJetDb())
            {
                if (user.UserName == string.Empty)
                    throw new EntityIsEmptyException("User Name is empty");

                var objectToModify = db.Users.FirstOrDefault(c => c.Id == user.Id);

                if (objectToModify == null)
                    throw new EntityNotFoundException("User not found");

                if (db.Users.Where(c => c.UserName == user.UserName).Count(c => c.Id != objectToModify.Id) > 0)
                    throw new EntityAlreadyExistsException("User Name already exists");

                User userFromDb =
                    db.Users.Include(c => c.Roles).SingleOrDefault(c => c.Id == user.Id);
                if (userFromDb == null)
                {
                    return;
                }

                // A null or empty password in the edit keeps the stored one, so the SetValues call
                // below does not blank it.
                if (string.IsNullOrEmpty(user.Password))
                {
                    user.Password = userFromDb.Password;
                }

                #region roles

                var rolesLookUp = user.Roles.ToLookup(c => c.Id);
                // Materialized before removal; this unlinks roles that are absent from the
                // incoming user.
                userFromDb.Roles.Where(c => !rolesLookUp.Contains(c.Id)).ToList().ForEach(
                    c => userFromDb.Roles.Remove(c));

                var existingRolesLookUp = userFromDb.Roles.ToLookup(c => c.Id);
                var rolesToAdd =
                    user.Roles.Where(c => !existingRolesLookUp.Contains(c.Id)).ToList();

                var rolesToAddLookUp = rolesToAdd.ToLookup(c => c.Id);
                var rolesList =
                    db.Roles.ToList().Where(c => rolesToAddLookUp.Contains(c.Id)).ToList();

                userFromDb.Roles.AddRange(rolesList);

                #endregion

                db.Entry(userFromDb).CurrentValues.SetValues(user);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Stores newPassword exactly as passed, with no change or check here.
        /// </summary>
        public static void EditUserPassword(int userId, string newPassword)
        {
            using (var db = new ExamJetDb())
            {
                User objectToModify = db.Users.FirstOrDefault(c => c.Id == userId);

                if (objectToModify == null)
                    throw new EntityNotFoundException("User not found");

                objectToModify.Password = newPassword;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Built-in users cannot be deleted; others are removed and saved.
        /// </summary>
        public static void DeleteUser(int userId)
        {
            using (var context = new ExamJetDb())
            {
                var objectToDelete = context.Users.FirstOrDefault(c => c.Id == userId);

                if (objectToDelete == null)
                    throw new EntityNotFoundException("User not found");

                if (objectToDelete.BuiltIn)
                    throw new EntityCannotBeDeletedException("Built-in User cannot be deleted");

                context.Users.Remove(objectToDelete);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the first active user whose name matches ignoring case (both sides upper-cased)
        /// and whose stored password equals the given one exactly, with roles loaded; returns null
        /// when none matches.
        /// </summary>
        public static User Authenticate(string userName, string password)
        {
            using (var db = new ExamJetDb())
            {
                return db.Users.Include(c => c.Roles).Where(c => c.UserName.ToUpper() == userName.ToUpper()).Where(
                    c => c.IsActive).Where(c => c.Password == password).FirstOrDefault();
            }
        }

        /// <summary>
        /// Records the local current time as the user's last login.
        /// </summary>
        public static void SetAuthenticationInfo(int userId)
        {
            using (var db = new ExamJetDb())
            {
                var objectToModify = db.Users.FirstOrDefault(c => c.Id == userId);

                if (objectToModify == null)
                    throw new EntityNotFoundException("User not found");

                objectToModify.DateLastLogin = System.DateTime.Now;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Checks run in this order: with no active current user it returns false, a built-in user
        /// returns true, and any built-in role returns true; otherwise each role's permissions are
        /// checked in turn.
        /// </summary>
        public static bool IsAuthorized(int permissionId)
        {
            using (var db = new ExamJetDb())
            {
                User user =
                    db.Users.Include(c => c.Roles).Where(c => c.IsActive).Where(c => c.Id == AppVars.CurrentUserId).
                        FirstOrDefault();

                if (user == null)
                {
                    return false;
                }
                if (user.BuiltIn)
                {
                    return true;
                }

                if (user.Roles.Any(role => role.BuiltIn))
                {
                    return true;
                }

                foreach (Role role in user.Roles)
                {
                    // For example, with roles A (permissions 1, 2) and B (permission 7) and
                    // permissionId 7, A fails, B matches, and the method returns true.
                    int roleId = role.Id;
                    // Loads every permission row of this role, then tests for permissionId in
                    // memory.
                    if (db.RolePermissions.Where(c => c.Role.Id == roleId).ToList().Any(p => p.Permission == permissionId))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
