/*
 * Covers TestData from creating, editing and deleting tests through access codes to the lookups
 * that start a take, each on a freshly created database. Linking groups issues access codes to
 * their students, while anonymous and password authorization leave none. The tests read the codes
 * back through Make.Codes. Starting a take is checked from two sides: GetTestByAccessCode refuses
 * unknown, used-up, hidden and disabled cases, and GetTestForTesterById refuses unknown tests and
 * tests outside their window. Several tests change a Test object and save it again, so each change
 * stays in force for the steps after it.
 */
using System;
using System.Linq;
using ExamJet.Core.Exceptions;
using ExamJet.Core.Tools;
using ExamJet.Data;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.ExamJet.TestResult;
using ExamJet.Domain.Shared.Enumerations;
using Xunit;

namespace ExamJet.Tests.Data
{
    public class TestDataTests
    {
        // Job 8: publish tests.
        [Fact]
        public void Tests_InsertEditGetDelete()
        {
            // The seed supplies Sample Test and one student group, which the listing and the link
            // below rely on.
            TestDatabase.Create(seed: true);
            var a = Make.Bank("A");
            var b = Make.Bank("B");
            var test = Make.Test("T", a);
            test.GradingScale_Id = TestData.GetDefaultGradingScale().Id;
            test.Name = "T2";
            test.Description = "D";
            // The new bank list replaces the one the test was made with, so only bank B is stored.
            test.QuestionBanks = new[] { new TestQuestionBank { QuestionBank_Id = b } }.ToList();
            TestData.EditTest(test);
            Make.Link(test, StudentData.GetStudentGroups().Single().Id);

            var stored = TestData.GetTest(test.Id);
            Assert.Equal("T2 D Letter Grades", stored.Name + " " + stored.Description + " " + stored.GradingScale.Name);
            Assert.Equal(b, stored.QuestionBanks.Single().QuestionBank_Id);
            Assert.Single(stored.StudentGroups);
            // GetTests lists the seeded test before T2.
            Assert.Equal(new[] { "Sample Test", "T2" }, TestData.GetTests().Select(t => t.Name));
            Assert.Equal(2, TestData.GetTests(false).Count);
            Assert.Empty(TestData.GetTests(true));

            // Deleting the test takes its access codes, its bank link and its group link. The one
            // bank link left belongs to the seeded test, which has no group link.
            TestData.DeleteTest(test.Id);
            Assert.Null(TestData.GetTest(test.Id));
            Assert.Empty(Make.Codes(test.Id));
            using (var db = new ExamJetDb())
                Assert.Equal(new[] { 1, 0 }, new[] { db.TestQuestionBanks.Count(), db.TestStudentGroups.Count() });
        }

        [Fact]
        public void OptionLists_GiveEnumLabels()
        {
            // Each option is rendered as enum name, an equals sign and its label, joined with
            // bars, so one string compares a whole list including its order.
            Func<System.Collections.Generic.List<TestData.NameValue>, string> show =
                l => string.Join("|", l.Select(v => v.Id + "=" + v.Value));

            Assert.Equal("DoNotShuffle=Do not shuffle|ShuffleAllQuestions=Shuffle all questions", show(TestData.GetShuffleQuestionsValues()));
            Assert.Equal("DoNotShuffle=Do not shuffle|ShuffleAnswers=Shuffle answers", show(TestData.GetShuffleAnswersValues()));
            Assert.Equal("AvailableNow=Available now|AvailableNowUntil=Available until...|" +
                "AvailableFromUntil=Available from... until...|HideNow=Hide now", show(TestData.GetAvailability()));
            Assert.Equal("NoTimeLimit=No Time Limit|TestTimeLimit=Test Time Limit", show(TestData.GetTestTimeLimit()));
            Assert.Equal("Quiz=Quiz|Test=Test|Assessment=Assessment", show(TestData.GetTestTypes()));
            Assert.Equal("HighestScore=Highest Score|LastScore=Last Score|AverageScore=Average Score", show(TestData.GetGradyBy()));
        }

