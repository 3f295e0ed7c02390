/*
 * Takes one database path, points the data layer at it as a LocalDb file, creates and seeds the
 * file when it did not exist, and checks that it opens. It then loads the first question of the
 * first question bank with its answers, mirrors each answer into an editor row and a tester row,
 * and shows both controls under a title in a form. The settings are saved and the connection
 * string loaded before any creation or query. Exit codes are 2 for bad arguments, 1 when the file
 * cannot be opened or holds no question, and 0 once the form closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExamJet.Core.Enumerations;
using ExamJet.Data.Data;
using ExamJet.Data.Tools;
using ExamJet.Domain.Helpers;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.Windows.UI.Components.TestManager;
using ExamJet.Windows.UI.Components.Tester;

namespace ExamJet.Example
{
    /// <summary>
    /// The library's example: sets up a local database file (creating and seeding it when it is
    /// missing) and shows the first sample question in the answer editor and the answer panel.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: ExamJet.Example.exe <database file>");
                return 2;
            }

            var path = Path.GetFullPath(args[0]);
            // Captured before any setup call, so the seeding below only runs for a file that was
            // absent at start.
            var isNew = !File.Exists(path);

            DatabaseSetup.SaveDatabaseSettings(new DatabaseSetup.DatabaseSettings
            {
                ConnectionType = DatabaseConnectionType.LocalDb,
                LocalDatabasePath = path
            });
            new DatabaseSetup().LoadConnectionString();

            // An existing file is used as it is; if creation fails, nothing is seeded and the
            // connection test below decides the outcome.
            if (isNew && SettingsData.CreateLocalDatabase(path))
            {
                DatabaseSetup.InsertDefaultGradingScales();
                DatabaseSetup.InsertDefaultCountries();
                DatabaseSetup.InsertDefaultRoles();
                DatabaseSetup.InsertSampleData();
            }

            if (!SettingsData.TestConnectionCe(path))
            {
                Console.Error.WriteLine("Cannot open the database file " + path);
                return 1;
            }

            var bank = QuizData.GetQuestionBanks().FirstOrDefault();
            // No bank at all and a bank with no questions both leave question null and end in the
            // same error.
            var question = bank == null ? null : QuizData.GetQuestionsByQuestionBank(bank.Id).FirstOrDefault();
            if (question == null)
            {
                Console.Error.WriteLine("The database holds no sample question: " + path);
                return 1;
            }
            // The loop below walks question.Answers, so they are filled in here before the
            // controls are built.
            question.Answers = QuizData.GetAnswers(question.Id);

            var editor = new AnswerTextControl { Dock = DockStyle.Top, Height = 260, QuestionType = question.QuestionTypeEnum, Question = question };
            var panel = new TesterAnswersControl { Dock = DockStyle.Fill, QuestionType = question.QuestionTypeEnum, Question = question };
            foreach (var answer in question.Answers)
            {
                // Each handler is called directly with a null sender, and the code takes Last() as
                // the row that call just added, so the editor row and panel row of one answer are
                // paired by position.
                editor.AddAnswer(null, EventArgs.Empty);
                panel.AddAnswer(null, EventArgs.Empty);
                var row = editor.GetAnswers.Last();
                var multipleAnswers = row as MultipleAnswers;
                if (multipleAnswers != null)
                {
                    multipleAnswers.AnswerObject = answer;
                    multipleAnswers.AnswerText = answer.AnswerText;
                    multipleAnswers.IsCorrect = answer.IsCorrect;
                    ((TesterMultipleAnswers)panel.Answers.Last()).AnswerText = answer.AnswerText;
                }
                else
                {
                    // Any row that is not MultipleAnswers is cast to MultipleChoice, which throws
                    // InvalidCastException if it is neither.
                    var multipleChoice = (MultipleChoice)row;
                    multipleChoice.AnswerObject = answer;
                    multipleChoice.AnswerText = answer.AnswerText;
                    multipleChoice.IsCorrect = answer.IsCorrect;
                    ((TesterMultipleChoice)panel.Answers.Last()).AnswerText = answer.AnswerText;
                }
            }
            panel.ShowAnswers();

            var title = new Label
            {
                Dock = DockStyle.Top,
                Height = 40,
                Text = question.QuestionTypeEnum.GetStringValue() + ": " + question.TextSimple
            };
            var form = new Form { Text = "ExamJet example - " + path, Width = 820, Height = 620 };
            // WinForms docks in reverse of the Controls order, so the title added last takes the
            // top edge, the editor sits beneath it, and the panel, added first, fills the rest.
            form.Controls.Add(panel);
            form.Controls.Add(editor);
            form.Controls.Add(title);

            // Blocks until the form is closed, so 0 is returned only after the window goes away.
            Application.Run(form);
            return 0;
        }
    }
}
