/*
 * Holds the data-access operations for tests, their access codes, question selection and grading
 * scales, each running against its own short-lived ExamJetDb context that is disposed before the
 * method returns. Tests are linked to question banks and student groups through link rows. Editing
 * a test keeps those links, and the per-student access codes that hang off them, in step with the
 * incoming object. A student starts a test either by access code or by test id. In both paths the
 * test must be enabled and inside its availability window before a question list is built from its
 * banks and shuffle settings. Grading-scale methods store ordered levels, each with a minimum
 * score and a pass flag, and map a numeric score onto one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamJet.Core.Exceptions;
using ExamJet.Core.Helpers;
using ExamJet.Core.Tools;
using ExamJet.DTO;
using ExamJet.Data.Helpers;
using System.Data.Entity;
using System.ComponentModel;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.ExamJet.TestResult;
using ExamJet.Domain.Helpers;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Data.Data
{
    /// <summary>
    /// Stateless holder of static methods; nothing is cached between calls, so every call reads the
    /// current database state.
    /// </summary>
    public class TestData
    {
        /// <summary>
        /// The six enum-listing methods below share one pattern: one NameValue per member of the
        /// enum, with the member name as Id and its GetStringValue text as Value. Because the list
        /// is created inside the loop, an enum with no members yields null rather than an empty
        /// list.
        /// </summary>
        public static List<NameValue> GetShuffleQuestionsValues()
        {
            var names = Enum.GetNames(typeof(ShuffleQuestions));
            List<NameValue> list = null;
            foreach (var name in names)
            {
                if (list == null) list = new List<NameValue>();
                var value = ((ShuffleQuestions)Enum.Parse(typeof(ShuffleQuestions), name)).GetStringValue();
                list.Add(new NameValue { Id = name, Value = value });
            }
            return list;
        }

        public static List<NameValue> GetShuffleAnswersValues()
        {
            var names = Enum.GetNames(typeof(ShuffleAnswers));
            List<NameValue> list = null;
            foreach (var name in names)
            {
                if (list == null) list = new List<NameValue>();
                var value = ((ShuffleAnswers)Enum.Parse(typeof(ShuffleAnswers), name)).GetStringValue();
                list.Add(new NameValue { Id = name, Value = value });
            }
            return list;
        }

        public static List<NameValue> GetAvailability()
        {
            var names = Enum.GetNames(typeof(TestAvailability));
            List<NameValue> list = null;
            foreach (var name in names)
            {
                if (list == null) list = new List<NameValue>();
                var value = ((TestAvailability)Enum.Parse(typeof(TestAvailability), name)).GetStringValue();
                list.Add(new NameValue { Id = name, Value = value });
            }
            return list;
        }

        public static List<NameValue> GetTestTimeLimit()
        {
            var names = Enum.GetNames(typeof(TestTimeLimit));
            List<NameValue> list = null;
            foreach (var name in names)
            {
                if (list == null) list = new List<NameValue>();
                var value = ((TestTimeLimit)Enum.Parse(typeof(TestTimeLimit), name)).GetStringValue();
                list.Add(new NameValue { Id = name, Value = value });
            }
            return list;
        }

        public static List<NameValue> GetTestTypes()
        {
            var names = Enum.GetNames(typeof(TestType));
            List<NameValue> list = null;
            foreach (var name in names)
            {
                if (list == null) list = new List<NameValue>();
                var value = ((TestType)Enum.Parse(typeof(TestType), name)).GetStringValue();
                list.Add(new NameValue { Id = name, Value = value });
            }
            return list;
        }

        public static List<NameValue> GetGradyBy()
        {
            var names = Enum.GetNames(typeof(TestGradeBy));
            List<NameValue> list = null;
            foreach (var name in names)
            {
                if (list == null) list = new List<NameValue>();
                var value = ((TestGradeBy)Enum.Parse(typeof(TestGradeBy), name)).GetStringValue();
                list.Add(new NameValue { Id = name, Value = value });
            }
            return list;
        }

        /// <summary>
        /// Rejects an empty name and any name already used by another test (exact match), then
        /// inserts and saves. A null name is not caught by the first check.
        /// </summary>
        public static void InsertTest(Test test)
        {
            using (var context = new ExamJetDb())
            {
                if (test.Name == string.Empty)
                    throw new EntityIsEmptyException("Test name is empty");
                // The uniqueness query runs before Add, so a concurrent insert between the check
                // and SaveChanges is not seen here.
                if (context.Tests.Count(c => c.Name == test.Name) > 0)
                    throw new EntityAlreadyExistsException("Test already exists");

                context.Tests.Add(test);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Order matters: the name and existence checks throw before anything is changed, so a
        /// failed edit leaves the database untouched. After that, link rows, access codes and
        /// password are reconciled, and scalar fields are copied last.
        /// </summary>
        public static void EditTest(Test test)
        {
            using (var context = new ExamJetDb())
            {
                if (test.Name == string.Empty)
                    throw new EntityIsEmptyException("Test name is empty");
                if (context.Tests.FirstOrDefault(c => c.Id == test.Id) == null)
                    throw new EntityNotFoundException("Test not found");
                // Duplicate check ignores the test's own row, so saving a test under its unchanged
                // name passes.
                if (context.Tests.Where(c => c.Name == test.Name).Count(c => c.Id != test.Id) > 0)
                    throw new EntityAlreadyExistsException("Test already exists");

                var testFromDb =
                    context.Tests.Include(c => c.QuestionBanks)
                           .Include(c => c.StudentGroups)
                           .SingleOrDefault(c => c.Id == test.Id);

                if (testFromDb == null) return;

                // Walks backwards because entries may be removed while indexing, which would
                // otherwise shift later items past the loop counter.
                for (var i = testFromDb.QuestionBanks.Count - 1; i >= 0; i--)
                {
                    if (test.QuestionBanks.All(c => c.QuestionBank_Id != testFromDb.QuestionBanks[i].QuestionBank_Id))
                        context.TestQuestionBanks.Remove(testFromDb.QuestionBanks[i]);
                }
                // Adds a link for each incoming bank not already linked; banks linked on both
                // sides are left as they are, so their link rows keep their identity.
                foreach (var questionBank in test.QuestionBanks)
                {
                    if (testFromDb.QuestionBanks.All(c => c.QuestionBank_Id != questionBank.QuestionBank_Id))
                    {
                        var qb = new TestQuestionBank { Test = testFromDb, QuestionBank_Id = questionBank.QuestionBank_Id };
                        testFromDb.QuestionBanks.Add(qb);
                    }
                }

                // A null StudentGroups on the incoming test means unlink every group, which is
                // different from an empty list, handled below.
                if (test.StudentGroups == null)
                {
                    for (var i = testFromDb.StudentGroups.Count - 1; i >= 0; i--)
                        context.TestStudentGroups.Remove(testFromDb.StudentGroups[0]);
                }
                else
                {
                    for (var i = testFromDb.StudentGroups.Count - 1; i >= 0; i--)
                    {
                        if (test.StudentGroups.All(c => c.StudentGroup_Id != testFromDb.StudentGroups[i].StudentGroup_Id))
                        {
                            var sgId = testFromDb.StudentGroups[i].StudentGroup_Id;
                            // Unlinking a group also removes the access codes of its students for this test.
                            // Otherwise they could still start the test.
                            context.TestAccessCodes.Where(c => c.Student.Group.Id == sgId && c.Test.Id == testFromDb.Id).ToList().ForEach(c => context.TestAccessCodes.Remove(c));
                            context.TestStudentGroups.Remove(testFromDb.StudentGroups[i]);
                        }
                    }
                    foreach (var studentGroup in test.StudentGroups)
                    {
                        if (testFromDb.StudentGroups.All(c => c.StudentGroup_Id != studentGroup.StudentGroup_Id))
                        {
                            var sg = new TestStudentGroup { Test = testFromDb, StudentGroup_Id = studentGroup.StudentGroup_Id };
                            testFromDb.StudentGroups.Add(sg);

                            // Every student currently in a newly linked group gets a fresh code
                            // when the test uses access codes. Students added to the group later
                            // get one only through ResetAccessCodes.
                            var students = context.Students.Where(c => c.Group.Id == studentGroup.StudentGroup_Id).ToList();
                            // Codes are created only when the incoming test uses per-student
                            // access codes; otherwise the group is linked without codes.
                            if (test.TestAuthorizationType == TestAuthorizationType.GenerateAccessCodes)
                            foreach (var student in students)
                            {
                                var testAccessCode = new TestAccessCode
                                {
                                    Test = testFromDb,
                                    Student_Id = student.Id,
                                    AccessCode = GenerateAccessCodeString(),
                                    GenerateDate = DateTime.Now
                                };
                                testFromDb.AccessCodes.Add(testAccessCode);
                            }
                        }
                    }
                }

                // Only per-test access code authorization keeps codes. Any other mode deletes all
                // codes of the test.
                if (test.TestAuthorizationType != TestAuthorizationType.GenerateAccessCodes)
                {
                    context.TestAccessCodes.Where(c => c.Test.Id == test.Id).ToList().ForEach(c => context.TestAccessCodes.Remove(c));
                }

                // A password-mode test that stays in password mode and arrives with a null
                // password keeps the stored hash, so the edit form can leave the field blank.
                // Switching into password mode with a null password stores null.
                if (test.TestAuthorizationType == TestAuthorizationType.SetPassword)
                {
                    if ((testFromDb.TestAuthorizationType == TestAuthorizationType.SetPassword) && (test.TestPassword == null))
                        test.TestPassword = testFromDb.TestPassword;
                }

                // SetValues copies the incoming scalar properties onto the tracked entity;
                // navigation collections are not touched by it, which is why they are reconciled
                // by hand above.
                context.Entry(testFromDb).CurrentValues.SetValues(test);
                
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Replaces every code of the test: all existing codes are deleted, then one new code is
        /// generated for each student currently in each linked group. First throws when the test id
        /// does not exist.
        /// </summary>
        public static void ResetAccessCodes(int testId)
        {
            using (var context = new ExamJetDb())
            {
                var testFromDb = context.Tests.Include(c => c.StudentGroups).First(c => c.Id == testId);
                context.TestAccessCodes.Where(c => c.Test.Id == testId).ToList().ForEach(c => context.TestAccessCodes.Remove(c));

                var students = new List<Student>();
                // A student who appears in two linked groups is listed twice and gets two codes.
                foreach (var studentGroup in testFromDb.StudentGroups)
                {
                    var studentsInGroup = StudentData.GetStudentsByGroup(Convert.ToInt32(studentGroup.StudentGroup_Id));
                    students.AddRange(studentsInGroup);
                }
                foreach (var student in students)
                {
                    var testAccessCode = new TestAccessCode
                    {
                        Test = testFromDb,
                        Student_Id = student.Id,
                        AccessCode = GenerateAccessCodeString(),
                        GenerateDate = DateTime.Now
                    };
                    testFromDb.AccessCodes.Add(testAccessCode);
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Link rows for banks, codes and groups are removed before the test row, in the same
        /// SaveChanges, so no row is left pointing at the deleted test.
        /// </summary>
        public static void DeleteTest(int testId)
        {
            using (var context = new ExamJetDb())
            {
                var testForDelete = context.Tests.SingleOrDefault(c => c.Id == testId);
                context.TestQuestionBanks.Where(q => q.Test.Id == testId).ToList().ForEach(q => context.TestQuestionBanks.Remove(q));
                context.TestAccessCodes.Where(c => c.Test.Id == testId).ToList().ForEach(c => context.TestAccessCodes.Remove(c));
                context.TestStudentGroups.Where(c => c.Test.Id == testId).ToList().ForEach(c => context.TestStudentGroups.Remove(c));
                context.Tests.Remove(testForDelete);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Null returns every test; true or false filters on TestDisabled.
        /// </summary>
        public static List<Test> GetTests(bool? testDisabled = null)
        {
            using (var context = new ExamJetDb())
            {
                return testDisabled == null ? context.Tests.ToList() : context.Tests.Where(c => c.TestDisabled == testDisabled).ToList();
            }
        }

        /// <summary>
        /// Returns enabled tests that are visible right now, as id plus display text.
        /// </summary>
        public static List<TestDescriptionDTO> GetTestsWithDescription()
        {
            using (var context = new ExamJetDb())
            {
                var resultPre = context.Tests.Where(c => c.TestDisabled != true).ToList();
                // Backwards loop so removing the current entry does not skip the next one.
                // Availability values not listed in the switch keep the test.
                for (var i = resultPre.Count - 1; i >= 0; i--)
                {
                    var testAvailability = resultPre[i].TestAvailability;
                    switch (testAvailability)
                    {
                        case TestAvailability.AvailableNowUntil:
                            if (DateTime.Now > resultPre[i].TestAvailableUntil)
                                resultPre.Remove(resultPre[i]);
                            break;
                        // Both bounds are exclusive: a test whose TestAvailableFrom equals the
                        // current instant is still hidden.
                        case TestAvailability.AvailableFromUntil:
                            if (!(resultPre[i].TestAvailableFrom < DateTime.Now && resultPre[i].TestAvailableUntil > DateTime.Now))
                                resultPre.Remove(resultPre[i]);
                            break;
                        case TestAvailability.AvailableNow:
                            break;
                        case TestAvailability.HideNow:
                            resultPre.Remove(resultPre[i]);
                            break;
                    }
                }
                var result = new List<TestDescriptionDTO>();
                foreach (var test in resultPre)
                {
                    // Blank or whitespace descriptions show the name alone; otherwise the text is,
                    // for example, "Algebra (Midterm)".
                    if (test.Description == null || test.Description.Trim() == (string.Empty))
                        result.Add(new TestDescriptionDTO { Id = test.Id, Test = test.Name });
                    else
                       result.Add(new TestDescriptionDTO { Id = test.Id, Test = string.Format("{0} ({1})", test.Name, test.Description) });
                }

                return result;
            }
        }

        public static Test GetTest(int testId)
        {
            using (var context = new ExamJetDb())
            {
                // Includes banks, groups and grading scale so callers can use them after the
                // context is disposed. Returns null when the id is unknown.
                return context.Tests.Include(c => c.QuestionBanks)
                                    .Include(c => c.StudentGroups)
                                    .Include(c => c.GradingScale)
                                    .FirstOrDefault(c => c.Id == testId);
            }
        }

        /// <summary>
        /// Resolves a student's access code into a ready-to-run test. Each rejection after the
        /// first lookup uses the same "Test not found." message, so the caller cannot tell which
        /// check failed.
        /// </summary>
        public static TestDataDTO GetTestByAccessCode(string accessCode)
        {
            using (var context = new ExamJetDb())
            {
                var result = new TestDataDTO();

                // Codes of disabled tests are filtered out here, so they report "Access Code not
                // found." rather than a test error.
                var ac = context.TestAccessCodes.Include(c => c.Test)
                                                .Where(c => c.Test.TestDisabled == false)
                                                .FirstOrDefault(c => c.AccessCode == accessCode);

                if (ac == null)
                    throw new EntityNotFoundException("Access Code not found.");

                var test = context.Tests.Include(c => c.QuestionBanks)
                                        .Include(c => c.StudentGroups)
                                        .Include(c => c.GradingScale)
                                        .FirstOrDefault(c => c.Id == ac.Test.Id);

                if (test == null)
                    throw new EntityNotFoundException("Test not found.");
    
                result.Test = test;

                switch (test.TestAvailability)
                {
                    case TestAvailability.AvailableNowUntil:
                        if (DateTime.Now > test.TestAvailableUntil)
                            throw new EntityNotFoundException("Test not found.");
                        break;
                    case TestAvailability.AvailableFromUntil:
                        if (!((test.TestAvailableFrom < DateTime.Now) && (test.TestAvailableUntil > DateTime.Now)))
                            throw new EntityNotFoundException("Test not found.");
                        break;
                    case TestAvailability.AvailableNow:
                        break;
                    case TestAvailability.HideNow:
                        throw new EntityNotFoundException("Test not found.");
                }

                // An AttemptLimit of zero or less means unlimited. For example, with a limit of 2
                // and two stored results for this code, the third start throws.
                if (result.Test.AttemptLimit >= 1)
                {
                    var testUsedTimes = context.TestResults.Count(c => c.AccessCode == accessCode);
                    if (testUsedTimes >= result.Test.AttemptLimit)
                        throw new EntityNotFoundException("Test not found.");
                }

                // Questions are built before the student lookup, so a failure in the student step
                // discards the work already done.
                result.Questions = GetQuestionsForTest(result);

                // Only tests with linked groups attach a student; for others, result.Student stays
                // unset.
                if (test.StudentGroups.Count != 0)
                {
                    var testAccessCode =
                        context.TestAccessCodes.Include(c => c.Student).Where(c => c.Test.Id == test.Id)
                               .FirstOrDefault(c => c.AccessCode == accessCode);
                    if (testAccessCode == null)
                        throw new EntityNotFoundException("Test not found.");
                    var student = context.Students.FirstOrDefault(c => c.Id == testAccessCode.Student.Id);
                    if (student == null)
                        throw new EntityNotFoundException("Test not found.");
                    result.Student = student;
                }

                return result;
            }
        }

        /// <summary>
        /// Hashes the supplied text with SHA-512 and compares it to the stored value, so
        /// TestPassword must hold a hash in the same format ComputeSha512Hash returns, never the
        /// plain password.
        /// </summary>
        public static bool PasswordIsCorrect(string password, int testId)
        {
            using (var context = new ExamJetDb())
            {
                var passwordHash = Cryptography.ComputeSha512Hash(password);
                var test = context.Tests.FirstOrDefault(c => c.Id == testId);
                if (test == null)
                    throw new EntityNotFoundException("Test not found.");
                return test.TestPassword == passwordHash;
            }
        }

        /// <summary>
        /// Same availability rules as GetTestByAccessCode, but it starts from a test id and has no
        /// attempt limit or student lookup.
        /// </summary>
        public static TestDataDTO GetTestForTesterById(int testId)
        {
            using (var context = new ExamJetDb())
            {
                var result = new TestDataDTO();
                
                var test = context.Tests.Include(c => c.QuestionBanks)
                                        .Include(c => c.StudentGroups)
                                        .Include(c => c.GradingScale)
                                        .Where(c => c.TestDisabled != true)
                                        .FirstOrDefault(c => c.Id == testId);


                if (test == null)
                    throw new EntityNotFoundException("Test not found.");

                result.Test = test;

                switch (test.TestAvailability)
                {
                    case TestAvailability.AvailableNowUntil:
                        if (DateTime.Now > test.TestAvailableUntil)
                            throw new EntityNotFoundException("Test not found.");
                        break;
                    case TestAvailability.AvailableFromUntil:
                        if (!((test.TestAvailableFrom < DateTime.Now) && (test.TestAvailableUntil > DateTime.Now)))
                            throw new EntityNotFoundException("Test not found.");
                        break;
                    case TestAvailability.AvailableNow:
                        break;
                    case TestAvailability.HideNow:
                        throw new EntityNotFoundException("Test not found.");
                }
                result.Questions = GetQuestionsForTest(result);
                return result;
            }
        }

        /// <summary>
        /// Opens its own context, so it can be called after the caller's context has done its
        /// lookups.
        /// </summary>
        private static List<TestQuestionDataDTO> GetQuestionsForTest(TestDataDTO testData)
        {
            using (var context = new ExamJetDb())
            {
                // A lookup of the bank ids linked to this test, used below as a membership filter.
                var questionBanks = context.TestQuestionBanks.Where(c => c.Test.Id == testData.Test.Id).ToLookup(c => c.QuestionBank_Id);
                // Loads the question banks linked to this test, with their answers and categories,
                // then builds one question entry per question in those banks, keeping the test's
                // NumberOfQuestions of them.
                var questionBanksData = (from qb in context.QuestionBanks.Include(c => c.Questions.Select(a => a.Answers)).Include(c => c.QuestionCategories).ToList() where questionBanks.Contains(qb.Id) select qb).OrderBy(c => Guid.NewGuid())
                             .ToList();
                // Questions keep their order inside each bank, and banks come in random order from
                // the Guid sort above. Without ShuffleAllQuestions, the final Take therefore picks
                // whole leading banks. For example, with banks A (3 questions) and B (2) and
                // NumberOfQuestions 4, the result is either all of A plus B's first, or all of B
                // plus A's first two.
                var questions = new List<TestQuestionDataDTO>();

                foreach (var questionBank in questionBanksData)
                {
                    foreach (var question in questionBank.Questions)
                    {
                        var questionData = new TestQuestionDataDTO { Question = question, Answers = new List<TestAnswerDataDTO>() };
                        // Answers are ordered by OrderNo before any shuffle, so unshuffled tests
                        // show them in authored order.
                        foreach (var answer in question.Answers.OrderBy(c => c.OrderNo))
                        {
                            var answerData = new TestAnswerDataDTO { Answer = answer };
                            if (question.QuestionTypeEnum == QuestionTypes.MatchingChooseFromDropDown)
                            {
                                // Matching questions get the full match-value list on every
                                // answer, queried again for each answer.
                                answerData.MatchAnswers = GetQuestionMatchValues(question.Id);
                            }
                            questionData.Answers.Add(answerData);
                        }
                        questions.Add(questionData);
                    }
                }
                if (testData.Test.ShuffleQuestions == ShuffleQuestions.ShuffleAllQuestions)
                    DataHelpers.Shuffle(questions);
                if (testData.Test.ShuffleAnswers == ShuffleAnswers.ShuffleAnswers)
                {
                     foreach (var question in questions)
                    {
                        DataHelpers.Shuffle(question.Answers);
                    }
                }
                // Taking more than exist returns all of them; zero or a negative count returns
                // none.
                return questions.Take(testData.Test.NumberOfQuestions).ToList();

            }
        }

        /// <summary>
        /// Reads StringHelpers.RandomAccessCode until a value not yet stored is found. After 1000
        /// consecutive collisions it returns null, which callers store as the code as-is.
        /// </summary>
        public static string GenerateAccessCodeString()
        {
            var counter = 0;
            string result;
            // Each existence check opens a separate context, so a code chosen here can still
            // collide with one generated in the same unsaved batch.
            while (AccessCodeExists(result = StringHelpers.RandomAccessCode))
            {
                counter++;
                if (counter == 1000)
                    return null;
            }
            return result;
        }

        public static void DeleteAccessCodes(int testId)
        {
            using (var context = new ExamJetDb())
            {
                context.TestAccessCodes.Where(c => c.Test.Id == testId).ToList().ForEach(c => context.TestAccessCodes.Remove(c));
                context.SaveChanges();
            }
        }

        public static bool AccessCodeExists(string accessCode)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestAccessCodes.Count(c => c.AccessCode == accessCode) > 0;
            }
        }

        /// <summary>
        /// One printable row per stored code of the test, stamped with today's short date at the
        /// time of the call rather than the code's GenerateDate.
        /// </summary>
        public static List<PrintableAccessCodeDTO> GetAccessCodes(int testId, int copiesCount = 1)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestAccessCodes.Include(c => c.Test).Include(c => c.Student).Where(c => c.Test.Id == testId).ToList()
                       .Select(ac => new PrintableAccessCodeDTO
                       {
                           TestName = ac.Test.Name,
                           StudentName = ac.Student.FullName,
                           AccessCode = ac.AccessCode,
                           PrintDateString = DateTime.Now.ToShortDateString()
                       }).ToList();
            }
        }

        /// <summary>
        /// An unknown test id changes nothing; SaveChanges then runs with no pending edits.
        /// </summary>
        public static void SetTestPrintedStatus(int testId, bool isPrinted)
        {
            using (var context = new ExamJetDb())
            {
                var testForSet = context.Tests.FirstOrDefault(c => c.Id == testId);
                if (testForSet != null)
                {
                    testForSet.AccessCodesPrinted = isPrinted;
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the question's answers plus a blank entry with Id 0. Sorting by Id puts that
        /// blank ahead of any answer with a positive Id, so a drop-down can start empty.
        /// </summary>
        private static List<Answer> GetQuestionMatchValues(int questionId)
        {
            using (var context = new ExamJetDb())
            {
                var answers = context.Answers.Where(c => c.Question.Id == questionId).ToList();
                answers.Add(new Answer { Id = 0, MatchText = string.Empty });
                return answers.OrderBy(c => c.Id).ToList();
            }
        }

        /// <summary>
        /// Counts link rows, so a caller can refuse to delete a bank still used by tests.
        /// </summary>
        public static int QuestionBankCountInTests(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestQuestionBanks.Count(c => c.QuestionBank.Id == questionBankId);
            }
        }

        public static int StudentGroupCountInTests(int groupId)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestStudentGroups.Count(c => c.StudentGroup.Id == groupId);
            }
        }

        /// <summary>
        /// Clears the flag on every scale, then sets it on one, so at most one default exists after
        /// the save. An unknown id makes FirstOrDefault return null and the assignment throw before
        /// anything is saved.
        /// </summary>
        public static void SetDefaultGradingScale(int gradingScaleId)
        {
            using (var context = new ExamJetDb())
            {
                var gradingScales = context.GradingScales.ToList();
                gradingScales.ForEach(c => c.IsDefault = false);
                gradingScales.FirstOrDefault(c => c.Id == gradingScaleId).IsDefault = true;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// SaveChanges runs first so the new scale has its generated Id before it is made the
        /// default, which happens through a separate call and context.
        /// </summary>
        public static void InsertGradingScale(GradingScale gradingScale)
        {
            using (var context = new ExamJetDb())
            {
                context.GradingScales.Add(gradingScale);
                context.SaveChanges();
                if (gradingScale.IsDefault) SetDefaultGradingScale(gradingScale.Id);
            }
        }

        /// <summary>
        /// Reconciles levels by Id: levels missing from the incoming list are deleted, incoming
        /// levels with Id 0 are added, and the others are overwritten field by field. Scale fields
        /// are copied afterwards.
        /// </summary>
        public static void EditGradingScale(GradingScale gradingScale)
        {
            using (var context = new ExamJetDb())
            {
                var gsFromDb = context.GradingScales.Include(c => c.GradingScaleValues).SingleOrDefault(c => c.Id == gradingScale.Id);
                if (gsFromDb == null) return;

                // Backwards so removals do not shift unvisited indices.
                for (var i = gsFromDb.GradingScaleValues.Count - 1; i >= 0; i--)
                {
                    if (gradingScale.GradingScaleValues.All(c => c.Id != gsFromDb.GradingScaleValues[i].Id))
                        context.GradingScaleValues.Remove(gsFromDb.GradingScaleValues[i]);
                }
                foreach (var gradingScaleValue in gsFromDb.GradingScaleValues)
                {
                    var gsValue = context.GradingScaleValues.FirstOrDefault(c => c.Id == gradingScaleValue.Id);
                    context.Entry(gsValue).CurrentValues.SetValues(gradingScaleValue);
                }
                foreach (var gs in gradingScale.GradingScaleValues)
                {
                    if (gs.Id == 0)
                    {
                        var newGS = new GradingScaleValue
                        {
                            GradingScale = gsFromDb,
                            Name = gs.Name,
                            Description = gs.Description,
                            MinValue = gs.MinValue,
                            PassingScore = gs.PassingScore,
                            OrderNo = gs.OrderNo
                        };
                        gsFromDb.GradingScaleValues.Add(newGS);
                    }
                    else
                    {
                        // Assumes every non-zero incoming Id belongs to this scale; an Id from
                        // elsewhere makes gsV null.
                        var gsV = gsFromDb.GradingScaleValues.FirstOrDefault(c => c.Id == gs.Id);
                        gsV.Name = gs.Name;
                        gsV.Description = gs.Description;
                        gsV.MinValue = gs.MinValue;
                        gsV.PassingScore = gs.PassingScore;
                        gsV.OrderNo = gs.OrderNo;
                    }
                }
                
                context.Entry(gsFromDb).CurrentValues.SetValues(gradingScale);
                context.SaveChanges();
               
                // Runs after the save so the default flag set on the incoming object is not undone
                // by the SetValues copy.
                if (gradingScale.IsDefault) 
                    SetDefaultGradingScale(gradingScale.Id);
            }
        }

        /// <summary>
        /// Refuses deletion while any test references the scale, then deletes its levels before the
        /// scale row.
        /// </summary>
        public static void DeleteGradingScale(int gradingScaleId)
        {
            using (var context = new ExamJetDb())
            {
                var gSforDelete = context.GradingScales.SingleOrDefault(c => c.Id == gradingScaleId);

                if (context.Tests.Count(c => c.GradingScale.Id == gradingScaleId) > 0)
                    throw new EntityInUseException("Grading Scale is in use");

                context.GradingScaleValues.Where(q => q.GradingScale.Id == gradingScaleId).ToList().ForEach(g => context.GradingScaleValues.Remove(g));

                context.GradingScales.Remove(gSforDelete);
                context.SaveChanges();
            }
        }

        public static List<GradingScale> GetGradingScales()
        {
            using (var context = new ExamJetDb())
            {
                return context.GradingScales.ToList();
            }
        }

        public static GradingScale GetDefaultGradingScale()
        {
            using (var context = new ExamJetDb())
            {
                return context.GradingScales.FirstOrDefault(c => c.IsDefault);
            }
        }

        public static GradingScale GetGradingScaleById(int gradingScaleId)
        {
            using (var context = new ExamJetDb())
            {
                return context.GradingScales.Include(c => c.GradingScaleValues).FirstOrDefault(c => c.Id == gradingScaleId);
            }
        }

        /// <summary>
        /// Name comparison ignores case through ToUpper. When renaming, currentName excludes the
        /// scale's own row; for example, renaming "Basic" to "BASIC" passes because rows named
        /// "basic" are skipped.
        /// </summary>
        public static bool GradingScaleExists(string name, string currentName = null)
        {
            using (var context = new ExamJetDb())
            {
                var count = currentName == null ? 
                    context.GradingScales.Include(c => c.GradingScaleValues).Count(c => c.Name.ToUpper() == name.ToUpper()) : 
                    context.GradingScales.Include(c => c.GradingScaleValues).Where(c => c.Name.ToUpper() != currentName.ToUpper()).Count(c => c.Name.ToUpper() == name.ToUpper());

                return count > 0;
            }
        }
        /// <summary>
        /// True only when every name is non-null, not blank after Trim, and distinct by exact,
        /// case-sensitive comparison. Each term counts items, and any non-zero count makes the sum
        /// non-zero. An empty list returns true.
        /// </summary>
        public static bool GradingLevelNamesAreUnique(BindingList<GradingScaleValue> gradingScaleValues)
        {
            return gradingScaleValues.Count(c => gradingScaleValues.Count(x => x.Name == c.Name) > 1) +
                gradingScaleValues.Count(c => gradingScaleValues.Where(x => x.Name != null).Count(x => x.Name.Trim() == string.Empty) > 0) +
                gradingScaleValues.Count(c => gradingScaleValues.Count(x => x.Name == null) > 0) == 0;
        }

        /// <summary>
        /// Requires MinValue to fall strictly in list order. For example, 90, 75, 50, 0 passes,
        /// while 90, 90 fails because equal minimums are rejected. Lists of zero or one level pass.
        /// </summary>
        public static bool GradingLevelsDecreasing(BindingList<GradingScaleValue> gradingScaleValues)
        {
            for (var i = 0; i < gradingScaleValues.Count; i++)
            {
                var prevIndex = i - 1;
                if (prevIndex >= 0 && gradingScaleValues[prevIndex].MinValue <= gradingScaleValues[i].MinValue)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Scans from the lowest level up. Once a passing level is seen, every level above it must
        /// also pass. For example, pass, pass, fail returns true, while fail, pass returns false.
        /// </summary>
        public static bool PassingScoreCheckedCorrectly(BindingList<GradingScaleValue> gradingScaleValues)
        {
            var passingGradeChecked = false;
            for (var i = gradingScaleValues.Count - 1; i >= 0; i--)
            {
                if (passingGradeChecked && gradingScaleValues[i].PassingScore == false)
                    return false;
                if (gradingScaleValues[i].PassingScore)
                    passingGradeChecked = true;
            }
            return true;
        }

        /// <summary>
        /// At least one level must be marked passing.
        /// </summary>
        public static bool PassingScoreChecked(BindingList<GradingScaleValue> gradingScaleValues)
        {
            var passingItems = gradingScaleValues.Where(c => c.PassingScore).ToList();
            return passingItems.Count > 0;
        }

        public static bool GradingScaleUsedInPublishTest(int gradingScaleId)
        {
            using (var context = new ExamJetDb())
            {
                return context.Tests.Count(c => c.GradingScale.Id == gradingScaleId) > 0;
            }
        }

        /// <summary>
        /// Moves every test using the old scale to the new one. A null new scale leaves those tests
        /// with no scale.
        /// </summary>
        public static void ChangeGradingScales(GradingScale oldGradingScale, GradingScale newGradingScale)
        {
            using (var context = new ExamJetDb())
            {
                context.Tests.Where(c => c.GradingScale.Id == oldGradingScale.Id).ToList().ForEach(
                    q => q.GradingScale_Id = newGradingScale == null ? (int?) null : newGradingScale.Id);

                context.SaveChanges();
            }
        }

        /// <summary>
        /// The lowest level must start at 0 so every non-negative score maps to a level. An empty
        /// list throws, because the index becomes -1.
        /// </summary>
        public static bool LastLevelIncluded(BindingList<GradingScaleValue> gradingScaleValues)
        {
            return gradingScaleValues[gradingScaleValues.Count - 1].MinValue == 0;
        }

        /// <summary>
        /// Picks the level with the highest MinValue not above the score. With levels 90, 75, 50
        /// and 0, a score of 80 gives the 75 level. A score below every minimum returns an empty
        /// string.
        /// </summary>
        public static string GetGradingLevelByScore(double score, int gradingScaleId)
        {
            using (var context = new ExamJetDb())
            {
                var gsValue = (from c in context.GradingScales.Include(c => c.GradingScaleValues).FirstOrDefault(c => c.Id == gradingScaleId).GradingScaleValues 
                               where c.MinValue <= score orderby c.MinValue descending select c).FirstOrDefault();
                return gsValue == null ? string.Empty : gsValue.Name;
            }
        }

        /// <summary>
        /// Same level choice as GetGradingLevelByScore. A score that matches no level counts as not
        /// passed.
        /// </summary>
        public static bool PassedByScore(double score, int gradingScaleId)
        {
            using (var context = new ExamJetDb())
            {
                var gsValue = (from c in context.GradingScales.Include(c => c.GradingScaleValues).FirstOrDefault(c => c.Id == gradingScaleId).GradingScaleValues
                               where c.MinValue <= score
                               orderby c.MinValue descending
                               select c).FirstOrDefault();
                return gsValue != null && gsValue.PassingScore;
            }
        }

        /// <summary>
        /// The lowest MinValue among passing levels, i.e. the smallest score that passes.
        /// </summary>
        public static double GetPassingScore(int gradingScaleId)
        {
            using (var context = new ExamJetDb())
            {
                return context.GradingScaleValues.Where(c => c.GradingScale_Id == gradingScaleId).Where(c => c.PassingScore).Min(c => c.MinValue);
            }
        }

        /// <summary>
        /// Pair returned by the enum-listing methods: Id holds the member name and Value its
        /// display text.
        /// </summary>
        public class NameValue
        {
            public string Id { get; set; }

            public string Value { get; set; }
        }
    }
}
