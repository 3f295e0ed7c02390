/*
 * Holds a user account with its login name, password, status flags, dates, personal and contact
 * data and roles, and builds a display name from it.
 */
using System;
using System.Collections.Generic;
using ExamJet.Domain.Shared.Entities;

namespace ExamJet.Domain.ExamJet.User
{
    public class User
    {
        public int Id { get; set; }

        public string UserName { get; set; }
        public string Password { get; set; }
        public bool BuiltIn { get; set; }
        public bool IsActive { get; set; }
        public bool AccountLocked { get; set; }
        public DateTime? DateLastLogin { get; set; }
        public DateTime DateCreated { get; set; }
        public PersonalInfo PersonalInfo { get; set; }
        public ContactInfo ContactInfo { get; set; }
        /// <summary>
        /// Not created here, so it stays null until it is set or loaded.
        /// </summary>
        public List<Role> Roles { get; set; }

        public string FullName
        {
            get
            {
                // Gives "First Last" plus ", Middle" only for a non-empty middle name. It throws
                // when PersonalInfo is null.
                return string.Format("{0} {1}{2}", PersonalInfo.FirstName, PersonalInfo.LastName,
                                     !string.IsNullOrEmpty(PersonalInfo.MiddleName)
                                         ? ", " + PersonalInfo.MiddleName
                                         : string.Empty);
            }
        }
    }
}
