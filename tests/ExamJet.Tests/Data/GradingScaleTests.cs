/*
 * Covers grading scales through TestData: insert, edit, default changes and delete in a seeded
 * database. It also runs the rule checks on a level list, reassigns tests so a scale in use can be
 * deleted, checks names without regard to case and looks up levels by score. Level and Levels
 * build unsaved GradingScaleValue rows and the BindingList the rule checks take. Every database
 * test starts from TestDatabase.Create(seed: true), whose default scale is Letter Grades with
 * minimums 90, 75, 50 and 0.
 */
using System.ComponentModel;
using System.Linq;
using ExamJet.Core.Exceptions;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Test;
using Xunit;

namespace ExamJet.Tests.Data
{
    // Job 11: grading scales.
    public class GradingScaleTests
    {
        static GradingScaleValue Level(string name, double min, bool pass, int id = 0)
        {
            return new GradingScaleValue { Id = id, Name = name, MinValue = min, PassingScore = pass };
        }

        static BindingList<GradingScaleValue> Levels(params GradingScaleValue[] values)
        {
            return new BindingList<GradingScaleValue>(values.ToList());
        }

        [Fact]
        public void GradingScales_InsertEditDefaultDelete()
        {
            TestDatabase.Create(seed: true);
            var letters = TestData.GetDefaultGradingScale();
            var scale = new GradingScale { Name = "Pass/Fail", IsDefault = true };
            scale.GradingScaleValues.AddRange(new[] { Level("Pass", 60, true), Level("Fail", 0, false), Level("Gone", 30, false) });
            // Inserting a scale marked IsDefault takes the default away from Letter Grades.
            TestData.InsertGradingScale(scale);
            Assert.Equal(scale.Id, TestData.GetDefaultGradingScale().Id);

            var stored = TestData.GetGradingScaleById(scale.Id);
            var pass = stored.GradingScaleValues.Single(v => v.Name == "Pass");
            pass.MinValue = 50;
            stored.Name = "Pass or Fail";
            stored.IsDefault = false;
            // The edit keeps Pass with a new minimum of 50 and keeps Fail, leaves out Gone and
            // adds Top; the read-back shows Gone removed and Top inserted.
            stored.GradingScaleValues = new[] { pass, stored.GradingScaleValues.Single(v => v.Name == "Fail"), Level("Top", 90, true) }.ToList();
            TestData.EditGradingScale(stored);

            var edited = TestData.GetGradingScaleById(scale.Id);
            Assert.Equal("Pass or Fail", edited.Name);
            Assert.Equal(new[] { "Fail 0", "Pass 50", "Top 90" },
                edited.GradingScaleValues.Select(v => v.Name + " " + v.MinValue).OrderBy(s => s));
            Assert.Equal(new[] { "Letter Grades", "Pass or Fail" }, TestData.GetGradingScales().Select(g => g.Name));

            // Setting Letter Grades as default clears it on Pass or Fail, and editing with
            // IsDefault true moves it back, so exactly one default remains each time.
            TestData.SetDefaultGradingScale(letters.Id);
            Assert.Equal(new[] { true, false }, TestData.GetGradingScales().Select(g => g.IsDefault));
            edited.IsDefault = true;
            TestData.EditGradingScale(edited);
            Assert.Equal(scale.Id, TestData.GetGradingScales().Single(g => g.IsDefault).Id);

            // Deleting the scale that is not used by the test removes it and its levels, leaving
            // only Letter Grades.
            TestData.DeleteGradingScale(scale.Id);
            Assert.Null(TestData.GetGradingScaleById(scale.Id));
            Assert.Equal("Letter Grades", TestData.GetGradingScales().Single().Name);
        }

