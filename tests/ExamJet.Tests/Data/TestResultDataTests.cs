/*
 * Checks that TestResultData stores takes with their question rows and counts them by test,
 * question, bank, student and group. It deletes takes by test, student or group together with
 * their question rows. It also unlinks result questions from deleted questions or banks without
 * dropping the results. Each test recreates the seeded database and builds takes through Take,
 * which marks every question answered.
 */
using System;
using System.Linq;
using ExamJet.Data;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.ExamJet.TestResult;
using ExamJet.Domain.Shared.Entities;
using Xunit;

namespace ExamJet.Tests.Data
{
    public class TestResultDataTests
    {
        /// <summary>
        /// Inserts one take for the student with one question row per given question id, and
        /// returns it so its generated Id can be checked.
        /// </summary>
        private static TestResult Take(int testId, int studentId, params int[] questionIds)
        {
            var result = new TestResult
            {
                Test_Id = testId,
                Student_Id = studentId,
                DateTaken = DateTime.Now,
                StudentFullName = "",
                Questions = questionIds.Select(q => new TestResultQuestion { Question_Id = q, Answered = true }).ToList()
            };
            TestResultData.InsertTestResults(result);
            return result;
        }

        /// <summary>
        /// Returns the ids of a bank's questions in the order GetQuestionsByQuestionBank gives
        /// them.
        /// </summary>
        private static int[] QuestionIds(int bankId)
        {
            return QuizData.GetQuestionsByQuestionBank(bankId).Select(q => q.Id).ToArray();
        }

        [Fact]
        public void InsertTestResults_StoresTheTakeAndItsQuestions_AndTheCountsFollow()
        {
            TestDatabase.Create(seed: true);
            var test = TestData.GetTests().Single();
            var group = StudentData.GetStudentGroups().Single();
            var students = StudentData.GetStudentsByGroup(group.Id);
            var bank = QuizData.GetQuestionBanks().Single();
            var q = QuestionIds(bank.Id);

            var result = Take(test.Id, students[0].Id, q[0], q[1]);

            Assert.NotEqual(0, result.Id);
            Assert.Equal(1, TestResultData.TestCountInResults(test.Id));
            Assert.Equal(1, TestResultData.QuestionCountInResultsByQuestion(q[0]));
            // The third question was not part of the take, so it counts 0.
            Assert.Equal(0, TestResultData.QuestionCountInResultsByQuestion(q[2]));
            // The bank count is 2, one per question row, not one per take.
            Assert.Equal(2, TestResultData.QuestionCountInResultsByQuestionBank(bank.Id));
            Assert.Equal(1, TestResultData.TestCountInResultsByStudent(students[0].Id));
            Assert.Equal(0, TestResultData.TestCountInResultsByStudent(students[1].Id));
            // The group count follows from the student's membership in the seeded group.
            Assert.Equal(1, TestResultData.TestCountInResultsByStudentGroup(group.Id));
        }

        [Theory]
        [InlineData("test")]
        [InlineData("student")]
        [InlineData("group")]
        public void DeleteResults_RemoveTheMatchingTakesWithTheirQuestions(string by)
        {
            TestDatabase.Create(seed: true);
            var test = TestData.GetTests().Single();
            var group = StudentData.GetStudentGroups().Single();
            var student = StudentData.GetStudentsByGroup(group.Id)[0];
            var q = QuestionIds(QuizData.GetQuestionBanks().Single().Id);
            // A second test, group and student hold a take that none of the three delete calls
            // should touch, whichever one runs.
            var otherTest = new Test { Name = "Other", CreateDate = DateTime.Now };
            TestData.InsertTest(otherTest);
            var otherGroup = new StudentGroup { Name = "Other Group" };
            StudentData.InsertStudentGroup(otherGroup);
            var other = new Student { PersonalInfo = new PersonalInfo { FirstName = "O" }, ContactInfo = new ContactInfo(), Group_Id = otherGroup.Id };
            StudentData.InsertStudent(other);
            Take(test.Id, student.Id, q[0]);
            Take(otherTest.Id, other.Id, q[1]);

            // The theory case picks which delete runs, and each one matches only the first take.
            if (by == "test") TestResultData.DeleteResultsByTest(test.Id);
            if (by == "student") TestResultData.DeleteResultsByStudent(student.Id);
            if (by == "group") TestResultData.DeleteResultsByStudentGroup(group.Id);

            Assert.Equal(0, TestResultData.TestCountInResults(test.Id));
            Assert.Equal(0, TestResultData.QuestionCountInResultsByQuestion(q[0]));
            Assert.Equal(1, TestResultData.TestCountInResults(otherTest.Id));
            Assert.Equal(1, TestResultData.QuestionCountInResultsByQuestion(q[1]));
            // Only the untouched take's question row remains, which shows question rows are
            // deleted with their take.
            using (var db = new ExamJetDb())
                Assert.Equal(1, db.TestResultQuestions.Count());
        }

        [Fact]
        public void AssignNull_ClearsTheQuestionLinksButKeepsTheResultRows()
        {
            TestDatabase.Create(seed: true);
            var test = TestData.GetTests().Single();
            var student = StudentData.GetStudentsByGroup(StudentData.GetStudentGroups().Single().Id)[0];
            var bankId = QuizData.GetQuestionBanks().Single().Id;
            var questions = QuizData.GetQuestionsByQuestionBank(bankId);
            // The take holds every question of the seeded bank, three of them as the count below
            // shows.
            Take(test.Id, student.Id, questions.Select(x => x.Id).ToArray());

            // Only the first question's rows lose their link, while the second question keeps its
            // count of 1.
            TestResultData.AssignNullToResultQuestions(questions.Take(1).ToList());
            Assert.Equal(0, TestResultData.QuestionCountInResultsByQuestion(questions[0].Id));
            Assert.Equal(1, TestResultData.QuestionCountInResultsByQuestion(questions[1].Id));

            TestResultData.AssignNullToResultQuestionBank(bankId);
            Assert.Equal(0, TestResultData.QuestionCountInResultsByQuestionBank(bankId));
            using (var db = new ExamJetDb())
            {
                // All three rows remain with a null Question_Id and still point at their take, and
                // the single result row is kept.
                Assert.Equal(3, db.TestResultQuestions.Count(c => c.Question_Id == null && c.TestResult_Id != null));
                Assert.Equal(1, db.TestResults.Count());
            }
        }
    }
}
