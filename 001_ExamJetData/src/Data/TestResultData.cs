/*
 * Stores, counts and removes test result records through Entity Framework, with each static method
 * opening its own ExamJetDb context and disposing it before returning. No state is shared between
 * calls, so changes made in one method are only visible to another after that method's
 * SaveChanges. The delete methods remove result questions before the results they belong to, then
 * save once. The assign-null methods keep result question rows but clear their question reference.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.ExamJet.TestResult;

namespace ExamJet.Data.Data
{
    public class TestResultData
    {
        /// <summary>
        /// Adds the whole result object graph to a fresh context and saves it at once.
        /// </summary>
        public static void InsertTestResults(TestResult results)
        {

            using (var context = new ExamJetDb())
            {
                context.TestResults.Add(results);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Counts are computed by the database from the navigation filter, and return zero when
        /// nothing matches.
        /// </summary>
        public static int TestCountInResults(int testId)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestResults.Include(c => c.Test).Count(c => c.Test.Id == testId);
            }
        }

        public static int QuestionCountInResultsByQuestion(int questionId)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestResultQuestions.Count(c => c.Question.Id == questionId);
            }
        }

        public static int QuestionCountInResultsByQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestResultQuestions.Include(c => c.Question.QuestionBank).Count(c => c.Question.QuestionBank.Id == questionBankId);
            }
        }

        public static int TestCountInResultsByStudent(int studentId)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestResults.Count(c => c.Student.Id == studentId);
            }
        }

        public static int TestCountInResultsByStudentGroup(int groupId)
        {
            using (var context = new ExamJetDb())
            {
                return context.TestResults.Count(c => c.Student.Group.Id == groupId);
            }
        }

        public static void DeleteResultsByTest(int testId)
        {
            using (var context = new ExamJetDb())
            {
                // ToList materialises the matches before Remove runs, so the query is not
                // enumerated while the set changes; the question rows are queued before their
                // parent results.
                context.TestResultQuestions.Where(c => c.TestResult.Test.Id == testId).ToList().ForEach(c => context.TestResultQuestions.Remove(c));
                context.TestResults.Include(c => c.Test).Where(c => c.Test.Id == testId).ToList().ForEach(c => context.TestResults.Remove(c));
                // A single SaveChanges writes both queued batches of removals together.
                context.SaveChanges();
            }
        }
        /// <summary>
        /// Same two-step removal as by test, matched on the result's student instead.
        /// </summary>
        public static void DeleteResultsByStudent(int studentId)
        {
            using (var context = new ExamJetDb())
            {
                context.TestResultQuestions.Where(c => c.TestResult.Student.Id == studentId).ToList().ForEach(c => context.TestResultQuestions.Remove(c));
                context.TestResults.Where(c => c.Student.Id == studentId).ToList().ForEach(c => context.TestResults.Remove(c));
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Reaches results through each student's group, so results of students without that group
        /// are untouched.
        /// </summary>
        public static void DeleteResultsByStudentGroup(int groupId)
        {
            using (var context = new ExamJetDb())
            {
                context.TestResultQuestions.Where(c => c.TestResult.Student.Group.Id == groupId).ToList().ForEach(c => context.TestResultQuestions.Remove(c));
                context.TestResults.Where(c => c.Student.Group.Id == groupId).ToList().ForEach(c => context.TestResults.Remove(c));
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Runs one query per question; an empty list leads straight to a SaveChanges with no
        /// changes.
        /// </summary>
        public static void AssignNullToResultQuestions(List<Question> questions)
        {
            using (var context = new ExamJetDb())
            {
                foreach (Question q in questions)
                {
                    // Include loads the Question reference, so assigning null alters a loaded
                    // relationship that SaveChanges then writes.
                    foreach (
                        TestResultQuestion t in
                            context.TestResultQuestions.Include(c => c.Question).Where(c => c.Question.Id == q.Id).ToList()
                        )
                    {
                        t.Question = null;
                    }
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Clears the question reference on every result question whose question belongs to the
        /// given bank, keeping the rows themselves.
        /// </summary>
        public static void AssignNullToResultQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                foreach (
                    TestResultQuestion t in
                        context.TestResultQuestions.Include(c => c.Question).Where(c => c.Question.QuestionBank.Id == questionBankId).ToList()
                    )
                {
                    t.Question = null;
                }                
                context.SaveChanges();
            }
        }
    }
}
