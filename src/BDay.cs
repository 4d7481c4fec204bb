/*
 * One person in the BirthDays table. By EF Core convention, the int Id is its key.
 */
using System;

namespace Birthday
{
    public class BDay
    {
        public BDay()
        {
        }

        /// <summary>
        /// Leaves Id at 0, so the database assigns it when the row is saved.
        /// </summary>
        public BDay(string name, DateTime born, string comment)
        {
            Name = name;
            Born = born;
            Comment = comment;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime Born { get; set; }
        public string Comment { get; set; }
    }
}
