/*
 * Persists, reads and applies the database connection choice, and seeds a new database from XML
 * strings held in DefaultValues. SaveDatabaseSettings writes a DatabaseSettings object into the
 * DbSettings store and encrypts each text value, applying external-server values twice.
 * GetDatabaseSettings reverses this, and LoadConnectionString turns the result into
 * StartupSettings.ConnectionString plus the matching Entity Framework connection factory.
 * ExamJetDb reads that string when constructed, so LoadConnectionString has to run before any
 * seeding method. The seeding methods build entities from XML attributes and save them either
 * through a new ExamJetDb or through the UserData, QuizData, StudentData and TestData helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Xml.Linq;
using ExamJet.Core.Configuration;
using ExamJet.Core.Enumerations;
using ExamJet.Core.Tools;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.ExamJet.TestResult;
using ExamJet.Domain.ExamJet.User;
using ExamJet.Domain.Shared.Entities;
using ExamJet.Domain.Shared.Entities.Locations;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.Data.Properties;
using ExamJet.Core.Helpers;

namespace ExamJet.Data.Tools
{
    public class DatabaseSetup
    {
        #region Connection Test

        /// <summary>
        /// Plain carrier for the connection choice. Which fields matter depends on ConnectionType
        /// and, for external servers, on AuthenticationType.
        /// </summary>
        public class DatabaseSettings
        {
            public DatabaseConnectionType ConnectionType { get; set; }
            public string ServerName { get; set; }
            public AuthenticationType AuthenticationType { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string DatabaseName { get; set; }
            public string LocalDatabasePath { get; set; }
        }

        public static void SaveDatabaseSettings(DatabaseSettings databaseSettings)
        {
            // Resetting before writing clears values left by a previous connection type, such as
            // an old server name after switching to a local file, instead of keeping them beside
            // the new ones.
            var dbSettings = DbSettings.Default;
            //Reset Settings First
            dbSettings.Reset();

            dbSettings.DatabaseConnectionType = (int)databaseSettings.ConnectionType;

            if (databaseSettings.ConnectionType == DatabaseConnectionType.LocalDb)
            {
                // The local file path goes through EncryptStringAES once, while the
                // external-server values below go through it twice. GetDatabaseSettings must undo
                // the same number of passes for each field.
                dbSettings.LocalDatabasePath = Cryptography.EncryptStringAES(databaseSettings.LocalDatabasePath);
            }
            else if (databaseSettings.ConnectionType == DatabaseConnectionType.ExternalDb)
            {
                dbSettings.ServerName = Cryptography.EncryptStringAES(Cryptography.EncryptStringAES(databaseSettings.ServerName));
                dbSettings.AuthenticationType = (int)databaseSettings.AuthenticationType;
                dbSettings.DatabaseName = Cryptography.EncryptStringAES(Cryptography.EncryptStringAES(databaseSettings.DatabaseName));
                // Credentials are stored only for SQL Server authentication. With Windows
                // authentication they stay at their reset values.
                if (dbSettings.AuthenticationType == (int)AuthenticationType.SqlServerAuthentication)
                {
                    dbSettings.UserName = Cryptography.EncryptStringAES(Cryptography.EncryptStringAES(databaseSettings.UserName));
                    dbSettings.Password = Cryptography.EncryptStringAES(Cryptography.EncryptStringAES(databaseSettings.Password));
                }
            }

            // Writes the values set above to the settings store.
            dbSettings.Save();
        }

        /// <summary>
        /// Resets the stored connection values without writing any new ones.
        /// </summary>
        public static void ClearDatabaseSettings()
        {
            var dbSettings = DbSettings.Default;
            dbSettings.Reset();
        }

        /// <summary>
        /// Mirrors SaveDatabaseSettings, decrypting each value as many times as it was encrypted.
        /// Any exception, such as a value that fails to decrypt, makes the method return null
        /// instead of a partly filled object. LoadConnectionString treats that null as having no
        /// connection.
        /// </summary>
        public static DatabaseSettings GetDatabaseSettings()
        {
            var databaseSettings = new DatabaseSettings();

            try
            {
                var dbSettings = DbSettings.Default;

                // The stored integer is cast straight back to the enum. A value matching neither
                // LocalDb nor ExternalDb leaves every text field null.
                databaseSettings.ConnectionType = (DatabaseConnectionType)dbSettings.DatabaseConnectionType;

                if (databaseSettings.ConnectionType == DatabaseConnectionType.LocalDb)
                {
                    databaseSettings.LocalDatabasePath = Cryptography.DecryptStringAES(dbSettings.LocalDatabasePath);
                }
                else if (databaseSettings.ConnectionType == DatabaseConnectionType.ExternalDb)
                {
                    databaseSettings.ServerName = Cryptography.DecryptStringAES(Cryptography.DecryptStringAES(dbSettings.ServerName));
                    databaseSettings.AuthenticationType = (AuthenticationType)dbSettings.AuthenticationType;
                    databaseSettings.DatabaseName = Cryptography.DecryptStringAES(Cryptography.DecryptStringAES(dbSettings.DatabaseName));
                    if (databaseSettings.AuthenticationType == AuthenticationType.SqlServerAuthentication)
                    {
                        databaseSettings.UserName = Cryptography.DecryptStringAES(Cryptography.DecryptStringAES(dbSettings.UserName));
                        databaseSettings.Password = Cryptography.DecryptStringAES(Cryptography.DecryptStringAES(dbSettings.Password));
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return databaseSettings;
        }

        /// <summary>
        /// Builds StartupSettings.ConnectionString from the given settings, or from the stored ones
        /// when none are passed. Each incomplete case sets the string to empty and returns, leaving
        /// StartupSettings.DatabaseConnectionType as it was. The incomplete cases are no settings,
        /// a blank path, a blank server or database name, a blank SQL user, and an unknown
        /// authentication type.
        /// </summary>
        public void LoadConnectionString(DatabaseSettings databaseSettings = null)
        {
            var dbSettings = databaseSettings ?? GetDatabaseSettings();

            if (dbSettings == null)
            {
                //Reset Connections
                StartupSettings.ConnectionString = string.Empty;
                return;
            }

            if (dbSettings.ConnectionType == DatabaseConnectionType.LocalDb)
            {
                if (dbSettings.LocalDatabasePath.Trim() == string.Empty)
                {
                    StartupSettings.ConnectionString = string.Empty;
                    return;
                }

                var sqlBuilder = new SqlCeConnectionStringBuilder();
                sqlBuilder.DataSource = dbSettings.LocalDatabasePath;

                StartupSettings.LocalDatabasePath = dbSettings.LocalDatabasePath;
                StartupSettings.ConnectionString = sqlBuilder.ConnectionString;
                StartupSettings.DatabaseConnectionType = DatabaseConnectionType.LocalDb;

                // Points Entity Framework's default connection factory at the SQL Server Compact
                // 4.0 provider, so that contexts given this raw connection string open a SqlCe
                // connection.
                Database.DefaultConnectionFactory = new SqlCeConnectionFactory("System.Data.SqlServerCe.4.0");
            }
            else if (dbSettings.ConnectionType == DatabaseConnectionType.ExternalDb)
            {
                if (dbSettings.ServerName.Trim() == string.Empty || dbSettings.DatabaseName.Trim() == string.Empty)
                {
                    StartupSettings.ConnectionString = string.Empty;
                    return;
                }

                // This is set before the authentication checks, so the factory switches to SQL
                // Server even when one of those checks then clears the connection string.
                Database.DefaultConnectionFactory = new SqlConnectionFactory();

                // Example: server srv and database db with Windows authentication give Data
                // Source=srv;Initial Catalog=db;Integrated Security=True.
                var sqlBuilder = new SqlConnectionStringBuilder
                {
                    DataSource = dbSettings.ServerName,
                    InitialCatalog = dbSettings.DatabaseName
                };

                switch (dbSettings.AuthenticationType)
                {
                    case AuthenticationType.WindowsAuthentication:
                        sqlBuilder.IntegratedSecurity = true;
                        break;
                    case AuthenticationType.SqlServerAuthentication:
                        sqlBuilder.IntegratedSecurity = false;
                        // SQL Server authentication needs a non-blank user name, but an empty
                        // password is accepted as is.
                        if (dbSettings.UserName.Trim() == string.Empty)
                        {
                            StartupSettings.ConnectionString = string.Empty;
                            return;
                        }
                        sqlBuilder.UserID = dbSettings.UserName;
                        sqlBuilder.Password = dbSettings.Password;
                        break;
                    default:
                        StartupSettings.ConnectionString = string.Empty;
                        return;
                }

                // The connection type is recorded only after a complete string has been built.
                StartupSettings.ConnectionString = sqlBuilder.ConnectionString;
                StartupSettings.DatabaseConnectionType = DatabaseConnectionType.ExternalDb;
            }

        }
        #endregion

        #region Database Seed

        /// <summary>
        /// Reads grading scales from the DefaultValues.GradingScales XML. Each GradingScale element
        /// becomes a scale, and each GradingLevel under it becomes a value linked to that scale by
        /// navigation property. Everything is added to one context and written in a single
        /// SaveChanges, so Entity Framework inserts each scale before its values. A missing
        /// attribute throws when .Value is read, and boolean and number attributes must be strings
        /// that Convert can parse.
        /// </summary>
        public static void InsertDefaultGradingScales()
        {
            var xml = XDocument.Parse(DefaultValues.GradingScales);

            using (var context = new ExamJetDb())
            {
                foreach (var element in xml.Descendants("GradingScale"))
                {
                    var gradingScale = new GradingScale
                    {
                        Name = element.Attribute("name").Value,
                        IsDefault = Convert.ToBoolean(element.Attribute("isDefault").Value)
                    };

                    context.GradingScales.Add(gradingScale);

                    // Descendants finds GradingLevel elements at any depth under the current
                    // GradingScale element.
                    foreach (var gradingLevel in element.Descendants("GradingLevel"))
                    {
                        var gradingValue = new GradingScaleValue
                        {
                            GradingScale = gradingScale,
                            Name = gradingLevel.Attribute("name").Value,
                            MinValue = Convert.ToDouble(gradingLevel.Attribute("minValue").Value),
                            PassingScore = Convert.ToBoolean(gradingLevel.Attribute("passingScore").Value),
                            Description = gradingLevel.Attribute("description").Value,
                            OrderNo = Convert.ToInt32(gradingLevel.Attribute("orderNo").Value)
                        };

                        context.GradingScaleValues.Add(gradingValue);
                    }
                }

                context.SaveChanges();
            }

        }

        /// <summary>
        /// Same pattern for countries: one Country per Country element, with its name and two ISO
        /// codes, all saved together in one SaveChanges.
        /// </summary>
        public static void InsertDefaultCountries()
        {
            var xml = XDocument.Parse(DefaultValues.Countries);

            using (var context = new ExamJetDb())
            {
                foreach (var element in xml.Descendants("Country"))
                {
                    var country = new Country
                    {
                        Name = element.Attribute("name").Value,
                        Iso = element.Attribute("iso").Value,
                        Iso3 = element.Attribute("iso3").Value
                    };

                    context.Countries.Add(country);
                }

                context.SaveChanges();
            }

        }

        /// <summary>
        /// Creates each role from DefaultValues.Roles through UserData.InsertRole. Each User
        /// element inside that role is then passed to UserData.InsertUser with the role already in
        /// its Roles list. The role goes in before its users, which carry it in that list.
        /// </summary>
        public static void InsertDefaultRoles()
        {
            var xml = XDocument.Parse(DefaultValues.Roles);

            foreach (var element in xml.Descendants("Role"))
            {
                var role = new Role
                {
                    RolePermissions = new List<RolePermission>(),
                    Name = element.Attribute("name").Value,
                    BuiltIn = Convert.ToBoolean(element.Attribute("builtIn").Value)
                };

                UserData.InsertRole(role);

                foreach (var user in element.Descendants("User"))
                {
                    // The password attribute is stored as its ComputeSha512Hash result, not as the
                    // raw text. The last-login date starts empty.
                    var userModel = new User
                    {
                        Roles = new List<Role>(),
                        PersonalInfo = new PersonalInfo(),
                        ContactInfo = new ContactInfo(),
                        UserName = user.Attribute("userName").Value,
                        Password = Cryptography.ComputeSha512Hash(user.Attribute("password").Value),
                        IsActive = Convert.ToBoolean(user.Attribute("isActive").Value),
                        BuiltIn = Convert.ToBoolean(user.Attribute("builtIn").Value),
                        DateCreated = DateTime.Now,
                        DateLastLogin = null
                    };
                    // The user's name attribute fills only PersonalInfo.FirstName.
                    userModel.PersonalInfo.FirstName = user.Attribute("name").Value;
                    userModel.Roles.Add(role);

                    UserData.InsertUser(userModel);
                }
            }
        }

        /// <summary>
        /// Loads sample question banks, student groups and one test. Banks, categories, questions
        /// and answers are inserted top-down, with each category, question and answer saved in its
        /// own short-lived ExamJetDb. The next level needs its parent's database-generated Id. Only
        /// the last bank read is linked to the sample test.
        /// </summary>
        public static void InsertSampleData()
        {
            // This stays 0 if the XML holds no QuestionBank element, and the test then links to
            // bank Id 0.
            int questionBankId = 0;

            //Question Bank
            var xmlQuestionBank = XDocument.Parse(DefaultValues.QuestionBanks);

            foreach (var element in xmlQuestionBank.Descendants("QuestionBank"))
            {
                //Question Bank

                var questionBank = new QuestionBank()
                {
                    Name = element.Attribute("name").Value,
                    CreateDate = DateTime.Now,
                    ModifyDate = null
                };

                QuizData.InsertQuestionBank(questionBank);

                //Store the last inserted question banks Id for Sample Test
                questionBankId = questionBank.Id;

                //Category
                foreach (var category in element.Descendants("Category"))
                {
                    //Insert Question Category
                    var questionCategory = new QuestionCategory()
                    {
                        QuestionBank_Id = questionBank.Id,
                        Text = category.Attribute("name").Value,
                    };

                    // Saving at once fills in questionCategory.Id for the questions created below.
                    using (var db = new ExamJetDb())
                    {
                        db.QuestionCategories.Add(questionCategory);
                        db.SaveChanges();
                    }

                    //Question
                    foreach (var questionElement in category.Descendants("Question"))
                    {
                        // Lets the Windows Forms message loop run between questions, so the window
                        // keeps responding during a long import.
                        Application.DoEvents();

                        //Insert Question
                        var question = new Question()
                        {
                            QuestionBank_Id = questionBank.Id,
                            Category_Id = questionCategory.Id,
                            Text = questionElement.Attribute("text").Value.StringToRtf(),
                            TextSimple = questionElement.Attribute("text").Value,
                            CreateDate = DateTime.Now,
                            ModifyDate = null,
                            Points = Convert.ToDouble(questionElement.Attribute("points").Value),
                            QuestionType = Convert.ToInt32(questionElement.Attribute("questionType").Value),
                        };

                        // Text holds the XML text converted with StringToRtf, while TextSimple
                        // keeps it as plain text. The question is saved before its answers so that
                        // question.Id can serve as their Question_Id.
                        using (var db = new ExamJetDb())
                        {
                            db.Questions.Add(question);
                            db.SaveChanges();

                        }

                        //Answer
                        foreach (var answerElement in questionElement.Descendants("Answer"))
                        {
                            //Insert Answer
                            var answer = new Answer()
                            {
                                Question_Id = question.Id,
                                AnswerText = answerElement.Attribute("text").Value.StringToRtf(),
                                AnswerTextSimple = answerElement.Attribute("text").Value,
                                IsCorrect = Convert.ToBoolean(answerElement.Attribute("isCorrect").Value)
                            };

                            // Answers follow the same pattern: RTF in AnswerText, plain text in
                            // AnswerTextSimple, and one save per answer.
                            using (var db = new ExamJetDb())
                            {
                                db.Answers.Add(answer);
                                db.SaveChanges();

                            }
                        }
                    }
                }
            }

            //Student
            var xmlStudent = XDocument.Parse(DefaultValues.StudentGroups);

            foreach (var element in xmlStudent.Descendants("StudentGroup"))
            {
                //Student Group

                var studentGroup = new StudentGroup
                {
                    Name = element.Attribute("name").Value,
                };

                // The group is inserted before its students, which refer to it through Group_Id.
                StudentData.InsertStudentGroup(studentGroup);

                foreach (var studentElement in element.Descendants("Student"))
                {
                    //Insert Student
                    var student = new Student
                    {
                        PersonalInfo = new PersonalInfo(),
                        ContactInfo = new ContactInfo(),
                        Group_Id = studentGroup.Id
                    };
                    student.PersonalInfo.FirstName = studentElement.Attribute("firstName").Value;
                    student.PersonalInfo.LastName = studentElement.Attribute("lastName").Value;
                    // The sex attribute must be an integer string for Convert.ToInt32. The birth
                    // date is left empty.
                    student.PersonalInfo.Sex = Convert.ToInt32(studentElement.Attribute("sex").Value);
                    student.PersonalInfo.DateBirth = null;

                    StudentData.InsertStudent(student);
                }
            }

            //Test
            var test = new Test
            {
                Name = DefaultValues.Test,
                CreateDate = DateTime.Now,
                QuestionBanks = new List<TestQuestionBank>(),
                StudentGroups = new List<TestStudentGroup>(),
                TestTimeLimitType = TestTimeLimit.NoTimeLimit,
                AttemptLimit = 10,
                GradeBy = TestGradeBy.HighestScore,
                TestAvailability = TestAvailability.AvailableNow,
                TestAuthorizationType = TestAuthorizationType.AnonymousTesting,
                NumberOfQuestions = 40,
                ShowTestResults = true,
                SaveTestResults = true,
                TestBreakTime = null,
                LicenseAgreement = null,
                TestInstructions = null,
                ViewQuestionList = false,
                AllowFlagQuestions = false,
                ShowPoints = true,
                ShowExplanations = true,
                ShuffleQuestions = ShuffleQuestions.DoNotShuffle,
                ShuffleAnswers = ShuffleAnswers.DoNotShuffle
            };

            //Question Bank
            var testQuestionBank = new TestQuestionBank()
            {
                Test = test,
                QuestionBank_Id = questionBankId
            };

            // The sample test has no time limit, up to 10 attempts graded by highest score,
            // anonymous access, 40 questions, no shuffling, and the last imported bank as its only
            // question bank.
            test.QuestionBanks.Add(testQuestionBank);

            //Grading Scale
            var gradingScale = TestData.GetDefaultGradingScale();
            // If TestData.GetDefaultGradingScale returns null, the null-conditional leaves
            // GradingScale_Id null and the test has no grading scale.
            test.GradingScale_Id = gradingScale?.Id;

            //Student Access Codes
            var students = new List<Student>();

            foreach (var studentGroup in test.StudentGroups)
            {
                var currentStudents = StudentData.GetStudentsByGroup(Convert.ToInt32(studentGroup.StudentGroup_Id));
                students.AddRange(currentStudents);
            }

            foreach (var student in students)
            {
                var testAccessCode = new TestAccessCode()
                {
                    Test = test,
                    Student_Id = student.Id,
                    AccessCode = TestData.GenerateAccessCodeString(),
                    GenerateDate = DateTime.Now
                };

                test.AccessCodes.Add(testAccessCode);
            }

            // The test, its question bank link and its access codes go to TestData.InsertTest in a
            // single call.
            TestData.InsertTest(test);

        }

        #endregion
    }
}
