using System;
using System.Linq;
using Birthday.Properties;
using Xunit;
using static Birthday.Tests.Harness;

namespace Birthday.Tests
{
    public class MainListTests
    {
        [Fact]
        public void StartCreatesTheDatabaseAndListsTheComingBirthdays()
        {
            NewDatabase();
            var today = DateTime.Today;
            var main = Program.CreateMainWindow();
            Assert.Equal(new[] { "\t " + strings.NoBDaysComingUp }, Lines(main));
            main.Dispose();

            Add(new BDay("Today", today.AddYears(-30), "c1"), new BDay("Three", today.AddDays(3).AddYears(-40), ""),
                new BDay("Ten", today.AddDays(10).AddYears(-20), ""), new BDay("Later", today.AddDays(20).AddYears(-20), ""));
            main = Program.CreateMainWindow();
            var lines = Lines(main);
            main.Dispose();
            Assert.Equal(3, lines.Count);
            Assert.StartsWith(" -->  " + strings.ListText01 + " 0 " + strings.ListText02, lines[0]);
            Assert.Contains("Today", lines[0]);
            Assert.Contains(strings.ListText05 + " 30", lines[0]);
            Assert.EndsWith("(c1)", lines[0].TrimEnd());
            Assert.StartsWith(" -->  " + strings.ListText01 + " 3 ", lines[1]);
            Assert.StartsWith("      " + strings.ListText01 + "10 ", lines[2]);
            Assert.Contains(today.AddDays(10).Day + strings.ListText04, lines[2]);
        }
    }
}
