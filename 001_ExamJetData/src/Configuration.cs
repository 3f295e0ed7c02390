/*
 * Migrations configuration for ExamJetDb, with automatic migrations turned off.
 */
using System.Data.Entity.Migrations;

namespace ExamJet.Data
{
    public class Configuration : DbMigrationsConfiguration<ExamJetDb>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }
    }

}
