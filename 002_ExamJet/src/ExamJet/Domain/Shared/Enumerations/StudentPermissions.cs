/*
 * Permission codes for actions on students and student groups, numbered 1401 to 1407. Each member
 * carries a StringValue display name and an AccessDeniedText message for when the action is
 * refused. The values are set explicitly, so a stored code keeps its meaning even if members are
 * reordered.
 */
namespace ExamJet.Domain.Shared.Enumerations
{
    public enum StudentPermissions
    {
        [StringValue("View Students")]
        [AccessDeniedText("You are not allowed to view students.")]
        ViewStudents = 1401,

        [StringValue("Add Student")]
        [AccessDeniedText("You are not allowed to add a new student.")]
        AddStudent = 1402,

        [StringValue("Edit Student")]
        [AccessDeniedText("You are not allowed to edit a student.")]
        EditStudent = 1403,

        [StringValue("Delete Student")]
        [AccessDeniedText("You are not allowed to delete a student.")]
        DeleteStudent = 1404,

        /// <summary>
        /// Group actions continue the same numbering after the four per-student actions.
        /// </summary>
        [StringValue("Add Student Group")]
        [AccessDeniedText("You are not allowed to add a new student group.")]
        AddStudentGroup = 1405,

        [StringValue("Edit Student Group")]
        [AccessDeniedText("You are not allowed to edit a student group.")]
        EditStudentGroup = 1406,

        [StringValue("Delete Student Group")]
        [AccessDeniedText("You are not allowed to delete a student group.")]
        DeleteStudentGroup = 1407,
    }
}
