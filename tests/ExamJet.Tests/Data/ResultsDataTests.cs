/*
 * Checks the read-only result queries of ResultsData against three takes that the constructor
 * inserts. xUnit builds a new instance for each test, so every test starts from a freshly created,
 * seeded database. The assertions fix how rows are grouped per test and how test names carry their
 * number. They also fix how blank names, NaN scores and missing verdicts are shown, and how date
 * filters widen to whole days. The last test writes an essay score straight through ExamJetDb and
 * then reads it back through GetEssayQuestions.
 */
using System;
using System.Linq;
using ExamJet.Data;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.ExamJet.TestResult;
using ExamJet.Domain.Shared.Enumerations;
using Xunit;

namespace ExamJet.Tests.Data
{
    /// <summary>
    /// Seeded database plus a second test "Algebra" (Assessment, number A1, access codes).
    /// Sample Test: an anonymous take on day 1 (blank name, NaN score, no verdict) and Jane Roe's take
    /// in the last second of day 2; Algebra: Anna Smith's take on day 2 with an essay and a
    /// multiple choice question.
    /// </summary>
    public class ResultsDataTests
    {
        private static readonly DateTime Day1 = new DateTime(2024, 3, 1, 10, 0, 0);
        private static readonly DateTime Day2 = new DateTime(2024, 3, 2);
        private Test sample, algebra;
        private TestResult anonymous, jane, anna;

        public ResultsDataTests()
        {
            // The Single and [0] lookups below rely on the seed holding exactly one test, one
            // student group and one question bank before Algebra is added.
            TestDatabase.Create(seed: true);
            sample = TestData.GetTests().Single();
            algebra = new Test
            {
                Name = "Algebra", TestNumber = "A1", CreateDate = DateTime.Now, TestType = TestType.Assessment,
                TestAuthorizationType = TestAuthorizationType.GenerateAccessCodes,
                GradingScale_Id = TestData.GetDefaultGradingScale().Id
            };
            TestData.InsertTest(algebra);
            var student = StudentData.GetStudentsByGroup(StudentData.GetStudentGroups().Single().Id)[0];
            var question = QuizData.GetQuestionsByQuestionBank(QuizData.GetQuestionBanks().Single().Id)[0];

            anonymous = Take(sample.Id, null, "", Day1, double.NaN, null);
            // Day2.AddDays(1).AddMilliseconds(-500) lands half a second before the midnight that
            // ends day 2, so a filter ending on Day2 includes this take only if it runs to the end
            // of that day.
            jane = Take(sample.Id, null, "Jane Roe", Day2.AddDays(1).AddMilliseconds(-500), 87.456, true);
            // Anna's take is at 09:00 on day 2. Its first question carries a new inline essay
            // Question instead of a bank id, and the second points at the seeded bank's first
            // question.
            anna = Take(algebra.Id, student.Id, "", Day2.AddHours(9), 40, false,
                new TestResultQuestion { Question = new Question { TextSimple = "Explain.", QuestionType = (int)QuestionTypes.Essay, CreateDate = DateTime.Now } },
                new TestResultQuestion { Question_Id = question.Id, Answered = true, CorrectAnswer = true, Points = 1 });
        }

        /// <summary>
        /// Inserts one take with PointsEarned fixed at 1 and returns the same object. Its Id and
        /// its questions' Ids are read later, for example anna.Questions[0].Id when an essay score
        /// is added.
        /// </summary>
        private static TestResult Take(int testId, int? studentId, string name, DateTime date, double score, bool? passed, params TestResultQuestion[] questions)
        {
            var result = new TestResult
            {
                Test_Id = testId, Student_Id = studentId, StudentFullName = name, DateTaken = date,
                ScoreEarned = score, PointsEarned = 1, Passed = passed, Questions = questions.ToList()
            };
            TestResultData.InsertTestResults(result);
            return result;
        }

        [Fact]
        public void GetTestsWithResults_GivesOneRowPerTest_WithAllTakesCounted()
        {
            var rows = ResultsData.GetTestsWithResults();

            // A test number is appended in parentheses, as A1 for Algebra; Sample Test has no
            // number and shows its bare name.
            Assert.Equal(new[] { "Sample Test", "Algebra (A1)" }, rows.Select(r => r.TestName));
            Assert.Equal(new[] { 2, 1 }, rows.Select(r => r.TakeCount));
            // The row's last taken date is the later of its two takes, which is Jane's.
            Assert.Equal(jane.DateTaken, rows[0].LastTakenDate);
            // The name comes from the linked student record, Anna Smith, even though the take
            // stored an empty StudentFullName.
            Assert.Equal("Anna Smith", rows[1].StudentName);
        }

