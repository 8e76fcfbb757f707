/*
 * Holds one pollutant record and converts it to and from a text line whose fields are read and
 * written in the same column order. Pollutant.ReadLine fills the fields by position from
 * Func.SplitLine, and ToString writes them back padded into columns. Pollutants builds one
 * Pollutant per parsed line. Its handlers keep each pollutant's CoPollut reference in step when
 * another pollutant is renamed or removed.
 */
using System;
using System.Security.AccessControl;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Pollutant:NamedObj, IPollutant
    {
        #region Properties
        /// <summary>
        /// Fields are typed object and converted in each getter, so a string stored by ReadLine and
        /// a double both read back through Convert. These defaults apply until ReadLine or a setter
        /// replaces them.
        /// </summary>
        private object _unit = "MG/L";
        public string Unit
        {
            get
            {
                return Convert.ToString(_unit);
            }
            set
            {
                SetProperty(ref _unit, value);
            }
        }

        private object _crain = 0.0;
        public double Crain
        {
            get
            {
                return Convert.ToDouble(_crain);
            }
            set
            {
                SetProperty(ref _crain, value);
            }
        }

        private object _cgw = 0.0;
        public double Cgw
        {
            get
            {
                return Convert.ToDouble(_cgw);
            }
            set
            {
                SetProperty(ref _cgw, value);
            }
        }

        private object _crdii = 0.0;
        public double Crdii
        {
            get
            {
                return Convert.ToDouble(_crdii);
            }
            set
            {
                SetProperty(ref _crdii, value);
            }
        }

        private object _cdwf = 0.0;
        public double Cdwf
        {
            get
            {
                return Convert.ToDouble(_cdwf);
            }
            set
            {
                SetProperty(ref _cdwf, value);
            }
        }

        private object _cinit = 0.0;
        public double Cinit
        {
            get
            {
                return Convert.ToDouble(_cinit);
            }
            set
            {
                SetProperty(ref _cinit, value);
            }
        }

        private object _decayCoef = 0.0;
        public double DecayCoef
        {
            get
            {
                return Convert.ToDouble(_decayCoef);
            }
            set
            {
                SetProperty(ref _decayCoef, value);
            }
        }

        public object _snowOnly = "NO";
        public string SnowOnly
        {
            get
            {
                return Convert.ToString(_snowOnly);
            }
            set
            {
                SetProperty(ref _snowOnly, value);
            }
        }

        /// <summary>
        /// This default is the same value that OnPollutantRemoved writes back when the referenced
        /// pollutant is removed.
        /// </summary>
        private object _coPollut = "*";
        public string CoPollut
        {
            get
            {
                return Convert.ToString(_coPollut);
            }
            set
            {
                SetProperty(ref _coPollut, value);
            }
        }

        private object _coFrac = 0.0;
        public double CoFrac
        {
            get
            {
                return Convert.ToDouble(_coFrac);
            }
            set
            {
                SetProperty(ref _coFrac, value);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Columns come from the raw fields in the same order ReadLine reads them. The name and
        /// unit are padded to 16 characters, numbers to 8, and SnowOnly and CoPollut to 16, with
        /// one space between columns and no padding on the last. For example, the name "TSS"
        /// becomes "TSS" plus 13 spaces and then the separator.
        /// </summary>
        public override string ToString()
        {
            return _name.PadRight(16) + " " + _unit.ToString().PadRight(16) + " " + _crain.ToString().PadRight(8) + " " + _cgw.ToString().PadRight(8) +
                " " + _crdii.ToString().PadRight(8) + " " + _decayCoef.ToString().PadRight(8) + " " + _snowOnly.ToString().PadRight(16) + 
                " " + _coPollut.ToString().PadRight(16) + " " + _coFrac.ToString().PadRight(8) + " " + _cdwf.ToString().PadRight(8) + " " + _cinit.ToString();
        }

        /// <summary>
        /// Expects at least eleven tokens. Fewer throws IndexOutOfRangeException, and a non-numeric
        /// token in a numeric position makes Double.Parse throw; either way, fields assigned before
        /// the failing token keep their new values.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] s = Func.SplitLine(Line);
            _name = s[0];
            _unit = s[1];
            _crain = Double.Parse(s[2]);
            _cgw = Double.Parse(s[3]);
            _crdii = Double.Parse(s[4]);
            _decayCoef = Double.Parse(s[5]);
            _snowOnly = s[6];
            _coPollut = s[7];
            _coFrac = Double.Parse(s[8]);
            _cdwf = Double.Parse(s[9]);
            _cinit = Double.Parse(s[10]);
        }
        #endregion
    }

    internal class Pollutants : NamedObjs<Pollutant>
    {
        /// <summary>
        /// Matches case-insensitively by lowercasing both names, so a CoPollut of "tss" follows a
        /// rename of "TSS" to "TSS2" and becomes "TSS2".
        /// </summary>
        public void OnPollutantNameChanged(Object sender, NameChangedEventArgs e)
        {
            foreach (Pollutant item in this)
            {
                if (item.CoPollut.ToLower() == e.OldName.ToLower())
                {
                    item.CoPollut = e.NewName;
                }
            }
        }

        /// <summary>
        /// The sender must be the removed NamedObj, since its Name is read through a cast. This
        /// comparison is case-sensitive, unlike the rename handler.
        /// </summary>
        public void OnPollutantRemoved(Object sender, EventArgs e)
        {
            foreach (Pollutant item in this)
            {
                if (item.CoPollut == ((NamedObj)sender).Name)
                {
                    item.CoPollut = "*";
                }
            }
        }

        /// <summary>
        /// Each call creates and adds a new pollutant from the line without looking up an existing
        /// one by name.
        /// </summary>
        public void ReadLine(string Line)
        {
            Pollutant p = new Pollutant();
            p.ReadLine(Line);
            Add(p);
        }

        public Pollutants()
            :base(true)
        {
        }
    }
}
