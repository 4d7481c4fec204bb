namespace Birthday
{
    /// <summary>
    /// One row of the Config table: a setting stored as text under its key.
    /// </summary>
    public class Konfiguration
    {
        public int Id { get; set; }
        public string ConfigKey { get; set; }
        public string KeyValue { get; set; }
    }
}