        [Fact]
        public void TestNames_EmptyDuplicateAndMissingRefused()
        {
            TestDatabase.Create();
            var a = Make.Test("A");
            Make.Test("B");

            // Insert refuses an empty name and a name already in use. Edit does the same and also
            // refuses an Id that does not exist.
            Assert.Throws<EntityIsEmptyException>(() => TestData.InsertTest(new Test { Name = "" }));
            Assert.Throws<EntityAlreadyExistsException>(() => TestData.InsertTest(new Test { Name = "A" }));
            Assert.Throws<EntityIsEmptyException>(() => TestData.EditTest(new Test { Id = a.Id, Name = "" }));
            Assert.Throws<EntityAlreadyExistsException>(() => TestData.EditTest(new Test { Id = a.Id, Name = "B" }));
            Assert.Throws<EntityNotFoundException>(() => TestData.EditTest(new Test { Id = 99, Name = "C" }));
        }

        [Fact]
        public void EditTest_GroupLinksAndAuthorizationGovernAccessCodes()
        {
            TestDatabase.Create();
            var g1 = Make.Group("G1", "Ann", "Bob");
            var g2 = Make.Group("G2", "Cy");
            var test = Make.Test("T");

            // The two students in G1 get two codes, and adding G2 brings Cy's code for three.
            // Keeping only G2 drops G1's codes, leaving Cy's as the single one.
            Make.Link(test, g1);
            Assert.Equal(2, Make.Codes(test.Id).Count);
            Make.Link(test, g1, g2);
            Assert.Equal(3, Make.Codes(test.Id).Count);
            Make.Link(test, g2);
            Assert.Equal(StudentData.GetStudentsByGroup(g2).Single().Id, Make.Codes(test.Id).Single().Student_Id);

            // Under anonymous testing, linking a group issues no codes, and Cy's existing code is
            // removed.
            test.TestAuthorizationType = TestAuthorizationType.AnonymousTesting;
            Make.Link(test, g2);
            Assert.Empty(Make.Codes(test.Id));
            // Under password authorization both group links are still stored, but no codes are
            // issued.
            test.TestAuthorizationType = TestAuthorizationType.SetPassword;
            Make.Link(test, g1, g2);
            Assert.Empty(Make.Codes(test.Id));
            Assert.Equal(2, TestData.GetTest(test.Id).StudentGroups.Count);

            Make.Link(test, g1, g2);
            // Sending the test with a null group list clears every stored link.
            test.StudentGroups = null;
            TestData.EditTest(test);
            Assert.Empty(TestData.GetTest(test.Id).StudentGroups);
        }

        [Fact]
        public void EditTest_UnlinkingAGroupKeepsItsCodesForOtherTests()
        {
            TestDatabase.Create();
            var north = Make.Group("North", "Ann", "Bob");
            var algebra = Make.Test("Algebra");
            var geometry = Make.Test("Geometry");
            Make.Link(algebra, north);
            Make.Link(geometry, north);

            // Unlinking every group from Algebra removes only Algebra's codes. Geometry keeps its
            // two codes for the same students.
            Make.Link(algebra);
            Assert.Empty(Make.Codes(algebra.Id));
            Assert.Equal(2, Make.Codes(geometry.Id).Count);
        }

        [Fact]
        public void EditTest_SetPasswordKeepsPasswordWhenNoneSent()
        {
            TestDatabase.Create();
            var test = Make.Test("T", auth: TestAuthorizationType.SetPassword);
            test.TestPassword = Cryptography.ComputeSha512Hash("secret");
            TestData.EditTest(test);

            // While the type is still SetPassword, a null password on edit keeps the stored hash.
            test.TestPassword = null;
            test.Description = "edited";
            TestData.EditTest(test);
            Assert.Equal(Cryptography.ComputeSha512Hash("secret"), TestData.GetTest(test.Id).TestPassword);

            // After switching to anonymous testing, the stored password is cleared.
            test.TestPassword = null;
            test.TestAuthorizationType = TestAuthorizationType.AnonymousTesting;
            TestData.EditTest(test);
            Assert.Null(TestData.GetTest(test.Id).TestPassword);
        }

