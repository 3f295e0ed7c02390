/*
 * Reads and writes tester groups, testers and a single tester settings row through the ExamJetDb
 * context. Each static method opens its own context in a using block, does one lookup or change,
 * calls SaveChanges where it writes, and disposes the context, so calls share no state and
 * returned entities outlive the context that loaded them. Write methods first load the target row
 * and throw domain exceptions when it is missing, empty, duplicated or still referenced. Access
 * checks combine each tester's ComputerName and IsAuthorized flag with the settings row, which
 * GetTesterSettings creates with defaults on first read.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Windows.Forms;
using ExamJet.Core.Exceptions;
using ExamJet.Domain.ExamJet.Tester;
using System.Linq;
using ExamJet.DTO;
using ExamJet.Core.Configuration;

namespace ExamJet.Data.Data
{
    public class TesterData
    {
        //Saves
        #region Save

        public static void InsertTesterGroup(TesterGroup testerGroup)
        {
            using (var _context = new ExamJetDb())
            {
                // Trim makes whitespace-only names count as empty; for example, "   " trims to ""
                // and is rejected.
                if (testerGroup.Name.Trim() == "")
                {
                    throw new EntityIsEmptyException("Student Group name is empty");
                }
                // The name check runs before Add, so a name already stored never reaches
                // SaveChanges.
                if (_context.TesterGroups.Count(c => c.Name == testerGroup.Name) > 0)
                {
                    throw new EntityAlreadyExistsException("Tester Group already exists");
                }
                _context.TesterGroups.Add(testerGroup);
                _context.SaveChanges();
            }
        }

        #endregion Save

        //Edits
        #region Edit

        public static void EditTesterGroup(TesterGroup testerGroup)
        {
            using (var _context = new ExamJetDb())
            {
                // Unlike InsertTesterGroup, this check does not trim, so a whitespace-only name
                // passes it.
                if (testerGroup.Name == string.Empty)
                {
                    throw new EntityIsEmptyException("Tester Group name is empty");
                }
                // The row is loaded into this context so that SaveChanges detects the property
                // assignments below.
                TesterGroup existingTesterGroup = _context.TesterGroups.FirstOrDefault(c => c.Id == testerGroup.Id);
                if (existingTesterGroup == null)
                {
                    throw new EntityNotFoundException("Tester Group not found");
                }
                // The group's own Id is excluded so that saving an unchanged name is not a
                // conflict; for example, group 3 named "A" saved as "A" finds no other row named
                // "A" and passes.
                if (_context.TesterGroups.Where(c => c.Name == testerGroup.Name).Count(c => c.Id != testerGroup.Id) > 0)
                {
                    throw new EntityAlreadyExistsException("Tester Group already exists");
                }
                // Only Name and Description are copied; other values on the passed object are
                // ignored.
                existingTesterGroup.Name = testerGroup.Name;
                existingTesterGroup.Description = testerGroup.Description;

                _context.SaveChanges();
            }
        }

        #endregion Edit

        //Deletes
        #region Delete

        public static void DeleteTesterGroup(int testerGroupId)
        {
            using (var _context = new ExamJetDb())
            {
                TesterGroup testerGroup = _context.TesterGroups.SingleOrDefault(c => c.Id == testerGroupId);
                if (testerGroup == null)
                {
                    throw new EntityNotFoundException("Tester Group not found");
                }
                // Deletion is refused while any tester still points at the group;
                // MoveTestersInTesterGroup can empty it first.
                if (_context.Testers.Count(c => c.TesterGroup.Id == testerGroupId) > 0)
                {
                    throw new EntityInUseException("Tester Group is used and cannot be deleted");
                }

                _context.TesterGroups.Remove(testerGroup);
                _context.SaveChanges();
            }
        }

        #endregion Delete

        //Gets
        #region Gets

        public static List<TesterGroup> GetTesterGroups()
        {
            using (var _context = new ExamJetDb())
            {
                // ToList materializes the whole table before the context is disposed.
                return _context.TesterGroups.ToList();
            }
        }

        public static int TestersCountInTesterGroup(int testerGroupId)
        {
            using (var _context = new ExamJetDb())
            {
                // Uses the same predicate as the delete guard, so a result of 0 means
                // DeleteTesterGroup will not raise EntityInUseException.
                return _context.Testers.Count(c => c.TesterGroup.Id == testerGroupId);
            }
        }

        #endregion Gets

        //Tester
        #region Tester

        #region Update

        public static void EditTester(Tester tester)
        {
            using (var _context = new ExamJetDb())
            {
                // Only Name, Comment and the group key are copied; machine details and
                // authorization stay as stored.
                Tester existingTester = _context.Testers.FirstOrDefault(c => c.Id == tester.Id);
                if (existingTester == null)
                {
                    throw new EntityNotFoundException("Tester not found");
                }
                existingTester.Name = tester.Name;
                existingTester.Comment = tester.Comment;
                // The foreign key is set directly, without loading the TesterGroup navigation.
                existingTester.TesterGroup_Id = tester.TesterGroup_Id;

                _context.SaveChanges();
            }
        }

        #endregion Update

        #region Delete

        public static Tester GetTester(int testerId)
        {
            using (var _context = new ExamJetDb())
            {
                // Include loads the group so that callers can read TesterGroup after the context
                // is gone; a missing Id yields null here rather than an exception.
                return _context.Testers.Include(c => c.TesterGroup).FirstOrDefault(c => c.Id == testerId);
            }
        }

        public static void DeleteTester(int testerId)
        {
            using (var _context = new ExamJetDb())
            {
                // SingleOrDefault would throw if more than one row matched the Id, so it doubles
                // as a uniqueness check on the key.
                Tester existingTester = _context.Testers.SingleOrDefault(c => c.Id == testerId);
                if (existingTester == null)
                {
                    throw new EntityNotFoundException("Tester not found");
                }
                _context.Testers.Remove(existingTester);

                _context.SaveChanges();
            }
        }

        #endregion Delete

        public static bool TesterRegistered(string computerName)
        {
            using (var _context = new ExamJetDb())
            {
                // True when at least one row carries this computer name, whatever its
                // authorization.
                return _context.Testers.Count(c => c.ComputerName == computerName) > 0;
            }
        }

        public static bool TesterCanAccessTest(string computerName)
        {
            using (var _context = new ExamJetDb())
            {
                // GetTesterSettings opens its own context and may insert the default settings row;
                // when unauthorized access is allowed, even an unregistered computer name returns
                // true.
                if (GetTesterSettings().AllowUnauthorizedAccess)
                {
                    return true;
                }
                else
                {
                    // True when any row with this computer name is authorized; an unknown name
                    // gives false.
                    return _context.Testers.Where(c => c.ComputerName == computerName).Count(c => c.IsAuthorized) > 0;
                }
            }
        }

        public static bool TesterAuthorized(int testerId)
        {
            using (var _context = new ExamJetDb())
            {
                Tester tester = _context.Testers.FirstOrDefault(c => c.Id == testerId);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found");
                }
                return tester.IsAuthorized;
            }
        }

        public static void RegisterTester(MachineDTO tester)
        {
            using (var _context = new ExamJetDb())
            {
                // New registrations always start unauthorized, and the display Name starts as the
                // computer name; AuthorizeAutomatically is not read here. ProductRegisterDate uses
                // local time.
                Tester newTester = new Tester
                {
                    Name = tester.ComputerName,
                    ProductName = AppVars.TesterName,
                    ProductVersion = AppVars.TesterVersion,
                    ProductRegisterDate = DateTime.Now,
                    ComputerName = tester.ComputerName,
                    IpAddress = tester.IpAddress,
                    OperatingSystem = tester.OperatingSystem,
                    OperatingSystemVersion = tester.OperatingSystemVersion,
                    IsAuthorized = false
                };
                // Each call adds a new row, even if one with this ComputerName already exists;
                // TesterRegistered can test for that first.
                _context.Testers.Add(newTester);
                _context.SaveChanges();
            }
        }

        public static List<Tester> GetTesters()
        {
            using (var _context = new ExamJetDb())
            {
                return _context.Testers.ToList();
            }
        }

        public static List<Tester> GetAuthorizedTesters()
        {
            using (var _context = new ExamJetDb())
            {
                return _context.Testers.Where(c => c.IsAuthorized).ToList();
            }
        }

        public static void AuthorizeTester(int testerId)
        {
            using (var _context = new ExamJetDb())
            {
                Tester tester = _context.Testers.FirstOrDefault(c => c.Id == testerId);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found");
                }
                // Setting a flag that is already true still succeeds, so repeated calls are
                // harmless.
                tester.IsAuthorized = true;

                _context.SaveChanges();
            }
        }

        public static List<Tester> GetUnauthorizedTesters()
        {
            using (var _context = new ExamJetDb())
            {
                return _context.Testers.Where(c => c.IsAuthorized == false).ToList();
            }
        }

        public static void UnauthorizeTester(int testerId)
        {
            using (var _context = new ExamJetDb())
            {
                Tester tester = _context.Testers.FirstOrDefault(c => c.Id == testerId);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found");
                }
                // Leaves the row in place; only the flag changes, so the tester appears in
                // GetUnauthorizedTesters again.
                tester.IsAuthorized = false;

                _context.SaveChanges();
            }
        }

        public static List<Tester> GetTestersByGroup(int groupId)
        {
            using (var _context = new ExamJetDb())
            {
                return _context.Testers.Where(c => c.TesterGroup.Id == groupId).ToList();
            }
        }

        public static Tester GetTesterByMachineInfo(MachineDTO machineInfo)
        {
            using (var _context = new ExamJetDb())
            {
                // Matching is by computer name only; if several rows share it, whichever row the
                // database returns first is used.
                Tester tester = _context.Testers.FirstOrDefault(c => c.ComputerName == machineInfo.ComputerName);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found");
                }
                return tester;
            }
        }

        public static void MoveTestersInTesterGroup(TesterGroup oldTesterGroup, TesterGroup newTesterGroup)
        {
            using (var _context = new ExamJetDb())
            {
                // Every tester of the old group gets the new group's key, and all of them are
                // written in the single SaveChanges below; an empty old group changes nothing.
                // Only the Id of each group argument is used.
                _context.Testers.Include(c => c.TesterGroup).Where(c => c.TesterGroup.Id == oldTesterGroup.Id).ToList().ForEach(q => q.TesterGroup_Id = newTesterGroup.Id);

                _context.SaveChanges();
            }
        }

        public static void SetSupervisorPassword(int testerId, string password)
        {
            using (var _context = new ExamJetDb())
            {
                Tester tester = _context.Testers.FirstOrDefault(c => c.Id == testerId);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found.");
                }
                // The value is stored exactly as given and later compared with == in
                // SupervisorPasswordIsCorrect.
                tester.TesterPassword = password;

                _context.SaveChanges();
            }
        }

        public static void RemoveSupervisorPassword(int testerId)
        {
            using (var _context = new ExamJetDb())
            {
                Tester tester = _context.Testers.FirstOrDefault(c => c.Id == testerId);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found.");
                }
                // An empty string marks "no password", which SupervisorPasswordIsSet treats the
                // same as null.
                tester.TesterPassword = string.Empty;

                _context.SaveChanges();
            }
        }

        public static bool SupervisorPasswordIsSet(int testerId)
        {
            using (var _context = new ExamJetDb())
            {
                Tester tester = _context.Testers.FirstOrDefault(c => c.Id == testerId);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found.");
                }
                // Both null and empty count as not set.
                return !string.IsNullOrEmpty(tester.TesterPassword);
            }
        }

        public static bool SupervisorPasswordIsCorrect(int testerId, string password)
        {
            using (var _context = new ExamJetDb())
            {
                Tester tester = _context.Testers.FirstOrDefault(c => c.Id == testerId);
                if (tester == null)
                {
                    throw new EntityNotFoundException("Tester not found.");
                }
                // The comparison is exact and case-sensitive; a stored empty string matches an
                // empty input, but a stored null does not match "".
                return password == tester.TesterPassword;
            }
        }

        #endregion Tester

        //Setting
        #region Setting

        public static TesterSettings GetTesterSettings()
        {
            using (var _context = new ExamJetDb())
            {
                // The first row is treated as the single global settings record.
                TesterSettings settings = _context.TesterSettings.FirstOrDefault();
                if (settings == null)
                {
                    // These defaults allow unauthorized access, so until they are edited
                    // TesterCanAccessTest returns true for every computer name.
                    TesterSettings newTesterSettings = new TesterSettings
                    {
                        AllowUnauthorizedAccess = true,
                        AuthorizeAutomatically = false
                    };
                    _context.TesterSettings.Add(newTesterSettings);
                    _context.SaveChanges();
                    settings = newTesterSettings;
                }
                return settings;
            }
        }

        public static void EditTesterSettings(TesterSettings settings)
        {
            using (var _context = new ExamJetDb())
            {
                TesterSettings testerSettings = _context.TesterSettings.FirstOrDefault();
                if (testerSettings == null)
                {
                    // Unlike GetTesterSettings, this does not create the row, so GetTesterSettings
                    // must have run at least once before an edit can succeed.
                    throw new EntityNotFoundException("Settings not found");
                }
                testerSettings.AllowUnauthorizedAccess = settings.AllowUnauthorizedAccess;
                testerSettings.AuthorizeAutomatically = settings.AuthorizeAutomatically;

                _context.SaveChanges();
            }
        }

        #endregion Setting
    }
}
