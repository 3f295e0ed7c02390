/*
 * Exercises the static TesterData layer against a new local database in every test, covering
 * machine registration, the authorization setting that decides whether a machine may take tests,
 * supervisor passwords, and tester groups. Each test begins with TestDatabase.Create, so no test
 * sees rows that another one wrote. Testers are created through the Register helper, which writes
 * the machine and then reads it back by computer name, because later calls need the stored
 * tester's Id.
 */
using System.Linq;
using ExamJet.Core.Configuration;
using ExamJet.Core.Exceptions;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Tester;
using ExamJet.DTO;
using Xunit;

namespace ExamJet.Tests.Data
{
    public class TesterDataTests
    {
        /// <summary>
        /// Registers a machine and returns the stored row. The lookup DTO carries only the computer
        /// name, so finding the row shows that nothing else is needed for the match.
        /// </summary>
        private static Tester Register(string computerName)
        {
            TesterData.RegisterTester(new MachineDTO { ComputerName = computerName, IpAddress = "10.0.0.5", OperatingSystem = "Linux" });
            return TesterData.GetTesterByMachineInfo(new MachineDTO { ComputerName = computerName });
        }

        [Fact]
        public void RegisterTester_ThenAuthorize_DecidesWhetherTheMachineMayTakeTests()
        {
            TestDatabase.Create();
            // The registered tester's ProductName and ProductVersion are compared with these
            // global values, so they must be set before Register runs.
            AppVars.TesterName = "ExamJet Tester";
            AppVars.TesterVersion = "2.1";

            var tester = Register("LAB-01");

            Assert.True(TesterData.TesterRegistered("LAB-01"));
            Assert.False(TesterData.TesterRegistered("LAB-02"));
            Assert.Equal("LAB-01", tester.Name);
            Assert.Equal("ExamJet Tester", tester.ProductName);
            Assert.Equal("2.1", tester.ProductVersion);
            // A new tester starts unauthorized but may still take tests, because the default
            // settings allow unauthorized access.
            Assert.False(tester.IsAuthorized);
            Assert.True(TesterData.TesterCanAccessTest("LAB-01"));
            Assert.True(TesterData.GetTesterSettings().AllowUnauthorizedAccess);

            // With that setting off, access follows the tester's own flag; the next asserts switch
            // it from off to authorized and back to unauthorized.
            TesterData.EditTesterSettings(new TesterSettings { AllowUnauthorizedAccess = false });
            Assert.False(TesterData.TesterCanAccessTest("LAB-01"));
            TesterData.AuthorizeTester(tester.Id);
            Assert.True(TesterData.TesterAuthorized(tester.Id));
            Assert.True(TesterData.TesterCanAccessTest("LAB-01"));
            // A name that was never registered is refused even while another tester is authorized.
            Assert.False(TesterData.TesterCanAccessTest("LAB-02"));
            TesterData.UnauthorizeTester(tester.Id);
            Assert.False(TesterData.TesterCanAccessTest("LAB-01"));
            // LAB-01 is the only tester and was just unauthorized, so the list holds exactly one
            // entry.
            Assert.Single(TesterData.GetUnauthorizedTesters());
            // Id + 1 matches no row in the fresh database, so the call throws
            // EntityNotFoundException instead of doing nothing.
            Assert.Throws<EntityNotFoundException>(() => TesterData.AuthorizeTester(tester.Id + 1));
        }

        [Fact]
        public void SupervisorPassword_IsSetCheckedAndRemoved()
        {
            TestDatabase.Create();
            var tester = Register("LAB-01");
            Assert.False(TesterData.SupervisorPasswordIsSet(tester.Id));

            TesterData.SetSupervisorPassword(tester.Id, "s3cret");
            Assert.True(TesterData.SupervisorPasswordIsSet(tester.Id));
            Assert.True(TesterData.SupervisorPasswordIsCorrect(tester.Id, "s3cret"));
            // The comparison is case-sensitive, so the upper-case variant is rejected.
            Assert.False(TesterData.SupervisorPasswordIsCorrect(tester.Id, "S3CRET"));

            TesterData.RemoveSupervisorPassword(tester.Id);
            Assert.False(TesterData.SupervisorPasswordIsSet(tester.Id));
            // An unknown tester id throws here too, as it does for AuthorizeTester.
            Assert.Throws<EntityNotFoundException>(() => TesterData.SetSupervisorPassword(tester.Id + 1, "x"));
        }

        [Fact]
        public void TesterGroups_InsertEditAndDelete_RefuseEmptyDuplicateAndInUse()
        {
            TestDatabase.Create();
            var lab = new TesterGroup { Name = "Lab" };
            var hall = new TesterGroup { Name = "Hall" };
            TesterData.InsertTesterGroup(lab);
            TesterData.InsertTesterGroup(hall);
            // A name made only of whitespace counts as empty.
            Assert.Throws<EntityIsEmptyException>(() => TesterData.InsertTesterGroup(new TesterGroup { Name = " " }));
            // The duplicate check ignores case, so "lab" collides with "Lab".
            Assert.Throws<EntityAlreadyExistsException>(() => TesterData.InsertTesterGroup(new TesterGroup { Name = "lab" }));

            TesterData.EditTesterGroup(new TesterGroup { Id = lab.Id, Name = "Lab A", Description = "first floor" });
            Assert.Equal("first floor", TesterData.GetTesterGroups().Single(g => g.Name == "Lab A").Description);
            // Renaming a group to another existing group's name is refused. Renaming it to a new
            // name, as just done, is allowed.
            Assert.Throws<EntityAlreadyExistsException>(() => TesterData.EditTesterGroup(new TesterGroup { Id = lab.Id, Name = "Hall" }));
            // Id 99 matches no group row.
            Assert.Throws<EntityNotFoundException>(() => TesterData.EditTesterGroup(new TesterGroup { Id = 99, Name = "X" }));

            var tester = Register("LAB-01");
            tester.TesterGroup_Id = lab.Id;
            TesterData.EditTester(tester);
            // A group that has a tester assigned is in use and cannot be deleted, while the empty
            // Hall group can be.
            Assert.Throws<EntityInUseException>(() => TesterData.DeleteTesterGroup(lab.Id));
            TesterData.DeleteTesterGroup(hall.Id);
            Assert.Equal(new[] { "Lab A" }, TesterData.GetTesterGroups().Select(g => g.Name));
        }

        [Fact]
        public void MoveTestersInTesterGroup_MovesThemIntoTheExistingGroup()
        {
            TestDatabase.Create();
            TesterData.InsertTesterGroup(new TesterGroup { Name = "Lab" });
            TesterData.InsertTesterGroup(new TesterGroup { Name = "Hall" });
            // The groups are read back to get their stored Ids. Index 0 is used as the source and
            // index 1 as the target, whatever their names.
            var groups = TesterData.GetTesterGroups();
            foreach (var name in new[] { "LAB-01", "LAB-02" })
            {
                var tester = Register(name);
                tester.TesterGroup_Id = groups[0].Id;
                TesterData.EditTester(tester);
            }

            var hallId = groups[1].Id;

            // The source group comes first and the target second, so both testers leave groups[0].
            TesterData.MoveTestersInTesterGroup(groups[0], groups[1]);

            Assert.Equal(0, TesterData.TestersCountInTesterGroup(groups[0].Id));
            Assert.Equal(2, TesterData.TestersCountInTesterGroup(hallId));
            // Both groups remain, so moving testers does not delete the emptied source group.
            Assert.Equal(2, TesterData.GetTesterGroups().Count);
        }
    }
}