        [Fact]
        public void GetTestsWithDescription_LeavesOutDisabledHiddenAndOutOfWindow()
        {
            TestDatabase.Create();
            // The from and until offsets are days from now, and every test gets CreateDate now.
            Action<string, string, TestAvailability, int, int, bool> add = (name, description, availability, from, until, disabled) =>
                TestData.InsertTest(new Test
                {
                    Name = name, Description = description, TestAvailability = availability, TestDisabled = disabled,
                    CreateDate = DateTime.Now, TestAvailableFrom = DateTime.Now.AddDays(from), TestAvailableUntil = DateTime.Now.AddDays(until)
                });
            add("Now", "Unit 2", TestAvailability.AvailableNow, 0, 0, false);
            add("NoDescription", " ", TestAvailability.AvailableNow, 0, 0, false);
            add("Disabled", null, TestAvailability.AvailableNow, 0, 0, true);
            add("Hidden", null, TestAvailability.HideNow, 0, 0, false);
            // UntilLater ends tomorrow and stays listed, while UntilPast ended yesterday and is
            // left out.
            add("UntilLater", null, TestAvailability.AvailableNowUntil, -9, 1, false);
            add("UntilPast", null, TestAvailability.AvailableNowUntil, -9, -1, false);
            // Window runs from yesterday to tomorrow and is listed, while WindowLater starts
            // tomorrow and is not.
            add("Window", null, TestAvailability.AvailableFromUntil, -1, 1, false);
            add("WindowLater", null, TestAvailability.AvailableFromUntil, 1, 2, false);

            // A description is appended in parentheses, and a blank one such as a single space is
            // dropped. The disabled and hidden tests are absent.
            Assert.Equal(new[] { "Now (Unit 2)", "NoDescription", "UntilLater", "Window" },
                TestData.GetTestsWithDescription().Select(t => t.Test));
        }

        // Job 9: access codes.
        [Fact]
        public void AccessCodes_ResetListPrintedDelete()
        {
            TestDatabase.Create();
            var test = Make.Test("T");
            Make.Link(test, Make.Group("G", "Ann", "Bob"));
            var before = Make.Codes(test.Id).Select(c => c.AccessCode).ToList();

            // Resetting gives each linked student a new code: there are still two codes, none
            // equals an old one, and an old code no longer exists.
            TestData.ResetAccessCodes(test.Id);
            var after = Make.Codes(test.Id).Select(c => c.AccessCode).ToList();
            Assert.Equal(2, after.Count);
            Assert.Empty(after.Intersect(before));
            Assert.True(TestData.AccessCodeExists(after[0]));
            Assert.False(TestData.AccessCodeExists(before[0]));

            var printable = TestData.GetAccessCodes(test.Id);
            // Printable rows carry the student's full name, the test name and the code. Names and
            // codes are sorted here, so their order does not matter.
            Assert.Equal(new[] { "Ann Doe", "Bob Doe" }, printable.Select(p => p.StudentName).OrderBy(n => n));
            Assert.All(printable, p => Assert.Equal("T", p.TestName));
            Assert.Equal(after.OrderBy(c => c), printable.Select(p => p.AccessCode).OrderBy(c => c));

            TestData.SetTestPrintedStatus(test.Id, true);
            Assert.True(TestData.GetTest(test.Id).AccessCodesPrinted);
            var fresh = TestData.GenerateAccessCodeString();
            Assert.Matches("^[A-HJ-NP-Z2-9]{8}$", fresh);
            Assert.False(TestData.AccessCodeExists(fresh));

            // After deleting, no codes remain for the test, and a formerly valid code is unknown.
            TestData.DeleteAccessCodes(test.Id);
            Assert.Empty(TestData.GetAccessCodes(test.Id));
            Assert.False(TestData.AccessCodeExists(after[0]));
        }

        // Job 10: start a test.
        [Fact]
        public void GetTestByAccessCode_GivesTestQuestionsMatchValuesAndStudent()
        {
            TestDatabase.Create();
            var bank = Make.Bank("B", QuestionTypes.MatchingChooseFromDropDown, QuestionTypes.TrueFalse);
            var test = Make.Test("T", bank);
            Make.Link(test, Make.Group("G", "Ann"));

            // The code alone identifies both the test and the student it was issued to.
            var data = TestData.GetTestByAccessCode(Make.Codes(test.Id).Single().AccessCode);

            Assert.Equal(test.Id, data.Test.Id);
            Assert.Equal("Ann", data.Student.PersonalInfo.FirstName);
            Assert.Equal(2, data.Questions.Count);
            var match = data.Questions.Single(q => q.Question.QuestionTypeEnum == QuestionTypes.MatchingChooseFromDropDown);
            Assert.Equal(new[] { "A1", "A2", "A3" }, match.Answers.Select(a => a.Answer.AnswerText));
            // The first matching answer carries a list of choices that starts with an empty text,
            // followed by the three match texts in the order asserted.
            Assert.Equal(new[] { "", "M2", "M1", "M3" }, match.Answers[0].MatchAnswers.Select(a => a.MatchText));
            // The true/false question gets null rather than an empty list of match choices.
            Assert.Null(data.Questions.Single(q => q != match).Answers[0].MatchAnswers);
        }

