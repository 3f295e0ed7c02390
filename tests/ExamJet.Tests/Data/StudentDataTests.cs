/*
 * Exercises StudentData on a freshly created database in each test. It covers creating, renaming,
 * looking up and deleting groups, editing and deleting students, and the name rules that refuse a
 * group. It also checks the access codes that follow students in and out of groups linked to a
 * test. Age is checked on in-memory Student objects with no database.
 */
using System;
using System.Linq;
using ExamJet.Core.Exceptions;
using ExamJet.Data;
using ExamJet.Data.Data;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.Shared.Entities;
using Xunit;

namespace ExamJet.Tests.Data
{
    // Job 7: groups and students.
    public class StudentDataTests
    {
        [Fact]
        public void GroupsAndStudents_InsertEditParentCountsDelete()
        {
            TestDatabase.Create();
            var parent = new StudentGroup { Name = "School" };
            StudentData.InsertStudentGroup(parent);
            var child = new StudentGroup { Name = "Class", Parent_Id = parent.Id };
            StudentData.InsertStudentGroup(child);
            // The edit object carries only the Id and the new name, which is enough for the rename
            // to appear in the listing below.
            StudentData.EditStudentGroup(new StudentGroup { Id = child.Id, Name = "Class 1" });
            child.Parent = parent;
            Assert.Equal("School", StudentData.GetParentStudentGroup(child).Name);
            // A top-level group has no parent, so null is returned.
            Assert.Null(StudentData.GetParentStudentGroup(parent));
            // The listing puts School before Class 1, which is not alphabetical order.
            Assert.Equal(new[] { "School", "Class 1" }, StudentData.GetStudentGroups().Select(g => g.Name));

            var ann = Make.Student(child.Id, "Ann", "Lee");
            Make.Student(child.Id, "Bob", "Ray");
            Assert.Equal(2, StudentData.StudentCountInGroup(child.Id));
            // The edit sets the group through the Group object rather than Group_Id and sends
            // Country_Id 0. The read-back shows Group_Id set to the parent's Id and Country_Id
            // stored as null.
            StudentData.EditStudent(new Student
            {
                Id = ann.Id, Group = parent, Country_Id = 0,
                PersonalInfo = new PersonalInfo { FirstName = "Anna", LastName = "Lee" },
                ContactInfo = new ContactInfo { City = "Oslo" }
            });
            var edited = StudentData.GetStudent(ann.Id);
            Assert.Equal(new object[] { "Anna Lee", "Oslo", parent.Id, null },
                new object[] { edited.FullName, edited.ContactInfo.City, edited.Group_Id, edited.Country_Id });
            Assert.Equal("Bob", StudentData.GetStudentsByGroup(child.Id).Single().PersonalInfo.FirstName);

            StudentData.DeleteStudent(ann.Id);
            Assert.Null(StudentData.GetStudent(ann.Id));
            // Deleting a student that no longer exists throws instead of doing nothing.
            Assert.Throws<EntityNotFoundException>(() => StudentData.DeleteStudent(ann.Id));
            StudentData.DeleteStudentGroup(child.Id);
            Assert.Null(StudentData.GetStudentGroup(child.Id));
            // Bob was still in the deleted group, so he is gone too and the count is 0.
            Assert.Equal(0, StudentData.StudentCountInGroup(child.Id));
        }

        [Fact]
        public void Age_CountsWholeYearsUpToTheBirthday()
        {
            // A birthday exactly 20 years ago today gives 20, while one day later gives 19 because
            // this year's birthday has not yet come.
            Assert.Equal(20, new Student { PersonalInfo = new PersonalInfo { DateBirth = DateTime.Today.AddYears(-20) } }.Age);
            Assert.Equal(19, new Student { PersonalInfo = new PersonalInfo { DateBirth = DateTime.Today.AddYears(-20).AddDays(1) } }.Age);
        }

        [Fact]
        public void GroupNames_EmptyDuplicateAndMissingRefused()
        {
            TestDatabase.Create();
            var a = Make.Group("A");
            Make.Group("B");

            // A name of spaces only counts as empty, and duplicates are found regardless of case,
            // so "a" clashes with A.
            Assert.Throws<EntityIsEmptyException>(() => StudentData.InsertStudentGroup(new StudentGroup { Name = "  " }));
            Assert.Throws<EntityAlreadyExistsException>(() => StudentData.InsertStudentGroup(new StudentGroup { Name = "a" }));
            // Renaming applies the same rules, and B is already taken by another group.
            Assert.Throws<EntityIsEmptyException>(() => StudentData.EditStudentGroup(new StudentGroup { Id = a, Name = "" }));
            Assert.Throws<EntityAlreadyExistsException>(() => StudentData.EditStudentGroup(new StudentGroup { Id = a, Name = "B" }));
            Assert.Throws<EntityNotFoundException>(() => StudentData.EditStudentGroup(new StudentGroup { Id = 99, Name = "C" }));
            Assert.Throws<EntityNotFoundException>(() => StudentData.DeleteStudentGroup(99));
        }

        [Fact]
        public void InsertStudent_InGroupOfTest_GetsAccessCode()
        {
            TestDatabase.Create();
            var group = Make.Group("G");
            var test = Make.Test("T");
            // The link exists before the students do, so inserting a student into a linked group
            // creates that student's code. Bob, in an unlinked group, gets none.
            Make.Link(test, group);

            var s = Make.Student(group, "Ann", "Lee");
            Make.Student(Make.Group("Other"), "Bob", "Ray");

            var code = Make.Codes(test.Id).Single();
            Assert.Equal(s.Id, code.Student_Id);
            // Issued codes are eight characters long.
            Assert.Equal(8, code.AccessCode.Length);
        }

        [Fact]
        public void DeleteStudentGroup_TakesStudentsAndTheirCodes()
        {
            TestDatabase.Create();
            var linked = Make.Group("Linked", "Ann", "Bob");
            var test = Make.Test("T");
            Make.Link(test, linked);
            // A student moved out of the linked group keeps the code it got there.
            var moved = StudentData.GetStudentsByGroup(linked).First();
            var group = new StudentGroup { Name = "G" };
            StudentData.InsertStudentGroup(group);
            // The student is moved by setting the Group object and saving through EditStudent.
            moved.Group = group;
            StudentData.EditStudent(moved);
            Make.Student(group.Id, "Cy", "Fox");

            // Deleting G removes both the moved student and Cy, and the code the moved student got
            // in Linked goes with it.
            StudentData.DeleteStudentGroup(group.Id);

            Assert.Null(StudentData.GetStudent(moved.Id));
            Assert.Equal(0, StudentData.StudentCountInGroup(group.Id));
            // The one code left belongs to the student still in Linked, which is also the only
            // student left in the table.
            Assert.NotEqual(moved.Id, Make.Codes(test.Id).Single().Student_Id);
            using (var db = new ExamJetDb())
                Assert.Equal(1, db.Students.Count());
        }
    }
}