        [Fact]
        public void GetTestsWithResults_FiltersByNamesAndByWholeDays()
        {
            // Name filters match case-insensitively on part of the name, so "alg" finds Algebra.
            Assert.Equal("Algebra (A1)", ResultsData.GetTestsWithResults(testName: "alg").Single().TestName);
            // Filtering by student selects the test, but TakeCount still counts both takes of
            // Sample Test, not only Jane's.
            var byStudent = ResultsData.GetTestsWithResults(studentName: "JANE").Single();
            Assert.Equal("Sample Test", byStudent.TestName);
            Assert.Equal(2, byStudent.TakeCount);
            // A dateTo of 01:00 on day 1 still returns the 10:00 take, so dateTo covers its whole
            // day. The anonymous take's blank name is shown as [Anonymous].
            Assert.Equal("[Anonymous]", ResultsData.GetTestsWithResults(dateTo: Day1.AddHours(-9)).Single().StudentName);

            // Passing noon and the start of day 2 still returns Anna's 09:00 take and Jane's take
            // just before midnight, so both bounds widen to whole days. The Sample Test row then
            // shows Jane, its only take in range.
            var day2 = ResultsData.GetTestsWithResults(Day2.AddHours(12), Day2);
            Assert.Equal(2, day2.Count);
            Assert.Equal("Jane Roe", day2[0].StudentName);
            Assert.Equal(jane.DateTaken, day2[0].DateTaken);
        }

        [Fact]
        public void GetTestsAndStudentsWithResults_ListsTheFilteredTakesOfEachTest()
        {
            // From day 1 through day 2 all three takes fall in range. Each test row lists its own
            // takes, and Sample Test's come as the anonymous one and then Jane's.
            var rows = ResultsData.GetTestsAndStudentsWithResults(Day1, Day2);
            Assert.Equal(new[] { "Sample Test", "Algebra (A1)" }, rows.Select(r => r.TestName));
            Assert.Equal(new[] { anonymous.Id, jane.Id }, rows[0].TestResultDetails.Select(d => d.TestResultId));
            // A NaN score comes back as 0, and 87.456 is rounded to two decimals, 87.46.
            Assert.Equal(new[] { 0, 87.46 }, rows[0].TestResultDetails.Select(d => d.Score));
            Assert.Equal(anna.Student_Id, rows[1].TestResultDetails.Single().StudentId);

            // Day 2 alone, with the name filters "sample" and "roe", leaves one test row holding
            // only Jane's take.
            var jane2 = ResultsData.GetTestsAndStudentsWithResults(Day2, Day2, "sample", "roe").Single();
            Assert.Equal(jane.Id, jane2.TestResultDetails.Single().TestResultId);
        }

        [Fact]
        public void GetResultDetailsByTest_ShowsNamesAndRoundedScores_WithinTheDates()
        {
            var details = ResultsData.GetResultDetailsByTest(sample.Id);
            Assert.Equal(new[] { "[Anonymous]", "Jane Roe" }, details.Select(d => d.StudentName));
            Assert.Equal(new[] { 0, 87.46 }, details.Select(d => d.Score));
            // A take with no verdict keeps Passed as null rather than false, and the anonymous
            // take has no StudentId.
            Assert.Equal(new bool?[] { null, true }, details.Select(d => d.Passed));
            Assert.Null(details[0].StudentId);

            Assert.Equal("Anna Smith", ResultsData.GetResultDetailsByTest(algebra.Id).Single().StudentName);
            // A range of day 2 to day 2 includes Jane's take half a second before midnight.
            Assert.Equal(jane.Id, ResultsData.GetResultDetailsByTest(sample.Id, Day2, Day2).Single().TestResultId);
            Assert.Equal(anonymous.Id, ResultsData.GetResultDetailsByTest(sample.Id, dateTo: Day1).Single().TestResultId);
            Assert.Equal(jane.Id, ResultsData.GetResultDetailsByTest(sample.Id, studentName: "jane").Single().TestResultId);
        }

