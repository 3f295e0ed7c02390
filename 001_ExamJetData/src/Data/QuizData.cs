using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ExamJet.Core.Exceptions;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Helpers;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Data.Data
{
    /// <summary>
    /// Handles functionality for quizzes
    /// </summary>
    public class QuizData
    {
        /// <summary>
        /// Get all question banks
        /// </summary>
        /// <returns>List of QuestionBank</returns>
        public static List<QuestionBank> GetQuestionBanks()
        {
            // Each method opens and disposes its own context, so the entities it returns are no
            // longer tracked by any context.
            using (var context = new ExamJetDb())
            {
                return context.QuestionBanks.ToList();
            }
        }

        /// <summary>
        /// Gets all question banks with categories
        /// </summary>
        /// <returns>List of QuestionBank</returns>
        public static List<QuestionBank> GetQuestionBankTree()
        {
            using (var context = new ExamJetDb())
            {
                // Categories are loaded together with the banks while the context is still open,
                // so the tree is complete in the returned objects after the context is disposed.
                return context.QuestionBanks.Include(c => c.QuestionCategories).ToList();
            }
        }

        /// <summary>
        /// Retrieve a question bank
        /// </summary>
        /// <param name="questionBankId">Id of the question bank</param>
        /// <returns>QuestionBank</returns>
        public static QuestionBank GetQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                // Returns null when no bank has this Id.
                return context.QuestionBanks.FirstOrDefault(c => c.Id == questionBankId);
            }
        }

        /// <summary>
        /// Insert new question bank
        /// </summary>
        /// <param name="questionBank">QuestionBank</param>
        /// <returns>Id of new question bank</returns>
        public static int InsertQuestionBank(QuestionBank questionBank)
        {
            using (var context = new ExamJetDb())
            {
                // Only an exactly empty name is refused here. The name is not trimmed, so a name
                // of spaces passes, and a null name passes too because null is not equal to
                // String.Empty.
                if (questionBank.Name == String.Empty)
                    throw new EntityIsEmptyException("Question Bank name is empty");

                // Bank names must be unique across all banks. The comparison is done by the
                // database with whatever collation it uses.
                if (context.QuestionBanks.Count(c => c.Name == questionBank.Name) > 0)
                    throw new EntityAlreadyExistsException("Question Bank already exists");

                context.QuestionBanks.Add(questionBank);
                context.SaveChanges();
                // The new Id is filled in by SaveChanges, so it is read only after the save.
                return questionBank.Id;
            }
        }

        /// <summary>
        /// Edit question bank
        /// </summary>
        /// <param name="questionBank">QuestionBank</param>
        public static void EditQuestionBank(QuestionBank questionBank)
        {
            using (var context = new ExamJetDb())
            {
                if (questionBank.Name == String.Empty)
                    throw new EntityIsEmptyException("Question Bank name is empty");

                var item = context.QuestionBanks.FirstOrDefault(c => c.Id == questionBank.Id);
                if (item == null)
                    throw new EntityNotFoundException("Question Bank not found");

                // Duplicate names are checked against every other bank. The bank's own Id is
                // excluded, so saving a bank under its current name passes.
                if (context.QuestionBanks.Where(c => c.Name == questionBank.Name).Count(c => c.Id != questionBank.Id) > 0)
                    throw new EntityAlreadyExistsException("Question Bank already exists");

                item.Name = questionBank.Name;
                item.Description = questionBank.Description;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes a question bank and all associated categories and questions
        /// </summary>
        /// <param name="questionBankId">Id of question bank to be deleted</param>
        public static void DeleteQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                // Everything below is removed through one SaveChanges call, so answers, questions,
                // categories and the bank are committed together, or none are if the save fails.
                var questionBank = context.QuestionBanks.SingleOrDefault(c => c.Id == questionBankId);
                if (questionBank == null)
                    throw new EntityNotFoundException("Question Bank not found.");

                // Delete all answer first that have question bank from the question
                context.Answers.Where(a => a.Question.QuestionBank.Id == questionBankId)
                    .ToList().ForEach(a => context.Answers.Remove(a));

                // Delete all question with that have question bank
                context.Questions.Where(q => q.QuestionBank.Id == questionBankId)
                    .ToList().ForEach(q => context.Questions.Remove(q));

                // Delete all categories
                context.QuestionCategories.Where(c => c.QuestionBank.Id == questionBank.Id)
                    .ToList().ForEach(c => context.QuestionCategories.Remove(c));

                context.QuestionBanks.Remove(questionBank);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Edit a question category
        /// </summary>
        /// <param name="category">QuestionCategory</param>
        public static void EditQuestionCategory(QuestionCategory category)
        {
            using (var context = new ExamJetDb())
            {
                // The text is trimmed before the empty check, so text made only of spaces is
                // refused. Trim on a null Text throws before any database work.
                if (category.Text.Trim() == String.Empty)
                    throw new EntityIsEmptyException("Question Category text is empty");

                var item = context.QuestionCategories.FirstOrDefault(c => c.Id == category.Id);
                if (item == null)
                    throw new EntityNotFoundException("Question Category not found");

                // Duplicate text is checked within the bank of the stored category, not any bank
                // sent in the argument, and the category itself is excluded. The same text may
                // exist in other banks.
                if (context.QuestionCategories.Where(c => c.Text == category.Text).Where(c => c.QuestionBank.Id == item.QuestionBank_Id).Count(c => c.Id != category.Id) > 0)
                    throw new EntityAlreadyExistsException("Question Category already exists");

                // Only Text is copied, so an edit can never move a category to another bank.
                item.Text = category.Text;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Get list of question categories in a question bank
        /// </summary>
        /// <param name="questionBankId">Id of question bank</param>
        /// <returns>List of QuestionCategory</returns>
        public static List<QuestionCategory> GetQuestionCategories(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                return context.QuestionCategories.Where(c => c.QuestionBank.Id == questionBankId).ToList();
            }
        }

        /// <summary>
        /// Retrieve a question category
        /// </summary>
        /// <param name="categoryId">Id of question category</param>
        /// <returns>QuestionCategory</returns>
        public static QuestionCategory GetQuestionCategory(int categoryId)
        {
            using (var context = new ExamJetDb())
            {
                // Returns null when no category has this Id.
                return context.QuestionCategories.FirstOrDefault(c => c.Id == categoryId);
            }
        }

        /// <summary>
        /// Insert a new question category
        /// </summary>
        /// <param name="category">question category</param>
        /// <returns>Id of new question category</returns>
        public static int InsertQuestionCategory(QuestionCategory category)
        {
            using (var context = new ExamJetDb())
            {
                if (category.Text.Trim() == String.Empty)
                    throw new EntityIsEmptyException("Question Category is empty");

                // Uniqueness is scoped to the bank given by the incoming QuestionBank_Id, so two
                // banks may each have a category with the same text.
                if (context.QuestionCategories.Count(c => c.Text == category.Text && c.QuestionBank_Id == category.QuestionBank_Id) > 0)
                    throw new EntityAlreadyExistsException("Question Category already exists");

                context.QuestionCategories.Add(category);
                context.SaveChanges();
                return category.Id;
            }
        }

        /// <summary>
        /// Get number of questions in a question category
        /// </summary>
        /// <param name="categoryId">Id of question category</param>
        /// <returns>Int, number of questions</returns>
        public static int QuestionCountInCategory(int categoryId)
        {
            using (var context = new ExamJetDb())
            {
                return context.Questions.Count(c => c.Category.Id == categoryId);
            }
        }

        /// <summary>
        /// Move questions from a old question category to a new question category
        /// </summary>
        /// <param name="oldCategory">QuestionCategory, old category</param>
        /// <param name="newCategory">QuestionCategory, new category</param>
        public static void MoveQuestionsInCategory(QuestionCategory oldCategory, QuestionCategory newCategory)
        {
            using (var context = new ExamJetDb())
            {
                // Every question whose category has the old Id is pointed at newCategory, and all
                // of them are saved in one SaveChanges. If no question matches, nothing changes.
                context.Questions.Include(c => c.Category).Where(c => c.Category.Id == oldCategory.Id)
                    .ToList().ForEach(q => q.Category_Id = newCategory.Id);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Delete question category
        /// </summary>
        /// <param name="categoryId">Int, Id of category to be deleted</param>
        public static void DeleteQuestionCategory(int categoryId)
        {
            using (var context = new ExamJetDb())
            {
                // The category must exist before the in-use check runs.
                var category = context.QuestionCategories.SingleOrDefault(c => c.Id == categoryId);
                if (category == null)
                    throw new EntityNotFoundException("Question Category not found");

                // A category that still holds questions is refused rather than deleted with them.
                // Its questions can first be moved with MoveQuestionsInCategory.
                if (context.Questions.Count(c => c.Category.Id == categoryId) > 0)
                    throw new EntityInUseException("Question Category is used and cannot be deleted");

                context.QuestionCategories.Remove(category);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Number of categories in a question bank
        /// </summary>
        /// <param name="questionBankId">Id of question bank</param>
        /// <returns>Int, number of categories in question bank</returns>
        public static int QuestionCategoryCountInQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                return context.QuestionCategories.Count(c => c.QuestionBank.Id == questionBankId);
            }
        }

        /// <summary>
        /// Insert a new question
        /// </summary>
        /// <param name="question">Question</param>
        public void InsertQuestion(Question question)
        {
            using (var context = new ExamJetDb())
            {
                // No name, duplicate or parent check is made here, so any rules for a question
                // rest on the caller.
                context.Questions.Add(question);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Get list of question type values
        /// </summary>
        /// <returns>List of NameValue, ordered by order number</returns>
        public List<EntityData.NameValue> GetQuestionTypeValues()
        {
            var types = Enum.GetNames(typeof(QuestionTypes));
            // The list is created lazily, so it stays null and null is returned if QuestionTypes
            // has no members. Otherwise the result is never empty.
            List<EntityData.NameValue> retList = null;
            // One entry is built per enum member. Id holds the member name, and Name and OrderNo
            // come from that member's attributes.
            foreach (var s in types)
            {
                if (retList == null)
                    retList = new List<EntityData.NameValue>();

                string name = ((QuestionTypes)Enum.Parse(typeof(QuestionTypes), s)).GetStringValue();
                int orderNo = ((QuestionTypes)Enum.Parse(typeof(QuestionTypes), s)).GetOrderNoValue();

                EntityData.NameValue nv = new EntityData.NameValue() { Id = s, Name = name, OrderNo = orderNo };
                retList.Add(nv);
            }

            if (retList != null)
            {
                // The sort is stable, so members that share an OrderNo keep their declaration
                // order. For example, members declared A(2), B(1), C(1) come out as B, C, A.
                retList = retList.OrderBy(c => c.OrderNo).ToList();
            }

            return retList;
        }

        /// <summary>
        /// Get questions in a question bank
        /// </summary>
        /// <param name="questionBankId">Id of question bank</param>
        /// <returns>List Question</returns>
        public static List<Question> GetQuestionsByQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                // Answers and category are loaded with each question. The ordering placed before
                // the filter still yields questions in ascending Id order.
                return context.Questions.Include(c => c.Answers).Include(c => c.Category).OrderBy(c => c.Id).Where(c => c.QuestionBank.Id == questionBankId).ToList();
            }
        }

        /// <summary>
        /// Return number of questions in a particular question bank
        /// </summary>
        /// <param name="questionBankId">Id of question bank</param>
        /// <returns>Int, number of questions in question bank</returns>
        public static int QuestionCountInQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                return context.Questions.Count(c => c.QuestionBank.Id == questionBankId);
            }
        }

        /// <summary>
        /// Get list of questions in a particular question category
        /// </summary>
        /// <param name="categoryId">Id of question category</param>
        /// <returns>List Question</returns>
        public static List<Question> GetQuestionsByCategory(int categoryId)
        {
            using (var context = new ExamJetDb())
            {
                // This uses the same loading and Id ordering as GetQuestionsByQuestionBank,
                // filtered by category instead of bank.
                return context.Questions.Include(c => c.Answers).Include(c => c.Category).OrderBy(c => c.Id).Where(c => c.Category.Id == categoryId).ToList();
            }
        }

        /// <summary>
        /// Retrieves a single question
        /// </summary>
        /// <param name="questionId">Int, Id of question</param>
        /// <returns>Question</returns>
        public static Question GetQuestion(int questionId)
        {
            using (var context = new ExamJetDb())
            {
                // Returns null when no question has this Id, and its answers and category are not
                // included.
                return context.Questions.FirstOrDefault(c => c.Id == questionId);
            }
        }

        /// <summary>
        /// Get all answers of a question
        /// </summary>
        /// <param name="questionId">Int, Id of question</param>
        /// <returns>List Answer</returns>
        public static List<Answer> GetAnswers(int questionId)
        {
            using (var context = new ExamJetDb())
            {
                // Answers come back in their OrderNo sequence, not in insertion or Id order.
                return context.Answers.Where(c => c.Question.Id == questionId).OrderBy(c => c.OrderNo).ToList();
            }
        }

        /// <summary>
        /// Edit question bank
        /// </summary>
        /// <param name="questionBank">QuestionBank</param>
        public static void EditAnswer(QuestionBank questionBank)
        {
            using (var context = new ExamJetDb())
            {
                if (questionBank.Name.Trim() == String.Empty)
                    throw new EntityIsEmptyException("Question Bank is empty");

                // The bank must already exist. Its name must be non-blank after trimming and must
                // not be used by any other bank.
                var item = context.QuestionBanks.FirstOrDefault(c => c.Id == questionBank.Id);
                if (item == null)
                    throw new EntityNotFoundException("Question Bank not found");

                if (context.QuestionBanks.Where(c => c.Name == questionBank.Name).Count(c => c.Id != questionBank.Id) > 0)
                    throw new EntityAlreadyExistsException("Question Bank already exists");

                item.Name = questionBank.Name;
                item.Description = questionBank.Description;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes and answer from a database
        /// </summary>
        /// <param name="answerId">Id of answer to be deleted</param>
        public static void DeleteAnswer(int answerId)
        {
            using (var context = new ExamJetDb())
            {
                // SingleOrDefault throws if more than one answer matched, and null here means no
                // answer has this Id.
                var answer = context.Answers.SingleOrDefault(c => c.Id == answerId);
                if (answer == null)
                    throw new EntityNotFoundException("Answer not found.");

                context.Answers.Remove(answer);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Delete a question and associated answers
        /// </summary>
        /// <param name="questionId">Id of question to be deleted</param>
        public static void DeleteQuestion(int questionId)
        {
            using (var context = new ExamJetDb())
            {
                // A missing question is reported before any answer is touched, so nothing is
                // removed for an unknown Id.
                var question = context.Questions.SingleOrDefault(c => c.Id == questionId);
                if (question == null)
                    throw new EntityNotFoundException("Question not found.");

                // Delete the answers associated with this question
                context.Answers.Where(a => a.Question.Id == questionId).
                    ToList().ForEach(a => context.Answers.Remove(a));

                context.Questions.Remove(question);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Gets count of questions in a question bank
        /// </summary>
        /// <param name="questionBankId">Id of question bank</param>
        /// <returns>Int, number of questions in question bank</returns>
        public int GetQuestionCountInQuestionBank(int questionBankId)
        {
            using (var context = new ExamJetDb())
            {
                // This filters on the QuestionBank_Id column directly, while
                // QuestionCountInQuestionBank goes through the QuestionBank navigation.
                return context.Questions.Count(c => c.QuestionBank_Id == questionBankId);
            }
        }
    }
}
