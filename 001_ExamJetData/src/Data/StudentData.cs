/*
 * Reads and changes student groups and students through ExamJetDb. Each method opens its own
 * context in a using block and disposes it before returning, so returned entities are no longer
 * tracked and each write is saved by a single SaveChanges call. Adding a student also gives it an
 * access code for every test assigned to its group. Deleting a student or a group first removes
 * the access codes and students that point at it, all in the same save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamJet.Core.Exceptions;
using ExamJet.Domain.ExamJet.Student;
using ExamJet.Domain.ExamJet.Test;

namespace ExamJet.Data.Data
{
    public class StudentData
    {
        public static List<StudentGroup> GetStudentGroups()
        {
            using(var context = new ExamJetDb())
            {
                return context.StudentGroups.ToList();
            }
        }

        public static StudentGroup GetStudentGroup(int groupId)
        {
            using (var context = new ExamJetDb())
            {
                // Returns null when no group has that id.
                return context.StudentGroups.FirstOrDefault(c => c.Id == groupId);
            }
        }

        public static StudentGroup GetParentStudentGroup(StudentGroup group)
        {
            using (var context = new ExamJetDb())
            {
                // Reads the parent's key, so a group with no parent gives null.
                return context.StudentGroups.FirstOrDefault(c => c.Id == group.Parent_Id);
            }
        }

        public static void InsertStudentGroup(StudentGroup group)
        {
            using(var context = new ExamJetDb())
            {
                // A null Name throws NullReferenceException here, and a blank or whitespace-only
                // name is rejected.
                if(group.Name.Trim() == string.Empty)
                {
                    throw new EntityIsEmptyException("Student Group name is empty");
                }

                // The duplicate check compares the name as given, untrimmed, and the database
                // performs the comparison, so its rules decide case matching.
                if(context.StudentGroups.Count(c => c.Name == group.Name) > 0)
                {
                    throw new EntityAlreadyExistsException("Student Group already exists");
                }
                context.StudentGroups.Add(group);
                context.SaveChanges();
            }
        }

        public static void EditStudentGroup(StudentGroup group)
        {
            using (var context = new ExamJetDb())
            {
                if(group.Name.Trim() == string.Empty)
                {
                    throw new EntityIsEmptyException("Student Group name is empty");
                }

                var originalGroup = context.StudentGroups.FirstOrDefault(c => c.Id == group.Id);

                if(originalGroup == null)
                {
                    throw new EntityNotFoundException("Student Group not found");
                }
                
                //check that no other group already has the same name
                if (context.StudentGroups.Where(c => c.Name== group.Name).Count(c => c.Id != group.Id) > 0)
                {
                    throw new EntityAlreadyExistsException("Student Group already exists");
                }

                // Only Name is copied from the passed group; its parent and other fields stay as
                // stored. The duplicate query excludes the group's own id, so saving a group under
                // its current name passes.
                originalGroup.Name = group.Name;

                context.SaveChanges();
            }
        }

        public static void DeleteStudentGroup(int groupId)
        {
            using (var context = new ExamJetDb())
            {
                var studentGroup = context.StudentGroups.SingleOrDefault(c => c.Id == groupId);
                if (studentGroup == null)
                    throw new EntityNotFoundException("Student Group not found.");

                #region concerning TestAccessCode.Student

                // Dependents go first: the access codes of the group's students, then the
                // students, then the group. All are saved together, so a failure leaves nothing
                // deleted.
                context.TestAccessCodes.Where(c => c.Student.Group.Id == groupId).ToList().ForEach(c => context.TestAccessCodes.Remove(c));

                #endregion

                #region concerning Student.Group
                context.Students.Where(a => a.Group.Id == groupId).ToList().ForEach(a => context.Students.Remove(a));
                #endregion
                
                context.StudentGroups.Remove(studentGroup);
                context.SaveChanges();
                
            }
        }

        public static int StudentCountInGroup(int groupId)
        {
            using (var context = new ExamJetDb())
            {
                // Counts only students whose Group is this group; students of its child groups are
                // not included.
                return context.Students.Count(c => c.Group.Id == groupId);
            }
        }

        public static void InsertStudent(Student student)
        {
            using (var context = new ExamJetDb())
            {
                context.Students.Add(student);

                #region generate TestAccessCode for all tests in this student's group
                // Finds tests linked to the student's group through their StudentGroups rows,
                // keyed by student.Group_Id, so that key must be set on the new student. Each such
                // test gets one new code.
                var testsInGroup = context.Tests.Where(c => c.StudentGroups.Any(x => x.StudentGroup_Id == student.Group_Id)).ToList();
                foreach (var test in testsInGroup)
                {
                    // Linked through the navigation, so the code gets the new student's key on SaveChanges.
                    var tac = new TestAccessCode
                    {
                        Test = test,
                        Student = student,
                        AccessCode = TestData.GenerateAccessCodeString(),
                        GenerateDate = DateTime.Now
                    };
                    test.AccessCodes.Add(tac);
                }
                #endregion

                // One save inserts the student and all of its new access codes together.
                context.SaveChanges();
            }
        }

        public static void EditStudent(Student student)
        {
            using (var context = new ExamJetDb())
            {
                var originalStudent = context.Students.SingleOrDefault(c => c.Id == student.Id);
                if (originalStudent == null)
                {
                    throw new EntityNotFoundException("Student not found.");
                }
                // Reads student.Group.Id, so the passed student needs Group set.
                originalStudent.Group_Id = student.Group.Id;
                // Only the fields listed below are copied; anything else in PersonalInfo or
                // ContactInfo keeps its stored value.
                originalStudent.PersonalInfo.FirstName = student.PersonalInfo.FirstName;
                originalStudent.PersonalInfo.LastName = student.PersonalInfo.LastName;
                originalStudent.PersonalInfo.DateBirth = student.PersonalInfo.DateBirth;
                originalStudent.PersonalInfo.SexEnum = student.PersonalInfo.SexEnum;
                originalStudent.ContactInfo.Address1 = student.ContactInfo.Address1;
                originalStudent.ContactInfo.Address2 = student.ContactInfo.Address2;
                originalStudent.ContactInfo.City = student.ContactInfo.City;
                originalStudent.ContactInfo.Zip = student.ContactInfo.Zip;
                originalStudent.ContactInfo.State = student.ContactInfo.State;
                // A Country_Id that is zero, negative or null clears the country: 0 becomes null,
                // while 7 stays 7.
                originalStudent.Country_Id = (student.Country_Id > 0) ? student.Country_Id : null;
                originalStudent.ContactInfo.Phone1 = student.ContactInfo.Phone1;
                originalStudent.ContactInfo.Email = student.ContactInfo.Email;
                
                context.SaveChanges();
            }
        }

        public static List<Student> GetStudentsByGroup(int groupId)
        {
            using (var context = new ExamJetDb())
            {
                return context.Students.Where(c => c.Group.Id == groupId).ToList();
            }
        }

        public static Student GetStudent(int studentId)
        {
            using (var context = new ExamJetDb())
            {
                // Returns null when no student has that id.
                return context.Students.FirstOrDefault(c => c.Id == studentId);
            }
        }

        public static void DeleteStudent(int studentId)
        {
            using (var context = new ExamJetDb())
            {
                var student = context.Students.SingleOrDefault(c => c.Id == studentId);

                #region concerning TestAccessCode.Student
                // The codes are queued for removal before the not-found check. If the student is
                // missing, the exception is thrown before SaveChanges, so nothing is removed.
                context.TestAccessCodes.Where(c => c.Student.Id == studentId).ToList().ForEach(c => context.TestAccessCodes.Remove(c));
                #endregion

                if (student == null)
                    throw new EntityNotFoundException("Student not found.");
                context.Students.Remove(student);
                context.SaveChanges();
            }
        }
    }
}
