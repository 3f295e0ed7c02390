/*
 * Holds a student record with personal and contact data and an optional group and country. It
 * derives an age and a display name straight from PersonalInfo.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ExamJet.Domain.Shared.Entities;
using ExamJet.Domain.Shared.Entities.Locations;

namespace ExamJet.Domain.ExamJet.Student
{
    public class Student
    {
        public int Id { get; set; }

        public PersonalInfo PersonalInfo { get; set; }
        public ContactInfo ContactInfo { get; set; }

        [ForeignKey("Group_Id")]
        public StudentGroup Group { get; set; }
        public int? Group_Id { get; set; }

        [ForeignKey("Country_Id")]
        public Country Country { get; set; }
        public int? Country_Id { get; set; }

        /// <summary>
        /// Returns 0 when there is no birth date. Counts whole years, so it goes up on the birthday.
        /// Throws if PersonalInfo is null.
        /// </summary>
        public int Age
        {
            get
            {
                if (PersonalInfo.DateBirth == null)
                {
                    return 0;
                }

                // Subtracts calendar years first, then takes one off when this year's birthday has
                // not come yet. For example, someone born in June and checked in March, 24
                // calendar years later, gets 24 - 1 = 23.
                var age = DateTime.Now.Year - PersonalInfo.DateBirth.Value.Year;
                return PersonalInfo.DateBirth.Value.Date > DateTime.Today.AddYears(-age) ? age - 1 : age;
            }
        }

        public string FullName
        {
            get
            {
                // Builds "First Last" and adds ", Middle" only when a middle name is present, so
                // A, B, C gives "A B, C". A null PersonalInfo throws here too.
                return string.Format("{0} {1}{2}", PersonalInfo.FirstName, PersonalInfo.LastName,
                                     !string.IsNullOrEmpty(PersonalInfo.MiddleName)
                                         ? ", " + PersonalInfo.MiddleName
                                         : string.Empty);
            }
        }
    }
}
