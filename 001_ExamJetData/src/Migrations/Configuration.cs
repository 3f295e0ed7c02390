/*
 * Migrations configuration for ExamJetDb that disallows automatic migrations and data loss and
 * seeds nothing.
 */
using System.Data.Entity.Migrations;

namespace ExamJet.Data.Migrations
{
    internal sealed class Configuration : DbMigrationsConfiguration<ExamJetDb>
    {


        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
            AutomaticMigrationDataLossAllowed = false;
        }

        protected override void Seed(ExamJetDb context)
        {
        }


    }
}