        [Fact]
        public void GetTestDetails_ListsAnUndecidedTakeAsUndecided()
        {
            // GetTestDetails is given a take id, yet with the flag set it lists every take of that
            // take's test, so the anonymous take appears with a null verdict.
            var students = ResultsData.GetTestDetails(jane.Id, true).StudentDetails;
            Assert.Equal(new bool?[] { null, true }, students.Select(s => s.Passed));
        }

        [Fact]
        public void GetTestDetails_NamesTheTestWithItsTypeAndNumber()
        {
            var withStudents = ResultsData.GetTestDetails(anna.Id, true);
            // The name is built as the test type, a colon, then the name with its number. The
            // grading scale name is that of the default scale the Algebra test was given.
            Assert.Equal("Assessment: Algebra (A1)", withStudents.TestNameWithType);
            Assert.Equal("Letter Grades", withStudents.GradingScaleName);
            Assert.Equal(1, withStudents.NumberOfTakes);
            var student = withStudents.StudentDetails.Single();
            Assert.Equal("Anna Smith", student.StudentName);
            Assert.False(student.Passed);

            var without = ResultsData.GetTestDetails(jane.Id);
            Assert.Equal("Quiz: Sample Test", without.TestNameWithType);
            Assert.Equal(2, without.NumberOfTakes);
            // Without the flag StudentDetails is left null, not empty, while NumberOfTakes is
            // still filled. An unknown take id throws.
            Assert.Null(without.StudentDetails);
            Assert.Throws<ExamJet.Core.Exceptions.EntityNotFoundException>(() => ResultsData.GetTestDetails(999));
        }

        [Fact]
        public void GetStudentResult_GivesVerdictEssayFlagAndQuestions()
        {
            var result = ResultsData.GetStudentResult(anna.Id);
            Assert.Equal("Assessment: Algebra (A1)", result.TestNameWithType);
            Assert.Equal("Anna Smith", result.StudentName);
            // PassResult turns false, true and null into Failed, Passed and an empty string.
            Assert.Equal("Failed", result.PassResult);
            // ContainsEssay is set because one of the take's questions is an essay.
            Assert.True(result.ContainsEssay);
            // Sorting by TestResultQuestionId puts the inline essay, which was inserted first,
            // ahead of the seeded bank question.
            Assert.Equal(new[] { "Explain.", "Which planet is the largest in the Solar System?" },
                result.Questions.OrderBy(q => q.TestResultQuestionId).Select(q => q.QuestionText));

            Assert.Equal("Passed", ResultsData.GetStudentResult(jane.Id).PassResult);
            Assert.False(ResultsData.GetStudentResult(jane.Id).ContainsEssay);
            var blank = ResultsData.GetStudentResult(anonymous.Id);
            Assert.Equal("", blank.PassResult);
            // The anonymous take's NaN score is reported as 0.
            Assert.Equal(0, blank.Score);
            Assert.Equal("[Anonymous]", blank.StudentName);
        }

        [Fact]
        public void GetResultsByTestAndGetEssayQuestions_LoadWhatTheReportsRead()
        {
            // With no arguments every take is returned, each with its Test loaded and, where a
            // student is linked, the student's PersonalInfo.
            var all = ResultsData.GetResultsByTest();
            Assert.Equal(3, all.Count);
            Assert.All(all, r => Assert.NotNull(r.Test));
            Assert.Equal("Anna", all.Single(r => r.Id == anna.Id).Student.PersonalInfo.FirstName);

            // Jane's take has no questions, so it has no essays.
            Assert.Empty(ResultsData.GetEssayQuestions(jane.Id));
            var essay = ResultsData.GetEssayQuestions(anna.Id).Single();
            Assert.Equal("Explain.", essay.QuestionTextSimple);
            // Scored stays false while no TestResultEssayScore row points at the essay's result
            // question.
            Assert.False(essay.Scored);
            // The score is saved through a separate ExamJetDb context, so the next read must pick
            // up rows added outside ResultsData.
            using (var db = new ExamJetDb())
            {
                db.TestResultEssayScores.Add(new TestResultEssayScore { ResultQuestion_Id = anna.Questions[0].Id, Points = 2, ScoreDate = DateTime.Now });
                db.SaveChanges();
            }
            essay = ResultsData.GetEssayQuestions(anna.Id).Single();
            Assert.True(essay.Scored);
            Assert.Equal(2, essay.Scores.Single().Points);
        }
    }
}
