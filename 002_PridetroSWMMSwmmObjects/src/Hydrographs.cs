/*
 * Represents unit hydrograph groups. Each Hydrograph has a header, made of its name and rain gage,
 * and three AResponse rows labelled Short, Medium and Long. Each row holds a month and six
 * numbers. Hydrographs groups input lines by name, sends the header to the Hydrograph, and sends
 * each response line to the matching row. It also updates rain gage references on rename or
 * removal. Name and month changes on a Hydrograph are copied into its three responses.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class AResponse: NamedObj
    {
        public AResponse() { }
        /// <summary>
        /// A plain string, not passed through SetProperty. It changes only through ReadLine or
        /// OnMonthChanged.
        /// </summary>
        private string _month = "ALL";
        private object _response = string.Empty;
        public string Response
        {
            get { return Convert.ToString(_response); }
            set { SetProperty(ref _response, value); }
        }

        private object _r = 0.0;
        public double R
        {
            get { return Convert.ToDouble(_r); }
            set { SetProperty(ref _r, value); }
        }

        private object _t = 0.0;
        public double T
        {
            get { return Convert.ToDouble(_t); }
            set { SetProperty(ref _t, value); }
        }
        private object _k = 0.0;
        public double K
        {
            get { return Convert.ToDouble(_k); }
            set { SetProperty(ref _k, value); }
        }
        private object _dMax = 0.0;
        public double DMax
        {
            get { return Convert.ToDouble(_dMax); }
            set { SetProperty(ref _dMax, value); }
        }
        private object _dRecov = 0.0;
        public double DRecov
        {
            get { return Convert.ToDouble(_dRecov); }
            set { SetProperty(ref _dRecov, value); }
        }
        private object _dInit = 0.0;
        public double DInit
        {
            get { return Convert.ToDouble(_dInit); }
            set { SetProperty(ref _dInit, value); }
        }

        /// <summary>
        /// Called by Hydrograph.Month, so the row's month follows the group's month.
        /// </summary>
        public void OnMonthChanged(string Month)
        {
            _month = Month;
        }

        /// <summary>
        /// Writes name, month and response label padded to 16, then R, T, K, DMax, DRecov and
        /// DInit, with the last value unpadded.
        /// </summary>
        public override string ToString()
        {
            return _name.PadRight(16) + " " + _month.PadRight(16) + " " + _response.ToString().PadRight(16) +
                " " + _r.ToString().PadRight(8) + " " + _t.ToString().PadRight(8) + " " + _k.ToString().PadRight(8) +
                " " + _dMax.ToString().PadRight(8) + " " + _dRecov.ToString().PadRight(8) + " " +
                _dInit.ToString();
        }

        /// <summary>
        /// Token 0, the name, is skipped, because the owning Hydrograph sets it. Fewer than nine
        /// tokens throws IndexOutOfRangeException.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] lines = Func.SplitLine(Line);

            _month = lines[1];
            _response = lines[2];
            _r = double.Parse(lines[3]);
            _t = double.Parse(lines[4]);
            _k = double.Parse(lines[5]);
            _dMax = double.Parse(lines[6]);
            _dRecov = double.Parse(lines[7]);
            _dInit = double.Parse(lines[8]);
        }
    }
    public class Hydrograph: NamedObj, IHydrograph
    {
        /// <summary>
        /// The three rows are created with their labels fixed here. ToString always writes all
        /// three, even if no line ever filled them.
        /// </summary>
        public Hydrograph()
        {
            _rainGage = "";
            _month = "ALL";
            _shortResponse = new AResponse();
            _shortResponse.Response = "Short";
            _mediumResponse = new AResponse();
            _mediumResponse.Response = "Medium";
            _longResponse = new AResponse();
            _longResponse.Response = "Long";
        }
        private object _rainGage;

        /// <summary>
        /// Setting the name passes it through the base setter and copies it to all three responses.
        /// The getter reads _name directly.
        /// </summary>
        public override string Name
        {
            get { return _name; }
            set { base.Name = value;
                _shortResponse.Name = value;
                _mediumResponse.Name = value;
                _longResponse.Name = value;
            }
        }
        public string RainGage
        {
            get { return Convert.ToString(_rainGage); }
            set { SetProperty(ref _rainGage, value); }
        }
        private object _month;
        public string Month
        {
            get { return Convert.ToString(_month); }
            set {
                // The responses follow before SetProperty stores the value, while the old month
                // can still be compared.
                if (_month.ToString() != value)
                {
                    _shortResponse.OnMonthChanged(value);
                    _mediumResponse.OnMonthChanged(value);
                    _longResponse.OnMonthChanged(value);
                }
                SetProperty(ref _month, value);
            }
        }
        private AResponse _shortResponse;
        public AResponse ShortResponse { get { return _shortResponse; } }
        private AResponse _mediumResponse;
        public AResponse MediumResponse { get { return _mediumResponse; } }
        private AResponse _longResponse;
        public AResponse LongResponse { get { return _longResponse; } }

        /// <summary>
        /// A two-token line is the header. Any other line is a response row whose third token
        /// chooses the row.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            if (Func.SplitLine(Line).Length == 2)
            {
                _name = Func.SplitLine(Line)[0];
                _rainGage = Func.SplitLine(Line)[1];

                _shortResponse.Name = _name;
                _mediumResponse.Name = _name;
                _longResponse.Name = _name;

                return;
            }

            // The group month is set from every response line, but only the chosen row reads its
            // own month. The other rows keep theirs.
            _month = Func.SplitLine(Line)[1];
            string response = Func.SplitLine(Line)[2];
            // Labels must match case exactly. An unknown label changes only the group month.
            switch (response)
            {
                case "Short":
                    _shortResponse.ReadLine(Line);
                    break;
                case "Medium":
                    _mediumResponse.ReadLine(Line);
                    break;
                case "Long":
                    _longResponse.ReadLine(Line);
                    break;
            }
        }
        /// <summary>
        /// The header is the name padded to 16 plus the gage, then the three response lines, each
        /// after "\r\n", with no trailing break.
        /// </summary>
        public override string ToString()
        {
            return _name.PadRight(16) + " " + _rainGage + "\r\n" + _shortResponse.ToString()
                + "\r\n" + _mediumResponse.ToString() + "\r\n" + _longResponse.ToString();
        }
    }

    class Hydrographs : NamedObjs<Hydrograph>
    {
        public Hydrographs():base(true) { }

        /// <summary>
        /// Hydrographs using the removed gage are kept and get "*" as their gage. This comparison
        /// is case-sensitive, while renames ignore case.
        /// </summary>
        public void OnRainGageRemoved(object sender, EventArgs e)
        {
            foreach (Hydrograph item in this)
            {
                if (item.RainGage == ((NamedObj)sender).Name)
                {
                    item.RainGage = "*";
                }
            }
        }
        public void OnRainGageNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Hydrograph item in this)
            {
                if (item.RainGage.ToLower() == e.OldName.ToLower())
                {
                    item.RainGage = e.NewName;
                }
            }
        }

        /// <summary>
        /// Lines with the same first token go to one Hydrograph. The first creates it, and the
        /// indexer returns null until then.
        /// </summary>
        public void ReadLine(string Line)
        {
            string name = Func.SplitLine(Line)[0];

            if (this[name] == null)
            {
                Hydrograph newone = new Hydrograph();
                newone.ReadLine(Line);
                Add(newone);
            }
            else
                this[name].ReadLine(Line);
        }
    }

}
