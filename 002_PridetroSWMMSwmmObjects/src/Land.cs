/*
 * Holds land use entries of four values each: name, sweep interval, available fraction and last
 * swept. ReadLine fills an entry from one split text line, and ToString writes it back as padded
 * columns, after an optional description line. Landuses keeps these entries in a named collection.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    // 土地利用类
    public class Landuse : NamedObj, ILanduse
    {
        private object _descrip = string.Empty;
        private object _sweepInterval = 0.0;
        private object _fracAvail = 0.0;
        private object _lastSwept = 0.0;

        /// <summary>
        /// 土地利用的描述
        /// </summary>    
        public string Descrip
        {
            set { SetProperty(ref _descrip, value); }
            // Getters convert the stored object on each read, whatever value was last assigned.
            get { return System.Convert.ToString(_descrip); }
        }
        /// <summary>
        /// 清扫间隔
        /// </summary>       
        public double SweepInterval
        {
            set { SetProperty(ref _sweepInterval, value); }
            get { return System.Convert.ToDouble(_sweepInterval); }
        }
        /// <summary>
        /// 可用清扫比例
        /// </summary>       
        public double FracAvail
        {
            set { SetProperty(ref _fracAvail, value); }
            get { return System.Convert.ToDouble(_fracAvail); }
        }
        /// <summary>
        /// 上次清扫
        /// </summary>    
        public double LastSwept
        {
            set { SetProperty(ref _lastSwept, value); }
            get { return System.Convert.ToDouble(_lastSwept); }
        }

        public override string ToString()
        {
            string s = "";
            // A blank or whitespace-only description writes no description line; otherwise the
            // formatted description ends with CRLF.
            if (_descrip.ToString().Trim() != "")
            {
                s = StdStrForDescription(_descrip.ToString())  + "\r\n";
            }
            s = s + _name.PadRight(16) + " " + _sweepInterval.ToString().PadRight(8) + " " + _fracAvail.ToString().PadRight(8) + " "
                + _lastSwept.ToString();

            return s;
        }

        internal override void ReadLine(string Line)
        {
            // Expects at least four tokens in the order name, sweep interval, fraction, last
            // swept; double.Parse uses the current culture and throws on a malformed number.
            string[] splition = Func.SplitLine(Line);
            _name = splition[0];
            _sweepInterval = double.Parse(splition[1]);
            _fracAvail = double.Parse(splition[2]);
            _lastSwept = double.Parse(splition[3]);
        }
    }

    // 土地利用列表
    internal class Landuses : NamedObjs<Landuse>
    {
        public Landuses() : base(true)
        {
            
        }
    }
}
