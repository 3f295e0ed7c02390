/*
 * Tests question banks, categories, questions and answers through QuizData on a fresh database
 * from TestDatabase.Create. The tests cover insert, edit, read and delete. They cover name rules
 * that throw EntityIsEmptyException, EntityAlreadyExistsException or EntityNotFoundException, and
 * the EntityInUseException guard on categories that still hold questions. Deletes are checked
 * straight through ExamJetDb, and the labelled QuestionTypes list is checked too. Make builds the
 * banks and the questions, whose answers are numbered out of order.
 */
using System;
using System.Linq;
using ExamJet.Core.Exceptions;
using ExamJet.Data;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Shared.Enumerations;
using Xunit;

namespace ExamJet.Tests.Data
{
    public class QuizDataTests
    {
        // Job 5: banks and categories.
        [Fact]
        public void BanksAndCategories_InsertEditTreeCountsDelete()
        {
            TestDatabase.Create();
            var bankId = QuizData.InsertQuestionBank(new QuestionBank { Name = "Maths", CreateDate = DateTime.Now });
            var catId = QuizData.InsertQuestionCategory(new QuestionCategory { Text = "Algebra", QuestionBank_Id = bankId });
            QuizData.InsertQuestionCategory(new QuestionCategory { Text = "Geometry", QuestionBank_Id = bankId });
            // Edits match by Id, so both the bank name and description change, and the category
            // rename shows in the tree.
            QuizData.EditQuestionBank(new QuestionBank { Id = bankId, Name = "Mathematics", Description = "D" });
            QuizData.EditQuestionCategory(new QuestionCategory { Id = catId, Text = "Algebra I" });

            var bank = QuizData.GetQuestionBankTree().Single();
            Assert.Equal(new[] { "Mathematics", "D" }, new[] { bank.Name, bank.Description });
            Assert.Equal(new[] { "Algebra I", "Geometry" }, bank.QuestionCategories.Select(c => c.Text).OrderBy(t => t));
            Assert.Equal(2, QuizData.QuestionCategoryCountInQuestionBank(bankId));
            Assert.Equal("Algebra I", QuizData.GetQuestionCategory(catId).Text);

            QuizData.DeleteQuestionCategory(catId);
            Assert.Equal("Geometry", QuizData.GetQuestionCategories(bankId).Single().Text);
            QuizData.DeleteQuestionBank(bankId);
            Assert.Empty(QuizData.GetQuestionBanks());
        }

        [Fact]
        public void BankNames_EmptyDuplicateAndMissingRefused()
        {
            TestDatabase.Create();
            var id = QuizData.InsertQuestionBank(new QuestionBank { Name = "A", CreateDate = DateTime.Now });
            QuizData.InsertQuestionBank(new QuestionBank { Name = "B", CreateDate = DateTime.Now });

            Assert.Throws<EntityIsEmptyException>(() => QuizData.InsertQuestionBank(new QuestionBank { Name = "" }));
            // Names compare without regard to case, so lowercase a clashes with A.
            Assert.Throws<EntityAlreadyExistsException>(() => QuizData.InsertQuestionBank(new QuestionBank { Name = "a" }));
            Assert.Throws<EntityIsEmptyException>(() => QuizData.EditQuestionBank(new QuestionBank { Id = id, Name = "" }));
            Assert.Throws<EntityAlreadyExistsException>(() => QuizData.EditQuestionBank(new QuestionBank { Id = id, Name = "B" }));
            Assert.Throws<EntityNotFoundException>(() => QuizData.EditQuestionBank(new QuestionBank { Id = 99, Name = "C" }));
            Assert.Throws<EntityNotFoundException>(() => QuizData.DeleteQuestionBank(99));
            // Saving a bank under its own name is not a duplicate, and the description is still
            // updated.
            QuizData.EditQuestionBank(new QuestionBank { Id = id, Name = "A", Description = "kept name" });
            Assert.Equal("kept name", QuizData.GetQuestionBank(id).Description);
        }

        [Fact]
        public void DeleteQuestionBank_TakesCategoriesQuestionsAndAnswers()
        {
            TestDatabase.Create();
            var keep = Make.Bank("Keep", QuestionTypes.TrueFalse);
            var gone = Make.Bank("Gone", QuestionTypes.MultipleChoice, QuestionTypes.Sequence);

            // Gone held a category, two questions and six answers; all must go while Keep's one
            // question and its three answers stay.
            QuizData.DeleteQuestionBank(gone);

            using (var db = new ExamJetDb())
            {
                Assert.Equal(keep, db.QuestionBanks.Single().Id);
                Assert.Equal(keep, db.QuestionCategories.Single().QuestionBank_Id);
                Assert.Equal(keep, db.Questions.Single().QuestionBank_Id);
                Assert.Equal(3, db.Answers.Count());
            }
        }