        [Fact]
        public void GetTestByAccessCode_RefusesUnknownDisabledHiddenAndUsedUpCodes()
        {
            TestDatabase.Create();
            var test = Make.Test("T", Make.Bank("B", QuestionTypes.TrueFalse));
            Make.Link(test, Make.Group("G", "Ann"));
            var code = Make.Codes(test.Id).Single().AccessCode;
            // Applies a change to the test, saves it and expects the code to be refused. The saved
            // change stays in force for later steps.
            Action<Action<Test>> refused = change =>
            {
                change(test);
                TestData.EditTest(test);
                Assert.Throws<EntityNotFoundException>(() => TestData.GetTestByAccessCode(code));
            };

            Assert.Throws<EntityNotFoundException>(() => TestData.GetTestByAccessCode("NOSUCHCD"));
            // One stored take with this code uses up an attempt limit of 1, and raising the limit
            // to 2 lets the code start the test again.
            TestResultData.InsertTestResults(new TestResult { Test_Id = test.Id, AccessCode = code, DateTaken = DateTime.Now });
            refused(t => t.AttemptLimit = 1);
            test.AttemptLimit = 2;
            TestData.EditTest(test);
            Assert.Equal(test.Id, TestData.GetTestByAccessCode(code).Test.Id);
            refused(t => t.TestAvailability = TestAvailability.HideNow);
            // Availability is set back to available now because the hidden state persists from the
            // previous step, so only the disabled flag causes this refusal.
            refused(t => { t.TestAvailability = TestAvailability.AvailableNow; t.TestDisabled = true; });
        }

        [Fact]
        public void PasswordIsCorrect_ComparesSha512Hash()
        {
            TestDatabase.Create();
            var test = Make.Test("T", auth: TestAuthorizationType.SetPassword);
            test.TestPassword = Cryptography.ComputeSha512Hash("secret");
            TestData.EditTest(test);

            // The plain password is hashed with SHA-512 and compared with the stored hash, so case
            // matters. An unknown test id throws.
            Assert.True(TestData.PasswordIsCorrect("secret", test.Id));
            Assert.False(TestData.PasswordIsCorrect("Secret", test.Id));
            Assert.Throws<EntityNotFoundException>(() => TestData.PasswordIsCorrect("secret", 99));
        }

        [Fact]
        public void GetTestForTesterById_GivesQuestionsOfItsOwnBanksOnlyWhenOpen()
        {
            TestDatabase.Create();
            // Five other banks of essay questions would reveal any question drawn from a bank not
            // attached to the test.
            for (var i = 0; i < 5; i++)
                Make.Bank("Other" + i, QuestionTypes.Essay);
            var test = Make.Test("T", Make.Bank("Own", QuestionTypes.TrueFalse, QuestionTypes.Numeric), TestAuthorizationType.AnonymousTesting);
            // NumberOfQuestions 2 takes both questions of the test's own bank, and an anonymous
            // test has no student.
            test.NumberOfQuestions = 2;
            TestData.EditTest(test);

            var data = TestData.GetTestForTesterById(test.Id);
            Assert.Equal("T", data.Test.Name);
            Assert.Equal(new[] { "Numeric", "TrueFalse" }, data.Questions.Select(q => q.Question.QuestionTypeEnum.ToString()).OrderBy(t => t));
            Assert.Null(data.Student);
            // With one question asked, the question given is not an essay, so it still comes from
            // the test's own bank.
            test.NumberOfQuestions = 1;
            TestData.EditTest(test);
            Assert.NotEqual(QuestionTypes.Essay, TestData.GetTestForTesterById(test.Id).Questions.Single().Question.QuestionTypeEnum);

            // A window that starts tomorrow makes the test unavailable, and it is refused the same
            // way as an unknown id.
            test.TestAvailability = TestAvailability.AvailableFromUntil;
            test.TestAvailableFrom = DateTime.Now.AddDays(1);
            test.TestAvailableUntil = DateTime.Now.AddDays(2);
            TestData.EditTest(test);
            Assert.Throws<EntityNotFoundException>(() => TestData.GetTestForTesterById(test.Id));
            Assert.Throws<EntityNotFoundException>(() => TestData.GetTestForTesterById(99));
        }
    }
}
