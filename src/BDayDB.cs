using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Birthday
{
    /// <summary>
    /// The SQLite database file beside the program. Queries do not track, so every context reads
    /// what the others have saved.
    /// </summary>
    public class BDayDB : DbContext
    {
        public DbSet<BDay> BirthDays { get; set; }
        public DbSet<Konfiguration> Config { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Birthday.db");
            optionsBuilder.UseSqlite("Data Source=" + file)
                .UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
        }

        public string GetConfig(string key)
        {
            return Config.Single(c => c.ConfigKey == key).KeyValue;
        }

        public void SetConfig(string key, string value)
        {
            var konfiguration = Config.Single(c => c.ConfigKey == key);
            konfiguration.KeyValue = value;
            Update(konfiguration);
            SaveChanges();
        }
    }
}