        [Fact]
        public void Categories_EmptyDuplicateInUseAndMoveQuestions()
        {
            TestDatabase.Create();
            var bankId = Make.Bank("Bank", QuestionTypes.TrueFalse, QuestionTypes.Essay);
            var other = QuizData.InsertQuestionBank(new QuestionBank { Name = "Other", CreateDate = DateTime.Now });
            var general = QuizData.GetQuestionCategories(bankId).Single();
            var spare = QuizData.InsertQuestionCategory(new QuestionCategory { Text = "Spare", QuestionBank_Id = bankId });

            // Whitespace-only text counts as empty, and category names clash only within one bank,
            // so General is accepted in Other.
            Assert.Throws<EntityIsEmptyException>(() => QuizData.InsertQuestionCategory(new QuestionCategory { Text = "  ", QuestionBank_Id = bankId }));
            Assert.Throws<EntityAlreadyExistsException>(() => QuizData.InsertQuestionCategory(new QuestionCategory { Text = "General", QuestionBank_Id = bankId }));
            QuizData.InsertQuestionCategory(new QuestionCategory { Text = "General", QuestionBank_Id = other });
            Assert.Throws<EntityIsEmptyException>(() => QuizData.EditQuestionCategory(new QuestionCategory { Id = spare, Text = " " }));
            Assert.Throws<EntityAlreadyExistsException>(() => QuizData.EditQuestionCategory(new QuestionCategory { Id = spare, Text = "General" }));
            Assert.Throws<EntityNotFoundException>(() => QuizData.EditQuestionCategory(new QuestionCategory { Id = 99, Text = "X" }));
            Assert.Throws<EntityNotFoundException>(() => QuizData.DeleteQuestionCategory(99));

            // General holds both questions, so its delete is refused until MoveQuestionsInCategory
            // moves them to Spare.
            Assert.Equal(2, QuizData.QuestionCountInCategory(general.Id));
            Assert.Throws<EntityInUseException>(() => QuizData.DeleteQuestionCategory(general.Id));
            QuizData.MoveQuestionsInCategory(general, QuizData.GetQuestionCategory(spare));
            Assert.Equal(2, QuizData.QuestionCountInCategory(spare));
            QuizData.DeleteQuestionCategory(general.Id);
            Assert.Equal(new[] { "Spare" }, QuizData.GetQuestionCategories(bankId).Select(c => c.Text));
        }

        [Fact]
        public void GetQuestionTypeValues_InOrderNoOrderWithLabels()
        {
            // Needs no database: Ids follow the enum's declared names, each has a display label,
            // and OrderNo is already ascending.
            var values = new QuizData().GetQuestionTypeValues();

            Assert.Equal(Enum.GetNames(typeof(QuestionTypes)), values.Select(v => v.Id));
            Assert.Equal(new[] { "Multiple Choice", "Multiple Answers", "True/False", "Sequence", "Matching (Drag & Drop)",
                "Matching (Choose from Drop-down)", "Fill in the Blank", "Numeric", "Essay" }, values.Select(v => v.Name));
            Assert.Equal(values.Select(v => v.OrderNo).OrderBy(n => n), values.Select(v => v.OrderNo));
        }

        // Job 6: questions and answers.
        [Fact]
        public void QuestionsAndAnswers_InsertReadEditDelete()
        {
            TestDatabase.Create();
            var bankId = Make.Bank("Bank");
            var catId = QuizData.GetQuestionCategories(bankId).Single().Id;
            // Answers are created in the order 3, 1, 2 but GetAnswers returns them as A1, A2, A3.
            var q1 = Make.Question(bankId, catId, QuestionTypes.MultipleChoice, 3, 1, 2);
            var q2 = Make.Question(bankId, catId, QuestionTypes.Essay);

            Assert.Equal(new[] { q1.Id, q2.Id }, QuizData.GetQuestionsByQuestionBank(bankId).Select(q => q.Id));
            var byCategory = QuizData.GetQuestionsByCategory(catId);
            Assert.Equal(3, byCategory[0].Answers.Count);
            Assert.Equal("General", byCategory[0].Category.Text);
            Assert.Equal(QuestionTypes.Essay, QuizData.GetQuestion(q2.Id).QuestionTypeEnum);
            var answers = QuizData.GetAnswers(q1.Id);
            Assert.Equal(new[] { "A1", "A2", "A3" }, answers.Select(a => a.AnswerText));
            // The instance and static counts give the same number.
            Assert.Equal(2, new QuizData().GetQuestionCountInQuestionBank(bankId));
            Assert.Equal(2, QuizData.QuestionCountInQuestionBank(bankId));

            QuizData.DeleteAnswer(answers[0].Id);
            Assert.Equal(new[] { "A2", "A3" }, QuizData.GetAnswers(q1.Id).Select(a => a.AnswerText));
            // Deleting the question also removes its two remaining answers, which the context
            // count confirms.
            QuizData.DeleteQuestion(q1.Id);
            Assert.Null(QuizData.GetQuestion(q1.Id));
            Assert.Equal(1, new QuizData().GetQuestionCountInQuestionBank(bankId));
            using (var db = new ExamJetDb())
                Assert.Equal(0, db.Answers.Count());

            // A second delete of the same Id throws EntityNotFoundException.
            Assert.Throws<EntityNotFoundException>(() => QuizData.DeleteAnswer(answers[0].Id));
            Assert.Throws<EntityNotFoundException>(() => QuizData.DeleteQuestion(q1.Id));
        }

        [Fact]
        public void EditAnswer_EditsTheBankItIsGiven()
        {
            TestDatabase.Create();
            var id = Make.Bank("A");
            Make.Bank("B");

            // EditAnswer takes a QuestionBank and applies the bank name rules: blank, duplicate
            // and unknown Id throw, otherwise name and description are saved.
            Assert.Throws<EntityIsEmptyException>(() => QuizData.EditAnswer(new QuestionBank { Id = id, Name = "  " }));
            Assert.Throws<EntityAlreadyExistsException>(() => QuizData.EditAnswer(new QuestionBank { Id = id, Name = "B" }));
            Assert.Throws<EntityNotFoundException>(() => QuizData.EditAnswer(new QuestionBank { Id = 99, Name = "C" }));
            QuizData.EditAnswer(new QuestionBank { Id = id, Name = "C", Description = "D" });
            Assert.Equal("C D", QuizData.GetQuestionBank(id).Name + " " + QuizData.GetQuestionBank(id).Description);
        }
    }
}
