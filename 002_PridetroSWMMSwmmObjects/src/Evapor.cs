/*
 * Holds one evaporation setting: the data source keyword with its constant, time series name or
 * two sets of twelve monthly values, plus the RECOVERY and DRY_ONLY options. Text comes in one
 * line at a time through ReadLine, or as a whole block through the Lines setter, and leaves as the
 * same block from ToString or the Lines getter. Only the block for the current source is written.
 * Values for the other sources stay in the object, so switching Source back shows them again.
 * Edits made through the property setters go through SetProperty, while the constructor wires both
 * Monthly objects so that their Edited events set HasEdited.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Evapor : SwmmObj, IEvapor
    {
        /// <summary>
        /// File starts with every month at 1, while MonthAvg keeps whatever defaults Monthly gives
        /// it. Both get an Edited handler here, so edits made directly on their month values, as
        /// ReadLine and the Lines setter do, still mark this object as edited.
        /// </summary>
        public Evapor()
        {
            _file = new Monthly()
            {
                Jan = 1,
                Feb = 1,
                Mar = 1,
                Apr = 1,
                May = 1,
                Jun = 1,
                Jul = 1,
                Aug = 1,
                Sep = 1,
                Oct = 1,
                Nov = 1,
                Dec = 1
            };
            _monthAvg = new Monthly();

            _file.Edited += new EventHandler((object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            });
            _monthAvg.Edited += new EventHandler((object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            });
        }

        /// <summary>
        /// The backing fields are held as object and converted in each getter. A fresh object has
        /// source CONSTANT with value 0.0, so it writes a CONSTANT line even if nothing was ever
        /// read.
        /// </summary>
        private object _source = "CONSTANT";
        public string Source
        {
            get { return Convert.ToString(_source); }
            set { SetProperty(ref _source, value); }
        }
        private object _constant = 0.0;
        public double Constant
        {
            get { return Convert.ToDouble(_constant); }
            set { SetProperty(ref _constant, value); }
        }
        private object _timeSeries = string.Empty;
        public string TimeSeries
        {
            get { return Convert.ToString(_timeSeries); }
            set { SetProperty(ref _timeSeries, value); }
        }
        private Monthly _file;
        public Monthly File
        {
            get { return _file; }
            // A new Monthly gets its Edited event hooked, so later edits inside it set HasEdited.
            set { _file = value;
                _file.Edited += (sender, e) => { HasEdited = true; };
                HasEdited = true;
            }
        }
        private Monthly _monthAvg;
        public Monthly MonthAvg
        {
            get { return _monthAvg; }
            set { _monthAvg = value; _monthAvg.Edited += (sender, e) => { HasEdited = true; }; HasEdited = true; }
        }

        /// <summary>
        /// Defaults to "NO", and the DRY_ONLY line is written whatever this holds, so output always
        /// ends with that line.
        /// </summary>
        private object _isDryOnly = "NO";
        public string IsDryOnly
        {
            get { return Convert.ToString(_isDryOnly); }
            set { SetProperty(ref _isDryOnly, value); }
        }
        /// <summary>
        /// An empty value is what suppresses the RECOVERY line in the output.
        /// </summary>
        private object _recovery = string.Empty;
        public string Recovery
        {
            get { return Convert.ToString(_recovery); }
            set { SetProperty(ref _recovery, value); }
        }

        /// <summary>
        /// Takes a single line whose first token is the keyword. It assigns the backing fields
        /// directly instead of using the property setters. RECOVERY and DRY_ONLY lines leave the
        /// source unchanged, because they are separate lines alongside the source line. A keyword
        /// not listed here is ignored without error.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] lines = Func.SplitLine(Line);
            switch (lines[0])
            {
                // Needs a second token. A bare "CONSTANT" line makes lines[1] throw
                // IndexOutOfRangeException.
                case "CONSTANT":
                    _source = "CONSTANT";
                    // double.Parse uses the current culture, which Project sets to the invariant
                    // culture while it reads a file.
                    _constant = double.Parse(lines[1]);
                    break;
                case "TIMESERIES":
                    _source = "TIMESERIES";
                    // Only TIMESERIES tolerates a missing name. It then keeps whatever series name
                    // was stored before.
                    if (lines.Length > 1)
                        _timeSeries = lines[1];
                    break;
                case "FILE":
                    _source = "FILE";
                    // FILE and MONTHLY lines need all twelve values after the keyword (thirteen
                    // tokens). A shorter line throws partway through, after the earlier months
                    // have already been overwritten.
                    _file.Jan = double.Parse(lines[1]);
                    _file.Feb = double.Parse(lines[2]);
                    _file.Mar = double.Parse(lines[3]);
                    _file.Apr = double.Parse(lines[4]);
                    _file.May = double.Parse(lines[5]);
                    _file.Jun = double.Parse(lines[6]);
                    _file.Jul = double.Parse(lines[7]);
                    _file.Aug = double.Parse(lines[8]);
                    _file.Sep = double.Parse(lines[9]);
                    _file.Oct = double.Parse(lines[10]);
                    _file.Nov = double.Parse(lines[11]);
                    _file.Dec = double.Parse(lines[12]);
                    break;
                case "MONTHLY":
                    _source = "MONTHLY";
                    _monthAvg.Jan = double.Parse(lines[1]);
                    _monthAvg.Feb = double.Parse(lines[2]);
                    _monthAvg.Mar = double.Parse(lines[3]);
                    _monthAvg.Apr = double.Parse(lines[4]);
                    _monthAvg.May = double.Parse(lines[5]);
                    _monthAvg.Jun = double.Parse(lines[6]);
                    _monthAvg.Jul = double.Parse(lines[7]);
                    _monthAvg.Aug = double.Parse(lines[8]);
                    _monthAvg.Sep = double.Parse(lines[9]);
                    _monthAvg.Oct = double.Parse(lines[10]);
                    _monthAvg.Nov = double.Parse(lines[11]);
                    _monthAvg.Dec = double.Parse(lines[12]);
                    break;
                // TEMPERATURE carries no values, so only the source changes.
                case "TEMPERATURE":
                    _source = "TEMPERATURE";
                    break;
                case "RECOVERY":
                    _recovery = lines[1];
                    break;
                case "DRY_ONLY":
                    _isDryOnly = lines[1];
                    break;
            }
        }

        /// <summary>
        /// Builds the source line from the keyword padded to 16 plus its values padded to 8, then
        /// an optional RECOVERY line and the DRY_ONLY line. For example, source CONSTANT with 0.5,
        /// no recovery and dry-only NO gives "CONSTANT" padded to 16, then " 0.5" padded, then
        /// "\r\nDRY_ONLY" padded to 16, then "NO\r\n". The numbers use double.ToString, so they
        /// follow the current culture.
        /// </summary>
        public override string ToString()
        {
            string output = string.Empty;

            switch (_source)
            {
                case "CONSTANT":
                    output = _source.ToString().PadRight(16) + " " + _constant.ToString().PadRight(8);
                    break;
                case "TIMESERIES":
                    output = _source.ToString().PadRight(16) + " " + _timeSeries.ToString().PadRight(16);
                    break;
                case "FILE":
                    // The last month is not padded, so the line has no trailing spaces after
                    // December.
                    output = _source.ToString().PadRight(16) + " " + _file.Jan.ToString().PadRight(8) + " " +
                        _file.Feb.ToString().PadRight(8) + " " + _file.Mar.ToString().PadRight(8) + " " +
                        _file.Apr.ToString().PadRight(8) + " " + _file.May.ToString().PadRight(8) + " " +
                        _file.Jun.ToString().PadRight(8) + " " + _file.Jul.ToString().PadRight(8) + " " +
                        _file.Aug.ToString().PadRight(8) + " " + _file.Sep.ToString().PadRight(8) + " " +
                        _file.Oct.ToString().PadRight(8) + " " + _file.Nov.ToString().PadRight(8) + " " +
                        _file.Dec.ToString();
                    break;
                case "MONTHLY":
                    output = _source.ToString().PadRight(16) + " " + _monthAvg.Jan.ToString().PadRight(8) + " " +
                        _monthAvg.Feb.ToString().PadRight(8) + " " + _monthAvg.Mar.ToString().PadRight(8) + " " +
                        _monthAvg.Apr.ToString().PadRight(8) + " " + _monthAvg.May.ToString().PadRight(8) + " " +
                        _monthAvg.Jun.ToString().PadRight(8) + " " + _monthAvg.Jul.ToString().PadRight(8) + " " +
                        _monthAvg.Aug.ToString().PadRight(8) + " " + _monthAvg.Sep.ToString().PadRight(8) + " " +
                        _monthAvg.Oct.ToString().PadRight(8) + " " + _monthAvg.Nov.ToString().PadRight(8) + " " +
                        _monthAvg.Dec.ToString();
                    break;
                case "TEMPERATURE":
                    output = _source.ToString().PadRight(16);
                    break;
                // A source outside the five keywords writes no source line, so the text starts
                // directly with the "\r\n" before RECOVERY or DRY_ONLY.
                default:
                    break;
            }

            if (_recovery.ToString() != string.Empty)
                output += "\r\n" + "RECOVERY".PadRight(16) + _recovery.ToString();

            // Unlike the source line, the DRY_ONLY line ends with "\r\n", so blocks produced here
            // end with a line break.
            output += "\r\n" + "DRY_ONLY".PadRight(16) + _isDryOnly.ToString() + "\r\n";

            return output;
        }
        /// <summary>
        /// The getter builds exactly the same text as ToString. A change to the format has to be
        /// made in both places, or the two outputs will drift apart.
        /// </summary>
        public string Lines
        {
            get
            {
                string output = string.Empty;

                switch (_source)
                {
                    case "CONSTANT":
                        output = _source.ToString().PadRight(16) + " " + _constant.ToString().PadRight(8);
                        break;
                    case "TIMESERIES":
                        output = _source.ToString().PadRight(16) + " " + _timeSeries.ToString().PadRight(16);
                        break;
                    case "FILE":
                        output = _source.ToString().PadRight(16) + " " + _file.Jan.ToString().PadRight(8) + " " +
                            _file.Feb.ToString().PadRight(8) + " " + _file.Mar.ToString().PadRight(8) + " " +
                            _file.Apr.ToString().PadRight(8) + " " + _file.May.ToString().PadRight(8) + " " +
                            _file.Jun.ToString().PadRight(8) + " " + _file.Jul.ToString().PadRight(8) + " " +
                            _file.Aug.ToString().PadRight(8) + " " + _file.Sep.ToString().PadRight(8) + " " +
                            _file.Oct.ToString().PadRight(8) + " " + _file.Nov.ToString().PadRight(8) + " " +
                            _file.Dec.ToString();
                        break;
                    case "MONTHLY":
                        output = _source.ToString().PadRight(16) + " " + _monthAvg.Jan.ToString().PadRight(8) + " " +
                            _monthAvg.Feb.ToString().PadRight(8) + " " + _monthAvg.Mar.ToString().PadRight(8) + " " +
                            _monthAvg.Apr.ToString().PadRight(8) + " " + _monthAvg.May.ToString().PadRight(8) + " " +
                            _monthAvg.Jun.ToString().PadRight(8) + " " + _monthAvg.Jul.ToString().PadRight(8) + " " +
                            _monthAvg.Aug.ToString().PadRight(8) + " " + _monthAvg.Sep.ToString().PadRight(8) + " " +
                            _monthAvg.Oct.ToString().PadRight(8) + " " + _monthAvg.Nov.ToString().PadRight(8) + " " +
                            _monthAvg.Dec.ToString();
                        break;
                    case "TEMPERATURE":
                        output = _source.ToString().PadRight(16);
                        break;
                    default:
                        break;
                }

                if (_recovery.ToString() != string.Empty)
                    output += "\r\n" + "RECOVERY".PadRight(16) + _recovery.ToString();

                output += "\r\n" + "DRY_ONLY".PadRight(16) + _isDryOnly.ToString() + "\r\n";

                return output;
            }
            set
            {
                // An empty block leaves every value as it was.
                if (value == string.Empty)
                    return;
                // SplitLines drops empty entries, so blank lines between CR and LF never reach the
                // loop.
                string[] lines = Func.SplitLines(value);

                for (int i = 0; i < lines.Length; i++)
                {
                    try
                    {
                        if (lines[i] == string.Empty)
                        {
                            continue;
                        }
                        else if (Func.Left(lines[i], 1) == ";")
                        {
                            continue;
                        }
                        // A line made only of blanks splits into no entries, so entries[0] throws
                        // and ends up in the catch below.
                        string[] entries = Func.SplitLine(lines[i]);

                        switch (entries[0])
                        {
                            case "CONSTANT":
                                // This goes through the property setters, so SetProperty sees the
                                // change. The month values below are instead written directly onto
                                // the Monthly objects, and their Edited handlers do the marking.
                                Source = "CONSTANT";
                                Constant = double.Parse(entries[1]);
                                break;
                            case "TIMESERIES":
                                Source = "TIMESERIES";
                                if (entries.Length > 1)
                                    TimeSeries = entries[1];
                                break;
                            case "FILE":
                                Source = "FILE";
                                _file.Jan = double.Parse(entries[1]);
                                _file.Feb = double.Parse(entries[2]);
                                _file.Mar = double.Parse(entries[3]);
                                _file.Apr = double.Parse(entries[4]);
                                _file.May = double.Parse(entries[5]);
                                _file.Jun = double.Parse(entries[6]);
                                _file.Jul = double.Parse(entries[7]);
                                _file.Aug = double.Parse(entries[8]);
                                _file.Sep = double.Parse(entries[9]);
                                _file.Oct = double.Parse(entries[10]);
                                _file.Nov = double.Parse(entries[11]);
                                _file.Dec = double.Parse(entries[12]);
                                break;
                            case "MONTHLY":
                                Source = "MONTHLY";
                                _monthAvg.Jan = double.Parse(entries[1]);
                                _monthAvg.Feb = double.Parse(entries[2]);
                                _monthAvg.Mar = double.Parse(entries[3]);
                                _monthAvg.Apr = double.Parse(entries[4]);
                                _monthAvg.May = double.Parse(entries[5]);
                                _monthAvg.Jun = double.Parse(entries[6]);
                                _monthAvg.Jul = double.Parse(entries[7]);
                                _monthAvg.Aug = double.Parse(entries[8]);
                                _monthAvg.Sep = double.Parse(entries[9]);
                                _monthAvg.Oct = double.Parse(entries[10]);
                                _monthAvg.Nov = double.Parse(entries[11]);
                                _monthAvg.Dec = double.Parse(entries[12]);
                                break;
                            case "TEMPERATURE":
                                Source = "TEMPERATURE";
                                break;
                            case "RECOVERY":
                                Recovery = entries[1];
                                break;
                            case "DRY_ONLY":
                                IsDryOnly = entries[1];
                                break;
                        }
                    }
                    catch
                    {
                        // Any failure on a line, such as a missing token or an unparsable number,
                        // is replaced by a plain Exception whose message is that line's text.
                        // Lines before it have already been applied.
                        throw new Exception(lines[i]);
                    }
                }
            }
        }
    }
}