        [Fact]
        public void LevelRules_PassGoodListAndRefuseBadOnes()
        {
            // A valid list has unique names, strictly falling minimums, passing levels only above
            // failing ones, at least one passing level, and a last level at 0.
            var good = Levels(Level("A", 90, true), Level("B", 75, true), Level("C", 50, true), Level("F", 0, false));
            Assert.True(TestData.GradingLevelNamesAreUnique(good));
            Assert.True(TestData.GradingLevelsDecreasing(good));
            Assert.True(TestData.PassingScoreCheckedCorrectly(good));
            Assert.True(TestData.PassingScoreChecked(good));
            Assert.True(TestData.LastLevelIncluded(good));

            // Each failing list breaks one rule: a repeated name, a blank or null name, equal
            // minimums of 90 and 90, a passing level below a failing one, no passing level, and a
            // last minimum of 10 instead of 0.
            Assert.False(TestData.GradingLevelNamesAreUnique(Levels(Level("A", 90, true), Level("A", 0, false))));
            Assert.False(TestData.GradingLevelNamesAreUnique(Levels(Level("A", 90, true), Level(" ", 0, false))));
            Assert.False(TestData.GradingLevelNamesAreUnique(Levels(Level("A", 90, true), Level(null, 0, false))));
            Assert.False(TestData.GradingLevelsDecreasing(Levels(Level("A", 90, true), Level("B", 90, true), Level("F", 0, false))));
            Assert.False(TestData.PassingScoreCheckedCorrectly(Levels(Level("A", 90, true), Level("B", 50, false), Level("F", 0, true))));
            Assert.False(TestData.PassingScoreChecked(Levels(Level("A", 90, false), Level("F", 0, false))));
            Assert.False(TestData.LastLevelIncluded(Levels(Level("A", 90, true), Level("F", 10, false))));
        }

        [Fact]
        public void DeleteGradingScale_InUseRefusedUntilTestsAreMoved()
        {
            TestDatabase.Create(seed: true);
            var letters = TestData.GetDefaultGradingScale();
            var other = new GradingScale { Name = "Other" };
            other.GradingScaleValues.Add(Level("Any", 0, true));
            TestData.InsertGradingScale(other);

            // The seeded test uses Letter Grades, so its delete throws EntityInUseException until
            // ChangeGradingScales moves the test to Other.
            Assert.True(TestData.GradingScaleUsedInPublishTest(letters.Id));
            Assert.Throws<EntityInUseException>(() => TestData.DeleteGradingScale(letters.Id));
            TestData.ChangeGradingScales(letters, other);
            Assert.Equal(other.Id, TestData.GetTests().Single().GradingScale_Id);
            TestData.DeleteGradingScale(letters.Id);
            Assert.Equal("Other", TestData.GetGradingScales().Single().Name);

            // Passing null as the target leaves the test with no grading scale.
            TestData.ChangeGradingScales(other, null);
            Assert.Null(TestData.GetTests().Single().GradingScale_Id);
        }

        [Fact]
        public void GradingScaleExists_IgnoresCaseAndTheCurrentName()
        {
            TestDatabase.Create(seed: true);

            // The name check ignores case; the second argument is the current name, which is
            // excluded, so keeping a scale's own name in different case is not a clash.
            Assert.True(TestData.GradingScaleExists("letter GRADES"));
            Assert.False(TestData.GradingScaleExists("Percent"));
            Assert.False(TestData.GradingScaleExists("Letter Grades", "letter grades"));
        }

        [Fact]
        public void ScoreLookups_OnLevels90_75_50_0()
        {
            TestDatabase.Create(seed: true);
            var id = TestData.GetDefaultGradingScale().Id;

            // With minimums 90, 75, 50 and 0, 89.9 falls to B and 49.9 to F, while -1 is below
            // every minimum and gives an empty name.
            Assert.Equal(new[] { "A", "B", "B", "C", "F", "" },
                new[] { 100, 89.9, 75, 50, 49.9, -1 }.Select(s => TestData.GetGradingLevelByScore(s, id)));
            // Passing starts at C's minimum of 50, the value GetPassingScore returns; anything
            // below it, including -1, fails.
            Assert.True(TestData.PassedByScore(50, id));
            Assert.False(TestData.PassedByScore(49.9, id));
            Assert.False(TestData.PassedByScore(-1, id));
            Assert.Equal(50, TestData.GetPassingScore(id));
        }
    }
}
