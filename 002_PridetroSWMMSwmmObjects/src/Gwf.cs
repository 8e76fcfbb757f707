/*
 * Holds groundwater flow entries: each Gwf name owns a list of flow/equation pairs, one AGwf for
 * each input line. ReadLine appends one pair per line, and ToString writes one line per pair.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class AGwf : SwmmObj
    {
        public AGwf() { }
        private object _flow = string.Empty;
        public string Flow
        {
            get { return Convert.ToString(_flow); }
            set { SetProperty(ref _flow, value); }
        }

        private object _equation = string.Empty;
        public string Equation
        {
            get { return Convert.ToString(_equation); }
            set { SetProperty(ref _equation, value); }
        }

        /// <summary>
        /// Does nothing. The parsing is done by Gwf.ReadLine, which fills Flow and Equation through
        /// the setters.
        /// </summary>
        internal override void ReadLine(string Line)
        {

        }
    }

    public class Gwf : NamedObjWithCollection<AGwf>, IGwf
    {
        public Gwf() { }
        /// <summary>
        /// Writes one line per entry, each repeating the name, joined by "\r\n" with no trailing
        /// break. An empty collection gives "".
        /// </summary>
        public override string ToString()
        {
            string output = "";

            for (int i = 0; i < _collection.Count; i++)
            {
                output += _name.PadRight(16) + " " + _collection[i].Flow.PadRight(16) + " " + _collection[i].Equation;
                if (i != (_collection.Count - 1))
                    output += "\r\n";
            }

            return output;
        }

        /// <summary>
        /// Token 0 is the name, and token 1 is the flow. Any remaining tokens are joined with
        /// single spaces into the equation, so "S1 X a +  b" stores flow "X" and equation "a + b".
        /// Fewer than two tokens throws. Each call appends a new entry and overwrites the name.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] lines = Func.SplitLine(Line);
            _name = lines[0];
            AGwf agwf = new AGwf();
            agwf.Flow = lines[1];

            if (lines.Length > 2)
            {
                for (int i = 2; i < lines.Length; i++)
                {
                    if (i == (lines.Length - 1))
                        agwf.Equation += lines[i];
                    else
                        agwf.Equation += lines[i] + " ";
                }
            }

            _collection.Add(agwf);
        }
    }

}
