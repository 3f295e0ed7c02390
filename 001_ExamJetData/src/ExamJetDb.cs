/*
 * Entity Framework context for the exam data, with one DbSet per table for question banks,
 * students, tests, results, testers, users and application info. Each instance connects with
 * StartupSettings.ConnectionString as it stands at construction, so that string has to be loaded
 * before any context is created. Lazy loading and proxies are off, so related rows come back only
 * when a query asks for them with Include, for example through IncludeMultiple. Callers of the
 * static Context property get whatever instance the ContextProvider delegate builds.
 */
using System;
using System.Data.Entity;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.ExamJet.Tester;
using ExamJet.Domain.ExamJet.User;
using ExamJet.Domain.Shared.Entities;
using ExamJet.Domain.Shared.Entities.Locations;
using ExamJet.Core.Configuration;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.ExamJet.Test;
using ExamJet.Domain.ExamJet.TestResult;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data.Common;

namespace ExamJet.Data
{
    public class ExamJetDb : DbContext
    {
        public static string DatabaseName;

        /// <summary>
        /// Factory behind Context. It must be assigned before Context is read, or invoking the null
        /// delegate throws NullReferenceException.
        /// </summary>
        public static Func<ExamJetDb> ContextProvider;

        /// <summary>
        /// The connection string is read here, so a later change to
        /// StartupSettings.ConnectionString affects only contexts created after that change.
        /// </summary>
        public ExamJetDb() : base(StartupSettings.ConnectionString)
        {
            //Disable lazy loading
            Configuration.LazyLoadingEnabled = false;
            //Disable proxies
            Configuration.ProxyCreationEnabled = false;
        }

        /// <summary>
        /// Each read calls ContextProvider again, so whether callers share one instance depends
        /// entirely on that delegate.
        /// </summary>
        public static ExamJetDb Context
        {
            get
            {
                return ContextProvider();
            }
        }

        /// <summary>
        /// Question Banks
        /// </summary>
        public DbSet<QuestionBank> QuestionBanks { get; set; }
        public DbSet<QuestionCategory> QuestionCategories { get; set; }
        public DbSet<Question> Questions { get; set; }
        public DbSet<Answer> Answers { get; set; }

        /// <summary>
        /// Student
        /// </summary>
        public DbSet<StudentGroup> StudentGroups { get; set; }
        public DbSet<Student> Students { get; set; }

        /// <summary>
        /// Locations
        /// </summary>
        public DbSet<Country> Countries { get; set; }

        /// <summary>
        /// Tests
        /// </summary>
        public DbSet<Test> Tests { get; set; }
        public DbSet<TestQuestionBank> TestQuestionBanks { get; set; }
        public DbSet<TestStudentGroup> TestStudentGroups { get; set; }
        public DbSet<GradingScale> GradingScales { get; set; }
        public DbSet<GradingScaleValue> GradingScaleValues { get; set; }
        public DbSet<TestAccessCode> TestAccessCodes { get; set; }

        /// <summary>
        /// Test Results
        /// </summary>
        public DbSet<TestResult> TestResults { get; set; }
        public DbSet<TestResultQuestion> TestResultQuestions { get; set; }
        public DbSet<TestResultEssayScore> TestResultEssayScores { get; set; }

        /// <summary>
        /// Tester
        /// </summary>
        public DbSet<Tester> Testers { get; set; }
        public DbSet<TesterGroup> TesterGroups { get; set; }
        public DbSet<TesterSettings> TesterSettings { get; set; }

        /// <summary>
        /// User
        /// </summary>
        public DbSet<User> Users { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<RolePermission> RolePermissions { get; set; }

        /// <summary>
        /// Application
        /// </summary>
        public DbSet<ApplicationInfo> ApplicationInfo { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // A null initializer stops Entity Framework from creating or altering the database on
            // first use, so the schema is expected to exist already.
            Database.SetInitializer<ExamJetDb>(null);
            // Marks a category's QuestionBank as optional, so a category row can exist without a
            // bank.
            modelBuilder.Entity<QuestionCategory>().HasOptional(c => c.QuestionBank);

            // Fixes the table name to ApplicationInfo instead of the name Entity Framework's
            // pluralizing convention would choose.
            modelBuilder.Entity<ApplicationInfo>().Map(e => { e.ToTable("ApplicationInfo"); });
        }
    }
}
