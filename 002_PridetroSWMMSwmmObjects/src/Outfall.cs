/*
 * Reads and writes one outfall line: name, invert elevation, outfall type, a type-dependent fourth
 * field, gate flag and an optional routed-to name. ReadLine splits the line and uses the type word
 * to choose which words to read. ToString rebuilds the line in the same column order, preceded by
 * the description when one is set. Fields are boxed objects so that ReadLine can store parsed
 * values directly, while the properties convert them and route changes through SetProperty.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Outfall : Node, IOutfall
    {
        /// <summary>
        /// The type word selects the fourth column: FIXED uses FixedStage, TIDAL uses CurveName,
        /// TIMESERIES uses SeriesName, and FREE and NORMAL use none.
        /// </summary>
        private object _type = "FREE";
        public string Type { get { return Convert.ToString(_type); } set { SetProperty(ref _type, "Type", value); } }
        private object _fixedStage = (Double)0;
        public double FixedStage { get { return Convert.ToDouble(_fixedStage); } set { SetProperty(ref _fixedStage, "FixedStage", value); } }
        /// <summary>
        /// "*" is also the value Outfalls puts back when the referenced curve is removed.
        /// </summary>
        private object _curveName = "*";
        public string CurveName { get { return Convert.ToString(_curveName); } set { SetProperty(ref _curveName, "CurveName", value); } }
        private object _seriesName = "*";
        public string SeriesName { get { return Convert.ToString(_seriesName); } set { SetProperty(ref _seriesName, "SeriesName", value); } }
        private object _gated = "NO";
        public string Gated { get { return Convert.ToString(_gated); } set { SetProperty(ref _gated, "Gated", value); } }
        private object _routedTo = string.Empty;
        public string RoutedTo { get { return Convert.ToString(_routedTo); } set { SetProperty(ref _routedTo, "RoutedTo", value); } }

        public override string ToString()
        {
            string s = "";
            // A description that is empty or only whitespace is left out, so the output is then a
            // single line.
            if (_descrip.ToString().Trim() != "")
            {
                s = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }
            // A type outside the five listed cases adds no data line, leaving s as the description
            // alone or empty.
            switch (_type.ToString())
            {
                case "FREE":
                    // FREE and NORMAL write the fourth column as sixteen spaces, so the line
                    // carries no word there. ReadLine accordingly takes the gate flag from word
                    // index 3 for these types. Example: name O1 and elevation 10 give O1 padded to
                    // 16, 10 padded to 8, FREE, the blank column, NO and the routed-to name.
                    s = s +
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _type.ToString().PadRight(16) + " " +
                        "".PadRight(16) + " " +
                        _gated.ToString().PadRight(16) + " " +
                        _routedTo.ToString();
                    break;
                case "NORMAL":
                    s = s +
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _type.ToString().PadRight(16) + " " +
                        "".PadRight(16) + " " +
                        _gated.ToString().PadRight(16) + " " +
                        _routedTo.ToString();
                    break;
                case "FIXED":
                    s = s +
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _type.ToString().PadRight(16) + " " +
                        _fixedStage.ToString().PadRight(16) + " " +
                        _gated.ToString().PadRight(16) + " " +
                        _routedTo.ToString();
                    break;
                case "TIDAL":
                    s = s +
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _type.ToString().PadRight(16) + " " +
                        _curveName.ToString().PadRight(16) + " " +
                        _gated.ToString().PadRight(16) + " " +
                        _routedTo.ToString();
                    break;
                case "TIMESERIES":
                    s = s +
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _type.ToString().PadRight(16) + " " +
                        _seriesName.ToString().PadRight(16) + " " +
                        _gated.ToString().PadRight(16) + " " +
                        _routedTo.ToString();
                    break;
            }
            return s;
        }

        internal override void ReadLine(string Line)
        {
            string[] WordArray = Func.SplitLine(Line);
            _name = WordArray[0];
            // Double.Parse uses the current culture and throws FormatException when the elevation
            // word is not a number.
            _invertElev = Double.Parse(WordArray[1]);
            _type = WordArray[2];
            switch (_type)
            {
                case "FREE":
                case "NORMAL":
                    _gated = WordArray[3];
                    // RoutedTo is read only when exactly one word follows the gate flag. Otherwise
                    // it keeps its earlier value, which is empty for a new outfall.
                    if (WordArray.Length == 5)
                    {
                        _routedTo = WordArray[4];
                    }
                    break;
                case "FIXED":
                    // FIXED, TIDAL and TIMESERIES lines carry one extra word, so the gate flag
                    // moves to index 4 and RoutedTo to index 5.
                    _fixedStage = Double.Parse(WordArray[3]);
                    _gated = WordArray[4];
                    if (WordArray.Length == 6)
                    {
                        _routedTo = WordArray[5];
                    }
                    break;
                case "TIDAL":
                    _curveName = WordArray[3];
                    _gated = WordArray[4];
                    if (WordArray.Length == 6)
                    {
                        _routedTo = WordArray[5];
                    }
                    break;
                case "TIMESERIES":
                    _seriesName = WordArray[3];
                    _gated = WordArray[4];
                    if (WordArray.Length == 6)
                    {
                        _routedTo = WordArray[5];
                    }
                    break;
            }
        }
    }
}
