/*
 * Records one login: the user, the time and the name entered.
 */
using System;

namespace ExamJet.Domain.ExamJet.User
{
    public class UserLogin
    {
        public int Id { get; set; }

        public User User { get; set; }

        public DateTime DateLogin { get; set; }
        public string LoginName { get; set; }
    }
}
