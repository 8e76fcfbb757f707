/*
 * Parses and writes a time pattern that spans several input lines, holding its values in one
 * Monthly, Daily, Hourly and Weekend object each, with the type word choosing which one is active.
 * A header line, recognised by a type word in second position, sets the name and type and fills
 * the first group. Each later line without a type word fills the next group, as counted by
 * _lineNum, which persists between calls. Patterns creates the Pattern from the header and sends
 * later lines to it by name, and ToString writes the active group back as the same number of
 * lines.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Pattern : NamedObj, IPattern
    {
        /// <summary>
        /// Starts empty, but the constructor sets it to MONTHLY, so a pattern that never reads a
        /// header is written as a monthly pattern.
        /// </summary>
        private object _type = string.Empty;
        public string Type { get { return Convert.ToString(_type); } set { SetProperty(ref _type, value); } }

        /// <summary>
        /// All four value sets exist side by side, though only the one named by _type is read or
        /// written. Changing Type keeps the values held by the others.
        /// </summary>
        private Monthly _monthly;
        public Monthly Monthly { get { return _monthly; } }
        private Daily _daily;
        public Daily Daily { get { return _daily; } }
        private Hourly _hourly;
        public Hourly Hourly { get { return _hourly; } }
        private Weekend _weekend;
        public Weekend Weekend { get { return _weekend; } }

        /// <summary>
        /// Text written as a comment before the pattern's lines. Patterns sets it from the comment
        /// lines that precede a header.
        /// </summary>
        private object _descrip = string.Empty;
        public string Descrip
        {
            get { return Convert.ToString(_descrip); }
            set
            {
                SetProperty(ref _descrip, value);
            }
        }
        /// <summary>
        /// Type words a header line may carry in its second position. A second word not found here
        /// marks a continuation line.
        /// </summary>
        string[] PatternTypeWords = new string[] { "MONTHLY", "DAILY", "HOURLY", "WEEKEND" };

        public Pattern() : base()
        {
            _type = "MONTHLY";
            _monthly = new Monthly();
            _daily = new Daily();
            _hourly = new Hourly();
            _weekend = new Weekend();
            // These handlers set HasEdited on the pattern whenever a value set raises Edited, so
            // editing a single month or hour marks the whole pattern as edited.
            _monthly.Edited += (sender, e) => { HasEdited = true; };
            _daily.Edited += (sender, e) => { HasEdited = true; };
            _hourly.Edited += (sender, e) => { HasEdited = true; };
            _weekend.Edited += (sender, e) => { HasEdited = true; };
        }
        /// <summary>
        /// Counts the lines read for the current pattern. The header sets it to 1 and each
        /// continuation increases it, so it selects which group the next continuation fills.
        /// </summary>
        int _lineNum;
        internal override void ReadLine(string Line)
        {
            string[] WordArray;
            WordArray = Func.SplitLine(Line);
            // Only word 1 decides the kind of line. It is the type word on a header and the first
            // value on a continuation line, because continuation lines hold the name followed
            // directly by values.
            if (Func.FindMatch(WordArray[1], PatternTypeWords) < 0)       //没有类型标识符
            {
                // A continuation line reaching a pattern that has read no header finds _lineNum at
                // 0 and throws an Exception whose message is the line itself.
                if (_type.ToString() == "" || _lineNum == 0)
                {
                    throw new Exception(Line);
                }
                // Continuation values start at word 1 rather than word 2 because these lines have
                // no type word. For MONTHLY this first continuation completes the pattern with
                // Jul–Dec; for HOURLY and WEEKEND it supplies AM6–AM11.
                if (_lineNum == 1)
                {
                    // DAILY has no case here, since all seven of its values come from the header,
                    // so a DAILY continuation only advances _lineNum.
                    switch (_type)
                    {
                        case "MONTHLY":
                            _monthly.Jul = Double.Parse(WordArray[1]);
                            _monthly.Aug = Double.Parse(WordArray[2]);
                            _monthly.Sep = Double.Parse(WordArray[3]);
                            _monthly.Oct = Double.Parse(WordArray[4]);
                            _monthly.Nov = Double.Parse(WordArray[5]);
                            _monthly.Dec = Double.Parse(WordArray[6]);
                            break;
                        case "HOURLY":
                            _hourly.AM6 = Double.Parse(WordArray[1]);
                            _hourly.AM7 = Double.Parse(WordArray[2]);
                            _hourly.AM8 = Double.Parse(WordArray[3]);
                            _hourly.AM9 = Double.Parse(WordArray[4]);
                            _hourly.AM10 = Double.Parse(WordArray[5]);
                            _hourly.AM11 = Double.Parse(WordArray[6]);
                            break;
                        case "WEEKEND":
                            _weekend.AM6 = Double.Parse(WordArray[1]);
                            _weekend.AM7 = Double.Parse(WordArray[2]);
                            _weekend.AM8 = Double.Parse(WordArray[3]);
                            _weekend.AM9 = Double.Parse(WordArray[4]);
                            _weekend.AM10 = Double.Parse(WordArray[5]);
                            _weekend.AM11 = Double.Parse(WordArray[6]);
                            break;
                    }
                }
                else if (_lineNum == 2)
                {
                    // The second continuation is used only by HOURLY and WEEKEND, for PM12–PM5.
                    // MONTHLY and DAILY fall through to the counter increment.
                    switch (_type)
                    {
                        case "HOURLY":
                            _hourly.PM12 = Double.Parse(WordArray[1]);
                            _hourly.PM1 = Double.Parse(WordArray[2]);
                            _hourly.PM2 = Double.Parse(WordArray[3]);
                            _hourly.PM3 = Double.Parse(WordArray[4]);
                            _hourly.PM4 = Double.Parse(WordArray[5]);
                            _hourly.PM5 = Double.Parse(WordArray[6]);
                            break;
                        case "WEEKEND":
                            _weekend.PM12 = Double.Parse(WordArray[1]);
                            _weekend.PM1 = Double.Parse(WordArray[2]);
                            _weekend.PM2 = Double.Parse(WordArray[3]);
                            _weekend.PM3 = Double.Parse(WordArray[4]);
                            _weekend.PM4 = Double.Parse(WordArray[5]);
                            _weekend.PM5 = Double.Parse(WordArray[6]);
                            break;
                    }
                }
                else if (_lineNum == 3)
                {
                    // HOURLY and WEEKEND take their last six hours, PM6–PM11, at index 3.
                    switch (_type)
                    {
                        case "HOURLY":
                            _hourly.PM6 = Double.Parse(WordArray[1]);
                            _hourly.PM7 = Double.Parse(WordArray[2]);
                            _hourly.PM8 = Double.Parse(WordArray[3]);
                            _hourly.PM9 = Double.Parse(WordArray[4]);
                            _hourly.PM10 = Double.Parse(WordArray[5]);
                            _hourly.PM11 = Double.Parse(WordArray[6]);
                            break;
                        case "WEEKEND":
                            _weekend.PM6 = Double.Parse(WordArray[1]);
                            _weekend.PM7 = Double.Parse(WordArray[2]);
                            _weekend.PM8 = Double.Parse(WordArray[3]);
                            _weekend.PM9 = Double.Parse(WordArray[4]);
                            _weekend.PM10 = Double.Parse(WordArray[5]);
                            _weekend.PM11 = Double.Parse(WordArray[6]);
                            break;
                    }
                }
                // The counter rises even when no case matched, so lines after the last group are
                // taken in without changing any value. For HOURLY the count runs 1 after the
                // header, then 2, 3 and 4 after the three continuations.
                _lineNum++;
            }
            else     //有类型标识符
            {
                // A header restarts the count, taking _lineNum to 0 and then 1. The next
                // continuation therefore fills the second group even if this Pattern had read
                // lines before.
                _name = WordArray[0];
                _type = WordArray[1];
                _lineNum = 0;
                _lineNum++;
                switch (_type)
                {
                    // Header values start at word 2, after the name and the type word. Example: P1
                    // MONTHLY 1.0 0.9 0.8 0.8 0.9 1.1 sets Jan to 1.0 through Jun to 1.1, leaving
                    // Jul–Dec at 1 until the next line arrives.
                    case "MONTHLY":
                        _monthly.Jan = Double.Parse(WordArray[2]);
                        _monthly.Feb = Double.Parse(WordArray[3]);
                        _monthly.Mar = Double.Parse(WordArray[4]);
                        _monthly.Apr = Double.Parse(WordArray[5]);
                        _monthly.May = Double.Parse(WordArray[6]);
                        _monthly.Jun = Double.Parse(WordArray[7]);
                        break;
                    // DAILY needs nine words: the name, the type and seven day values. A shorter
                    // header throws IndexOutOfRangeException.
                    case "DAILY":
                        _daily.Sun = Double.Parse(WordArray[2]);
                        _daily.Mon = Double.Parse(WordArray[3]);
                        _daily.Tue = Double.Parse(WordArray[4]);
                        _daily.Wed = Double.Parse(WordArray[5]);
                        _daily.Thu = Double.Parse(WordArray[6]);
                        _daily.Fri = Double.Parse(WordArray[7]);
                        _daily.Sat = Double.Parse(WordArray[8]);
                        break;
                    case "HOURLY":
                        _hourly.AM12 = Double.Parse(WordArray[2]);
                        _hourly.AM1 = Double.Parse(WordArray[3]);
                        _hourly.AM2 = Double.Parse(WordArray[4]);
                        _hourly.AM3 = Double.Parse(WordArray[5]);
                        _hourly.AM4 = Double.Parse(WordArray[6]);
                        _hourly.AM5 = Double.Parse(WordArray[7]);
                        break;
                    case "WEEKEND":
                        _weekend.AM12 = Double.Parse(WordArray[2]);
                        _weekend.AM1 = Double.Parse(WordArray[3]);
                        _weekend.AM2 = Double.Parse(WordArray[4]);
                        _weekend.AM3 = Double.Parse(WordArray[5]);
                        _weekend.AM4 = Double.Parse(WordArray[6]);
                        _weekend.AM5 = Double.Parse(WordArray[7]);
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the lines ReadLine accepts. The first line holds the name and the type word,
        /// and later lines repeat only the name, so they read back as continuations. The last value
        /// on each line is not padded.
        /// </summary>
        public override string ToString()
        {
            string s = string.Empty;
            // Unlike Outfall and Outlet, this description check does not trim, so a description
            // made only of whitespace is still written.
            if (_descrip.ToString() != string.Empty)
            {
                s = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }
            // An empty or unrecognised type produces no data lines, only the description if there
            // is one.
            switch (_type)
            {
                case "MONTHLY":
                    // MONTHLY writes two lines of six months each with eight-character value
                    // columns. The other types pad values to sixteen characters.
                    s = s +
                        _name.PadRight(16) + " " + _type.ToString().PadRight(16) + " " +
                        _monthly.Jan.ToString().PadRight(8) + " " +
                        _monthly.Feb.ToString().PadRight(8) + " " +
                        _monthly.Mar.ToString().PadRight(8) + " " +
                        _monthly.Apr.ToString().PadRight(8) + " " +
                        _monthly.May.ToString().PadRight(8) + " " +
                        _monthly.Jun + "\r\n" +
                        _name.PadRight(16) + " " +
                        _monthly.Jul.ToString().PadRight(8) + " " +
                        _monthly.Aug.ToString().PadRight(8) + " " +
                        _monthly.Sep.ToString().PadRight(8) + " " +
                        _monthly.Oct.ToString().PadRight(8) + " " +
                        _monthly.Nov.ToString().PadRight(8) + " " +
                        _monthly.Dec.ToString();
                    break;
                case "DAILY":
                    // DAILY fits all seven days on the single header line, matching ReadLine,
                    // which reads them from words 2 through 8.
                    s = s +
                        _name.PadRight(16) + " " + _type.ToString().PadRight(16) + " " +
                        _daily.Sun.ToString().PadRight(16) + " " +
                        _daily.Mon.ToString().PadRight(16) + " " +
                        _daily.Tue.ToString().PadRight(16) + " " +
                        _daily.Wed.ToString().PadRight(16) + " " +
                        _daily.Thu.ToString().PadRight(16) + " " +
                        _daily.Fri.ToString().PadRight(16) + " " +
                        _daily.Sat.ToString();
                    break;
                case "HOURLY":
                    // HOURLY, and WEEKEND below, write four lines of six hours in the groups
                    // ReadLine fills: AM12–AM5 on the header line, then AM6–AM11, PM12–PM5 and
                    // PM6–PM11.
                    s = s +
                        _name.PadRight(16) + " " + _type.ToString().PadRight(16) + " " +
                        _hourly.AM12.ToString().PadRight(16) + " " +
                        _hourly.AM1.ToString().PadRight(16) + " " +
                        _hourly.AM2.ToString().PadRight(16) + " " +
                        _hourly.AM3.ToString().PadRight(16) + " " +
                        _hourly.AM4.ToString().PadRight(16) + " " +
                        _hourly.AM5 + "\r\n" +
                        _name.PadRight(16) + " " +
                        _hourly.AM6.ToString().PadRight(16) + " " +
                        _hourly.AM7.ToString().PadRight(16) + " " +
                        _hourly.AM8.ToString().PadRight(16) + " " +
                        _hourly.AM9.ToString().PadRight(16) + " " +
                        _hourly.AM10.ToString().PadRight(16) + " " +
                        _hourly.AM11 + "\r\n" +
                        _name.PadRight(16) + " " +
                        _hourly.PM12.ToString().PadRight(16) + " " +
                        _hourly.PM1.ToString().PadRight(16) + " " +
                        _hourly.PM2.ToString().PadRight(16) + " " +
                        _hourly.PM3.ToString().PadRight(16) + " " +
                        _hourly.PM4.ToString().PadRight(16) + " " +
                        _hourly.PM5 + "\r\n" +
                        _name.PadRight(16) + " " +
                        _hourly.PM6.ToString().PadRight(16) + " " +
                        _hourly.PM7.ToString().PadRight(16) + " " +
                        _hourly.PM8.ToString().PadRight(16) + " " +
                        _hourly.PM9.ToString().PadRight(16) + " " +
                        _hourly.PM10.ToString().PadRight(16) + " " +
                        _hourly.PM11.ToString();
                    break;
                case "WEEKEND":
                    s = s +
                        _name.PadRight(16) + " " + _type.ToString().PadRight(16) + " " +
                        _weekend.AM12.ToString().PadRight(16) + " " +
                        _weekend.AM1.ToString().PadRight(16) + " " +
                        _weekend.AM2.ToString().PadRight(16) + " " +
                        _weekend.AM3.ToString().PadRight(16) + " " +
                        _weekend.AM4.ToString().PadRight(16) + " " +
                        _weekend.AM5 + "\r\n" +
                        _name.PadRight(16) + " " +
                        _weekend.AM6.ToString().PadRight(16) + " " +
                        _weekend.AM7.ToString().PadRight(16) + " " +
                        _weekend.AM8.ToString().PadRight(16) + " " +
                        _weekend.AM9.ToString().PadRight(16) + " " +
                        _weekend.AM10.ToString().PadRight(16) + " " +
                        _weekend.AM11 + "\r\n" +
                        _name.PadRight(16) + " " +
                        _weekend.PM12.ToString().PadRight(16) + " " +
                        _weekend.PM1.ToString().PadRight(16) + " " +
                        _weekend.PM2.ToString().PadRight(16) + " " +
                        _weekend.PM3.ToString().PadRight(16) + " " +
                        _weekend.PM4.ToString().PadRight(16) + " " +
                        _weekend.PM5 + "\r\n" +
                        _name.PadRight(16) + " " +
                        _weekend.PM6.ToString().PadRight(16) + " " +
                        _weekend.PM7.ToString().PadRight(16) + " " +
                        _weekend.PM8.ToString().PadRight(16) + " " +
                        _weekend.PM9.ToString().PadRight(16) + " " +
                        _weekend.PM10.ToString().PadRight(16) + " " +
                        _weekend.PM11.ToString();
                    break;
            }
            return s;
        }
    }
}
