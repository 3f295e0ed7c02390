/*
 * Builds banks, categories, questions with answers, groups with students, tests and test-to-group
 * links through QuizData, StudentData and TestData. Bank calls Question once per type in its one
 * category, Group calls Student for each name, and Link attaches groups to a test made by Test.
 * Codes reads the stored access codes of a test straight from ExamJetDb. The helpers return the
 * stored entity or its Id for the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamJet.Data;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.Shared.Entities;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Tests.Data
{
    /// <summary>Rows made through the data classes, as the program makes them.</summary>
    static class Make
    {
        /// <summary>
        /// Each number becomes one answer with text A and match text M plus that number, OrderNo
        /// equal to it, and only the answer numbered 1 marked correct.
        /// </summary>
        public static Question Question(int bankId, int categoryId, QuestionTypes type, params int[] answerOrder)
        {
            var q = new Question
            {
                QuestionBank_Id = bankId, Category_Id = categoryId, QuestionType = (int)type,
                Text = "Q", TextSimple = "Q", CreateDate = DateTime.Now, Points = 1
            };
            foreach (var n in answerOrder)
                q.Answers.Add(new Answer { AnswerText = "A" + n, MatchText = "M" + n, OrderNo = n, IsCorrect = n == 1 });
            // The caller reads q.Id and q.Answers after the insert.
            new QuizData().InsertQuestion(q);
            return q;
        }

        /// <summary>A bank with one category "General" holding one question of each type given.</summary>
        public static int Bank(string name, params QuestionTypes[] types)
        {
            var bankId = QuizData.InsertQuestionBank(new QuestionBank { Name = name, CreateDate = DateTime.Now });
            var categoryId = QuizData.InsertQuestionCategory(new QuestionCategory { Text = "General", QuestionBank_Id = bankId });
            foreach (var type in types)
                Question(bankId, categoryId, type, 2, 1, 3);
            return bankId;
        }

        public static Student Student(int groupId, string first, string last)
        {
            var s = new Student
            {
                Group_Id = groupId,
                PersonalInfo = new PersonalInfo { FirstName = first, LastName = last },
                ContactInfo = new ContactInfo()
            };
            StudentData.InsertStudent(s);
            return s;
        }

        public static int Group(string name, params string[] students)
        {
            var g = new StudentGroup { Name = name };
            StudentData.InsertStudentGroup(g);
            foreach (var s in students)
                Student(g.Id, s, "Doe");
            return g.Id;
        }

        /// <summary>
        /// A test available now with 10 questions, access-code authorization unless given, and a
        /// question bank only when bankId is set.
        /// </summary>
        public static Test Test(string name, int? bankId = null,
            TestAuthorizationType auth = TestAuthorizationType.GenerateAccessCodes)
        {
            var t = new Test
            {
                Name = name, CreateDate = DateTime.Now, NumberOfQuestions = 10,
                TestAvailability = TestAvailability.AvailableNow, TestAuthorizationType = auth
            };
            if (bankId != null)
                t.QuestionBanks.Add(new TestQuestionBank { QuestionBank_Id = bankId });
            TestData.InsertTest(t);
            return t;
        }

        /// <summary>Links the groups to the test through EditTest, as the program publishes it.</summary>
        public static void Link(Test test, params int[] groupIds)
        {
            // Replaces the test's group list with the given group Ids and saves it through
            // EditTest.
            test.StudentGroups = groupIds.Select(id => new TestStudentGroup { StudentGroup_Id = id }).ToList();
            TestData.EditTest(test);
        }

        public static List<TestAccessCode> Codes(int testId)
        {
            // The list is built before the context is disposed, and codes are matched through
            // their Test navigation.
            using (var db = new ExamJetDb())
                return db.TestAccessCodes.Where(c => c.Test.Id == testId).ToList();
        }
    }
}
