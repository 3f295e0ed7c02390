/*
 * Holds a person's name, birth date and sex, with sex stored as a nullable int.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Domain.Shared.Entities
{
    public class PersonalInfo
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public DateTime? DateBirth { get; set; }
        public int? Sex { get; set; }

        /// <summary>
        /// Casts to and from Sex in both directions, null to null. Range limits validated values to
        /// 0 and 1.
        /// </summary>
        [Range(0, 1)]
        public Sex? SexEnum
        {
            get
            {
                return (Sex?) Sex;
            }
            set
            {
                Sex = (int?) value;
            }
        }
    }
}
