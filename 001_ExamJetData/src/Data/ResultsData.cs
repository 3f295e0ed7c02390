/*
 * Builds read-only report data about test takes: a per-test catalog, the same catalog with each
 * take nested under its test, the takes of one test, a summary of one test, one take in full, and
 * the essay questions of a take. Every method is static, opens its own ExamJetDb context in a
 * using block and disposes it before returning, so calls share no state and need no particular
 * order. The list methods project rows into DTOs in the database, load them with ToList, and then
 * apply the optional date range and case-insensitive name filters in memory. NaN scores become 0
 * and are rounded to two decimals, and test numbers are appended to display names in parentheses.
 */
namespace ExamJet.Data.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using ExamJet.Core.Exceptions;
    using ExamJet.Domain.ExamJet.Quiz;
    using ExamJet.Domain.ExamJet.Student;
    using ExamJet.Domain.ExamJet.Test;
    using ExamJet.Domain.ExamJet.TestResult;
    using ExamJet.Domain.Shared.Enumerations;
    using ExamJet.DTO;

    /// <summary>
    /// Includes method for all test`s results
    /// </summary>
    public class ResultsData
    {
        /// <summary>
        /// Represents catalog of all tests with numbers of takes
        /// </summary>
        /// <param name="dateFrom">Take date from</param>
        /// <param name="dateTo">Take date to</param>
        /// <param name="testName">Test name for search (if search not by name then null)</param>
        /// <param name="studentName">Student name for search (if search not by name then null)</param>
        /// <returns>list of all tests and number of takes</returns>
        public static List<TestResultDTO> GetTestsWithResults(DateTime? dateFrom = null, DateTime? dateTo = null, string testName = null, string studentName = null)
        {
            // All queries in this method run on this one context, which is disposed when the
            // method returns, so the returned DTOs are plain objects with no live link to the
            // database.
            using (var context = new ExamJetDb())
            {
                // dFrom and dTo stay null when no bound is given, and the filter lambdas below
                // test the original dateFrom and dateTo arguments to decide whether to use them.
                DateTime? dFrom = null;
                DateTime? dTo = null;
                // In the query that fills this list, StudentName follows one rule: for tests using
                // GenerateAccessCodes it is the linked student's first and last name joined by a
                // space, and otherwise it is StudentFullName, with an empty string replaced by
                // "[Anonymous]". LastTakenDate and TakeCount are subqueries over every result of
                // the same test, so the date and name filters applied later do not change them.
                // ToList loads every projected row before any filtering. Name filters compare
                // upper-cased text with Contains, and testName is matched against the plain test
                // name.
                List<TestResultDTO> testResults;

                ////Formating dates to skip time from that
                if (dateFrom.HasValue)
                {
                    // Dropping the time of day makes the lower bound midnight, so a "from" value
                    // of some day at 14:30 still admits a take at 09:00 on that day.
                    dFrom = new DateTime(dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day);
                }

                if (dateTo.HasValue)
                {
                    // The upper bound is the last tick of that same day, so every take on the
                    // "to" day is included even if the caller passed a time of day.
                    dTo = new DateTime(dateTo.Value.Year, dateTo.Value.Month, dateTo.Value.Day).AddDays(1).AddTicks(-1);
                }

                ////Selecting only needed fields
                testResults =
                    context.TestResults
                    .Include(c => c.Test)
                    .Include(c => c.Student)
                    .Select(d => new TestResultDTO
                    {
                        TestId = d.Test.Id,
                        TestName = d.Test.Name,
                        TestNumber = d.Test.TestNumber,
                        DateTaken = d.DateTaken,
                        AccessCode = d.AccessCode,
                        StudentName = d.Test.TestAuthorizationType == TestAuthorizationType.GenerateAccessCodes ? d.Student.PersonalInfo.FirstName + " " + d.Student.PersonalInfo.LastName : d.StudentFullName == string.Empty ? "[Anonymous]" : d.StudentFullName,
                        LastTakenDate = context.TestResults.Where(c => c.Test.Id == d.Test.Id).Max(c => c.DateTaken),
                        TakeCount = context.TestResults.Where(tc => tc.Test.Id == d.Test.Id).Count()
                    })
                    .ToList()
                    .Where(c => testName == null || c.TestName.ToUpper().Contains(testName.ToUpper()))
                    .Where(c => studentName == null || c.StudentName.ToUpper().Contains(studentName.ToUpper()))
                    .Where(c =>
                    {
                        // Both date bounds are inclusive and are checked against each take's own
                        // DateTaken, so a test stays in the catalog only if at least one of its
                        // takes falls inside the range.
                        if (dateFrom.HasValue)
                        {
                            return c.DateTaken >= dFrom;
                        }

                        return true;
                    })
                    .Where(c =>
                    {
                        // After this filter the rows are grouped by TestName and only the first
                        // remaining row of each group is kept. Tests with the same name therefore
                        // collapse into one entry, and that entry's DateTaken, AccessCode and
                        // StudentName come from a single take. The result is ordered by TestId.
                        if (dateTo.HasValue)
                        {
                            return c.DateTaken <= dTo;
                        }

                        return true;
                    })
                    .GroupBy(c => c.TestName)
                    .Select(c => c.FirstOrDefault())
                    .OrderBy(c => c.TestId)
                    .ToList();

                ////Including test number within test name, in Test Reports page
                foreach (var testResult in testResults)
                {
                    // A test named "Algebra" with number "A1" is shown as "Algebra (A1)", while a
                    // null or empty number leaves the name unchanged. This runs after filtering,
                    // so the testName search never matches against the number.
                    if (!string.IsNullOrEmpty(testResult.TestNumber))
                    {
                        testResult.TestName = string.Format("{0} ({1})", testResult.TestName, testResult.TestNumber);
                    }
                }

                // An empty list comes back when no take passes the filters.
                return testResults;
            }
        }

        /// <summary>
        /// Represents catalog of all tests and students with numbers of takes by test and student
        /// </summary>
        /// <param name="dateFrom">Take date from</param>
        /// <param name="dateTo">Take date to</param>
        /// <param name="testName">Test name for search (if search not by name then null)</param>
        /// <param name="studentName">Student name for search (if search not by name then null)</param>
        /// <returns>list of all tests and students and number of takes</returns>
        public static List<TestResultDTO> GetTestsAndStudentsWithResults(DateTime? dateFrom = null, DateTime? dateTo = null, string testName = null, string studentName = null)
        {
            // The outer list is built the same way as in GetTestsWithResults, and each of its rows
            // then gets the matching takes nested under it.
            using (var context = new ExamJetDb())
            {
                DateTime? dFrom = null;
                DateTime? dTo = null;
                // Holds one row per distinct test name, and each row's TestResultDetails is filled
                // in the loop below.
                List<TestResultDTO> testResults;

                ////Formating dates to skip time from that
                if (dateFrom.HasValue)
                {
                    dFrom = new DateTime(dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day);
                }

                if (dateTo.HasValue)
                {
                    // A "to" value of some day at 14:30 becomes 23:59:59.9999999 of that same day,
                    // so the inclusive check below admits every take on that day.
                    dTo = new DateTime(dateTo.Value.Year, dateTo.Value.Month, dateTo.Value.Day).AddDays(1).AddTicks(-1);
                }

                ////Selecting only needed fields
                testResults =
                    context.TestResults
                    .Include(c => c.Test)
                    .Include(c => c.Student)
                    .Select(d => new TestResultDTO
                    {
                        TestId = d.Test.Id,
                        TestName = d.Test.Name,
                        TestNumber = d.Test.TestNumber,
                        DateTaken = d.DateTaken,
                        AccessCode = d.AccessCode,
                        StudentName = d.Test.TestAuthorizationType == TestAuthorizationType.GenerateAccessCodes ? d.Student.PersonalInfo.FirstName + " " + d.Student.PersonalInfo.LastName : d.StudentFullName == string.Empty ? "[Anonymous]" : d.StudentFullName,
                        LastTakenDate = context.TestResults.Where(c => c.Test.Id == d.Test.Id).Max(c => c.DateTaken),
                        TakeCount = context.TestResults.Where(tc => tc.Test.Id == d.Test.Id).Count()
                    })
                    .ToList()
                    .Where(c => testName == null || c.TestName.ToUpper().Contains(testName.ToUpper()))
                    .Where(c => studentName == null || c.StudentName.ToUpper().Contains(studentName.ToUpper()))
                    .Where(c =>
                    {
                        if (dateFrom.HasValue)
                        {
                            return c.DateTaken >= dFrom;
                        }

                        return true;
                    })
                    .Where(c =>
                    {
                        if (dateTo.HasValue)
                        {
                            return c.DateTaken <= dTo;
                        }

                        return true;
                    })
                    .GroupBy(c => c.TestName)
                    .Select(c => c.FirstOrDefault())
                    .OrderBy(c => c.TestId)
                    .ToList();

                // For each test row the whole TestResults table is queried and loaded again, then
                // filtered in memory, so the database is read once for the outer list and once
                // more per row.
                foreach (var testResult in testResults)
                {
                    // Starts the row with an empty list, which is replaced once the filtered
                    // details are ready.
                    testResult.TestResultDetails = new List<TestResultDetailsDTO>();

                    ////Selecting only needed fields for all students (by current test)
                    var testResultDetailsByTest =
                        context.TestResults
                        .Include(c => c.Test)
                        .Include(c => c.Student)
                        .Select(d => new TestResultDetailsDTO
                        {
                            TestResultId = d.Id,
                            TestId = d.Test.Id,
                            StudentId = d.Student != null ? d.Student.Id : (int?)null,
                            StudentName = d.Test.TestAuthorizationType == TestAuthorizationType.GenerateAccessCodes ? d.Student.PersonalInfo.FirstName + " " + d.Student.PersonalInfo.LastName : d.StudentFullName == string.Empty ? "[Anonymous]" : d.StudentFullName,
                            DateTaken = d.DateTaken,
                            Points = d.PointsEarned,
                            Score = d.ScoreEarned,
                            Passed = d.Passed
                        })
                        .ToList()
                        .Where(c =>
                        {
                            // The same inclusive date bounds are applied, then the takes are
                            // limited to this row's TestId and the optional student name. testName
                            // is not applied again because the row itself already passed it. Takes
                            // are ordered by TestResultId.
                            if (dateFrom.HasValue)
                            {
                                return c.DateTaken >= dFrom;
                            }

                            return true;
                        })
                        .Where(c =>
                        {
                            if (dateTo.HasValue)
                            {
                                return c.DateTaken <= dTo;
                            }

                            return true;
                        })
                        .Where(c => c.TestId == testResult.TestId)
                        .Where(c => studentName == null || c.StudentName.ToUpper().Contains(studentName.ToUpper()))
                        .OrderBy(c => c.TestResultId)
                        .ToList();

                    // A NaN score becomes 0, and other scores are rounded to two decimals, so
                    // 87.456 becomes 87.46.
                    foreach (var td in testResultDetailsByTest)
                    {
                        td.Score = Math.Round(double.IsNaN(td.Score) ? 0 : td.Score, 2);
                    }

                    // A test with no takes left after the filters gets an empty list here, not
                    // null.
                    testResult.TestResultDetails = testResultDetailsByTest;
                }

                ////Including test number within test name, in Test Reports page
                foreach (var testResult in testResults)
                {
                    // The suffix is added only after the details are attached, and those details
                    // are matched by TestId, so the rename does not affect them.
                    if (!string.IsNullOrEmpty(testResult.TestNumber))
                    {
                        testResult.TestName = string.Format("{0} ({1})", testResult.TestName, testResult.TestNumber);
                    }
                }

                // Each returned row carries its own nested, filtered take list.
                return testResults;
            }
        }

        /// <summary>
        /// Represents catalog of all students results for specific test
        /// </summary>
        /// <param name="testId">Current test id</param>
        /// <param name="dateFrom">Take date from</param>
        /// <param name="dateTo">Take date to</param>
        /// <param name="studentName">Student name for search (if search not by name then null)</param>
        /// <returns>list of all tests and number of takes</returns>
        public static List<TestResultDetailsDTO> GetResultDetailsByTest(int testId, DateTime? dateFrom = null, DateTime? dateTo = null, string studentName = null)
        {
            // Loads every result row, then keeps only the takes of testId that fall in the date
            // range and match the student name.
            using (var context = new ExamJetDb())
            {
                // These bounds are built the same way as in the other catalog methods: midnight of
                // the "from" day and the last tick of the "to" day.
                DateTime? dFrom = null;
                DateTime? dTo = null;

                ////Formating dates to skip time from that
                if (dateFrom.HasValue)
                {
                    // Drops the time of day so the lower bound starts at midnight.
                    dFrom = new DateTime(dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day);
                }

                if (dateTo.HasValue)
                {
                    // Extends the upper bound to the end of the "to" day.
                    dTo = new DateTime(dateTo.Value.Year, dateTo.Value.Month, dateTo.Value.Day).AddDays(1).AddTicks(-1);
                }

                ////Selecting only needed fields for all students (by current test)
                var res =
                    context.TestResults
                    .Include(c => c.Test)
                    .Include(c => c.Student)
                    .Select(d => new TestResultDetailsDTO
                    {
                        TestResultId = d.Id,
                        TestId = d.Test.Id,
                        StudentId = d.Student == null ? (int?)null : d.Student.Id,
                        StudentName = d.Test.TestAuthorizationType == TestAuthorizationType.GenerateAccessCodes ? d.Student.PersonalInfo.FirstName + " " + d.Student.PersonalInfo.LastName : d.StudentFullName == string.Empty ? "[Anonymous]" : d.StudentFullName,
                        DateTaken = d.DateTaken,
                        Points = d.PointsEarned,
                        Score = d.ScoreEarned,
                        Passed = d.Passed
                    })
                    .ToList()
                    .Where(c =>
                    {
                        // Testing dateFrom for null here is the same as testing HasValue, and the
                        // comparison itself uses the normalized dFrom.
                        if (dateFrom != null)
                        {
                            return c.DateTaken >= dFrom;
                        }

                        return true;
                    })
                    .Where(c =>
                    {
                        // Inclusive upper bound. When dateTo is null, every take passes.
                        if (dateTo != null)
                        {
                            return c.DateTaken <= dTo;
                        }

                        return true;
                    })
                    .Where(c => c.TestId == testId)
                    .Where(c => studentName == null || c.StudentName.ToUpper().Contains(studentName.ToUpper()))
                    .OrderBy(c => c.TestResultId)
                    .ToList();

                // A NaN score becomes 0 and every score is rounded to two decimals before
                // returning. An unknown testId gives an empty list.
                foreach (var r in res)
                {
                    r.Score = Math.Round(double.IsNaN(r.Score) ? 0 : r.Score, 2);
                }

                // Rows are ordered by TestResultId, which is the order the rows were stored in.
                return res;
            }
        }

        /// <summary>
        /// Represents details for selected tests by id
        /// </summary>
        /// <param name="testResultId">The result id of test.</param>
        /// <param name="withStudents">Bool value for select test details with test result details or without test result details.</param>
        /// <returns>The list of selected tests with or without details</returns>
        public static TestDetailsDTO GetTestDetails(int testResultId, bool withStudents = false)
        {
            // Takes a result id, not a test id, and builds the summary for the test that result
            // belongs to.
            using (var context = new ExamJetDb())
            {
                // Holds the Test_Id of the given result. A null value means no test was found for
                // it.
                int? testId;
                var studentDetails = new List<StudentDetailsDTO>();

                // Only the test id is read here, so the later queries can work from it.
                testId = context.TestResults
                    .Include(c => c.Test)
                    .Where(c => c.Id == testResultId)
                    .Select(c => c.Test_Id)
                    .FirstOrDefault();

                // EntityNotFoundException is raised before any further query runs.
                if (!testId.HasValue)
                {
                    throw new EntityNotFoundException("Test not found.");
                }

                // Student rows are loaded only when asked for. Otherwise studentDetails stays an
                // empty list and is not attached to the result.
                if (withStudents)
                {
                    ////Selecting only needed fields for all students (for current test)
                    studentDetails = context.TestResults
                        .Where(c => c.Test_Id == testId)
                        .Select(d =>
                            new StudentDetailsDTO
                            {
                                StudentName = d.Test.TestAuthorizationType == TestAuthorizationType.GenerateAccessCodes ? d.Student.PersonalInfo.FirstName + " " + d.Student.PersonalInfo.LastName : d.StudentFullName == string.Empty ? "[Anonymous]" : d.StudentFullName,
                                DateTaken = d.DateTaken,
                                TimeSpentTicks = d.TimeSpentTicks,
                                PointsEarned = d.PointsEarned,
                                ScoreEarned = d.ScoreEarned,
                                CorrectQuestions = d.CorrectQuestions,
                                Passed = d.Passed
                            })
                        .AsEnumerable()
                        .Select(x => new StudentDetailsDTO
                        {
                            StudentName = x.StudentName,
                            DateTaken = x.DateTaken,
                            TimeSpent = TimeSpan.FromTicks(x.TimeSpentTicks),
                            PointsEarned = x.PointsEarned,
                            ScoreEarned = x.ScoreEarned,
                            CorrectQuestions = x.CorrectQuestions,
                            Passed = x.Passed
                        })
                        .ToList();

                    // Points and score are cleaned the same way: NaN becomes 0 and values are
                    // rounded to two decimals. TimeSpan.FromTicks above runs in memory after
                    // AsEnumerable, because the database query carries only the raw tick count.
                    foreach (var sd in studentDetails)
                    {
                        // For example, 12.345678 points become 12.35.
                        sd.PointsEarned = Math.Round(double.IsNaN(sd.PointsEarned) ? 0 : sd.PointsEarned, 2);
                        sd.ScoreEarned = Math.Round(double.IsNaN(sd.ScoreEarned) ? 0 : sd.ScoreEarned, 2);
                    }
                }

                ////Second query
                var test = context
                    .Tests
                    .Select(d => new TestDetailsDTO
                    {
                        TestId = d.Id,
                        TestName = d.Name,
                        TestNumber = d.TestNumber,
                        TestType = d.TestType,
                        CreateDate = d.CreateDate,
                        GradingScaleName = d.GradingScale.Name,
                        NumberOfTakes = context.TestResults.Where(tc => tc.Test_Id == testId).Count()
                    })
                    .First(c => c.TestId == testId);

                // Without students, StudentDetails keeps whatever value TestDetailsDTO gives it by
                // default.
                if (withStudents)
                {
                    test.StudentDetails = studentDetails;
                }

                ////Including type of the test, in result page
                test.TestNameWithType = string.Format("{0}: {1}", test.TestType, test.TestName);

                ////Including test number within test name, in Test Reports page
                if (!string.IsNullOrEmpty(test.TestNumber))
                {
                    // The test type comes first and the number last, so type "Quiz", name
                    // "Algebra" and number "A1" give "Quiz: Algebra (A1)". NumberOfTakes above
                    // counts every result of the test, and First throws if no test has this id.
                    test.TestNameWithType = string.Format("{0} ({1})", test.TestNameWithType, test.TestNumber);
                }

                // TestName itself keeps the plain name. Only TestNameWithType carries the type and
                // number.
                return test;
            }
        }

        /// <summary>
        /// Represents single result of one pupil by result id
        /// </summary>
        /// <param name="resultId">Current result id</param>
        /// <returns>single result</returns>
        public static TestResultStudentDetailsDTO GetStudentResult(int resultId)
        {
            // Returns one take with its question list, display name, pass text and rounded score.
            using (var context = new ExamJetDb())
            {
                // The projection is built for every result and run through AsEnumerable, so the
                // TestResultId filter and First are applied in memory, and First throws when no
                // result has resultId. ContainsEssay is true when any question of the take has the
                // Essay type. The second projection turns ticks into a TimeSpan and makes
                // QuestionsTemp a concrete list.
                TestResultStudentDetailsDTO res =
                    context.TestResults
                    .Include(c => c.Test)
                    .Include(c => c.Student)
                    .Include(c => c.Test.GradingScale)
                    .Include(c => c.Questions.Select(q => q.Question))
                    .Select(d => new TestResultStudentDetailsDTO
                    {
                        TestResultId = d.Id,
                        DateTaken = d.DateTaken,
                        AccessCode = d.AccessCode,
                        TestName = d.Test.Name,
                        TestNumber = d.Test.TestNumber,
                        TestType = d.Test.TestType,
                        StudentName = d.Test.TestAuthorizationType == TestAuthorizationType.GenerateAccessCodes ? d.Student.PersonalInfo.FirstName + " " + d.Student.PersonalInfo.LastName : d.StudentFullName == string.Empty ? "[Anonymous]" : d.StudentFullName,
                        TimeSpentTicks = d.TimeSpentTicks,
                        NumberOfQuestions = d.NumberOfQuestions,
                        AnsweredQuestions = d.AnsweredQuestions,
                        CorrectQuestions = d.CorrectQuestions,
                        Points = d.PointsEarned,
                        Score = d.ScoreEarned,
                        PassingScore = d.PassingScore,
                        Passed = d.Passed,
                        GradingScaleName = d.Test.GradingScale.Name,
                        ContainsEssay = d.Questions.Count(es => es.Question.QuestionType == (int)QuestionTypes.Essay) > 0,
                        QuestionsTemp =
                            d.Questions.Select(q => new TestResultStudentQuestionsDTO
                            {
                                TestResultQuestionId = q.Id,
                                QuestionText = q.Question.TextSimple,
                                Viewed = q.Viewed,
                                Answered = q.Answered,
                                Points = q.Points,
                                CorrectAnswer = q.CorrectAnswer,
                                Flagged = q.Flagged
                            })
                    })
                    .AsEnumerable()
                    .Select(x => new TestResultStudentDetailsDTO
                    {
                        TestResultId = x.TestResultId,
                        DateTaken = x.DateTaken,
                        AccessCode = x.AccessCode,
                        TestName = x.TestName,
                        TestNumber = x.TestNumber,
                        TestType = x.TestType,
                        StudentName = x.StudentName,
                        TimeSpent = TimeSpan.FromTicks(x.TimeSpentTicks),
                        NumberOfQuestions = x.NumberOfQuestions,
                        AnsweredQuestions = x.AnsweredQuestions,
                        CorrectQuestions = x.CorrectQuestions,
                        Points = x.Points,
                        Score = x.Score,
                        PassingScore = x.PassingScore,
                        Passed = x.Passed,
                        GradingScaleName = x.GradingScaleName,
                        ContainsEssay = x.ContainsEssay,
                        QuestionsTemp = x.QuestionsTemp.ToList()
                    })
                    .Where(c => c.TestResultId == resultId)
                    .First();

                // Copies the nested question rows into Questions as a new list.
                res.Questions = res.QuestionsTemp.ToList();

                // For example, type "Quiz" and name "Algebra" give "Quiz: Algebra".
                res.TestNameWithType = string.Format("{0}: {1}", res.TestType, res.TestName);
                // A null Passed gives an empty string, and otherwise the text is "Passed" or
                // "Failed".
                res.PassResult = !res.Passed.HasValue ? string.Empty : (res.Passed.Value ? "Passed" : "Failed");

                // Only Score is cleaned here. Points keeps its loaded value without rounding.
                res.Score = Math.Round(double.IsNaN(res.Score) ? 0 : res.Score, 2);

                // The test number goes after the type and name, in parentheses.
                if (!string.IsNullOrEmpty(res.TestNumber))
                {
                    res.TestNameWithType = string.Format("{0} ({1})", res.TestNameWithType, res.TestNumber);
                }

                // The returned DTO is detached from the disposed context, and its question list is
                // already loaded.
                return res;
            }
        }

        /// <summary>
        /// Represents list of all tests for grant passing.
        /// </summary>
        /// <returns>The list for grant passing</returns>
        public static List<TestResult> GetResultsByTest()
        {
            // Returns every TestResult entity, not a DTO, with no filtering.
            using (var context = new ExamJetDb())
            {
                // Test and Student are loaded up front because the context is disposed when the
                // method returns, so these navigation properties have to be filled before that.
                return context.TestResults
                    .Include(c => c.Test)
                    .Include(c => c.Student)
                    .ToList();
            }
        }

        /// <summary>
        /// Returns the essay questions of one take, with each question's answers and any essay
        /// scores given so far.
        /// </summary>
        public static List<TestResultEssayDTO> GetEssayQuestions(int resultId)
        {
            // The Answers and Scores collections in each DTO are entity collections taken from
            // this context, which is disposed on return.
            using (var context = new ExamJetDb())
            {
                // Only essay questions that belong to this result are returned. Scored is true
                // once at least one essay score exists for the question, and a result with no such
                // questions gives an empty list.
                return context.TestResultQuestions
                    .Include(c => c.Question.Answers)
                    .Include(c => c.EssayScores)
                    .Where(c => c.Question.QuestionType == (int)QuestionTypes.Essay && c.TestResult_Id == resultId)
                    .Select(q => new TestResultEssayDTO
                    {
                        QuestionText = q.Question.Text,
                        QuestionTextSimple = q.Question.TextSimple,
                        Answers = q.Question.Answers,
                        Scores = q.EssayScores,
                        Scored = q.EssayScores.Count > 0
                    })
                    .ToList();
            }
        }
    }
}
