/*
 * A language that the settings list offers: the name shown and the culture name stored.
 */
namespace CallAndPlayForSkype
{
    public class Language
    {
        public string LongName { get; set; }
        public string ShortName { get; set; }

        public Language(string longName, string shortName)
        {
            LongName = longName;
            ShortName = shortName;
        }
    }
}
