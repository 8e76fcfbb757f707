/*
 * Builds Pattern objects from pattern-section lines, carrying state between calls through the
 * caller's Name and Description. Comment lines accumulate into Description, joined by line breaks.
 * A header creates and adds a new Pattern, hands it the pending description and records its name,
 * and any other line goes to the Pattern last named.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    class Patterns : NamedObjs<Pattern>
    {
        string[] PatternTypeWords = new string[] { "MONTHLY", "DAILY", "HOURLY", "WEEKEND" };

        public Patterns() : base(true) { }

        public void ReadLine(string Line, ref string Name, ref string Description)
        {
            // Line must be non-empty, because Substring(0, 1) throws ArgumentOutOfRangeException
            // on an empty string.
            if (Line.Substring(0, 1) == ";")
            {
                if (Description == "")
                {
                    Description = Line.Substring(1);
                }
                else
                {
                    Description = Description + "\r\n" + Line.Substring(1);
                }
            }
            else
            {
                if (Func.FindMatch(Func.SplitLine(Line)[1], PatternTypeWords) >= 0)
                {
                    Pattern pattern = new Pattern();
                    pattern.ReadLine(Line);
                    Name = pattern.Name;
                    if (Description != "")
                    {
                        pattern.Descrip = Description;
                        Description = "";
                    }
                    Add(pattern);
                }
                else
                {
                    this[Name].ReadLine(Line);
                }
            }
        }
    }
}
