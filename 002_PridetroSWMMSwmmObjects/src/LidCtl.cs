/*
 * Models a LID control as one object per parameter section: surface, soil, storage, drain, drain
 * mat and pavement, plus a list of pollutant removal entries. Each section class parses one
 * keyword line, taking its values from token 2 onward, and formats that line back without the
 * control name. LidCtl owns one instance of every section and sends each incoming line to a
 * section by its keyword. It sets its own HasEdited flag when any section raises Edited. When
 * writing, it emits only the sections that its type code uses. LidCtls builds controls from header
 * lines, routes the following lines to the current control by name, and keeps removal entries in
 * step when pollutants are renamed or deleted.
 */
using System;
using System.Globalization;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// LidCtl表中的SURFACE
    /// </summary>
    public class ASurface : SwmmObj
    {
        private object _bermHeight = 0.0;
        private object _vegVol = 0.0;
        private object _surfRough = 0.100;
        private object _surfSlope = 1.00;
        private object _swaleSideSlope = 5.00;

        public double BermHeight
        {
            set { SetProperty(ref _bermHeight, value); }
            get { return System.Convert.ToDouble(_bermHeight); }
        }
        public double VegVol
        {
            set { SetProperty(ref _vegVol, value); }
            get { return System.Convert.ToDouble(_vegVol); }
        }
        public double SurfRough
        {
            set { SetProperty(ref _surfRough, value); }
            get { return System.Convert.ToDouble(_surfRough); }
        }
        public double SurfSlope
        {
            set { SetProperty(ref _surfSlope, value); }
            get { return System.Convert.ToDouble(_surfSlope); }
        }
        public double SwaleSideSlope
        {
            set { SetProperty(ref _swaleSideSlope, value); }
            get { return System.Convert.ToDouble(_swaleSideSlope); }
        }

        /// <summary>
        /// Tokens 0 and 1 are the control name and the SURFACE keyword, so values start at index 2.
        /// For example, 'LID1 SURFACE 6 0.25 0.1 1.0 5' sets berm height 6 and swale side slope 5.
        /// The line needs at least seven tokens, and double.Parse uses the current culture.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] splition = Func.SplitLine(Line);
            _bermHeight = double.Parse(splition[2]);
            _vegVol = double.Parse(splition[3]);
            _surfRough = double.Parse(splition[4]);
            _surfSlope = double.Parse(splition[5]);
            _swaleSideSlope = double.Parse(splition[6]);
        }

        /// <summary>
        /// Writes the keyword padded to 16, then five values with the first four padded to 8; the
        /// owning LidCtl puts its name in front.
        /// </summary>
        public override string ToString()
        {
            return "SURFACE".PadRight(16) + " " + _bermHeight.ToString().PadRight(8) + " " +
                   _vegVol.ToString().PadRight(8) + " " + _surfRough.ToString().PadRight(8) + " " +
                   _surfSlope.ToString().PadRight(8) + " " + _swaleSideSlope.ToString();
        }
    }

    /// <summary>
    /// LidCtl表中的SOIL
    /// </summary>
    public class ASoil : SwmmObj
    {
        private object _thick = 0.0;
        private object _porosity = 0.50;
        private object _fieldCap = 0.20;
        private object _wilt = 0.10;
        private object _conduct = 0.5;
        private object _conductSlope = 10.0;
        private object _suction = 3.5;

        public double Thick
        {
            set { SetProperty(ref _thick, value); }
            get { return System.Convert.ToDouble(_thick, CultureInfo.InvariantCulture); }
        }
        public double Porosity
        {
            set { SetProperty(ref _porosity, value); }
            get { return System.Convert.ToDouble(_porosity, CultureInfo.InvariantCulture); }
        }
        public double FieldCap
        {
            set { SetProperty(ref _fieldCap, value); }
            get { return System.Convert.ToDouble(_fieldCap, CultureInfo.InvariantCulture); }
        }
        public double Wilt
        {
            set { SetProperty(ref _wilt, value); }
            get { return System.Convert.ToDouble(_wilt, CultureInfo.InvariantCulture); }
        }
        public double Conduct
        {
            set { SetProperty(ref _conduct, value); }
            get { return System.Convert.ToDouble(_conduct, CultureInfo.InvariantCulture); }
        }
        public double ConductSlope
        {
            set { SetProperty(ref _conductSlope, value); }
            get { return System.Convert.ToDouble(_conductSlope, CultureInfo.InvariantCulture); }
        }
        public double Suction
        {
            set { SetProperty(ref _suction, value); }
            get { return System.Convert.ToDouble(_suction, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Unlike ASurface, the raw token strings are stored unparsed, so ToString writes back
        /// exactly the text read. The getters convert with the invariant culture on each read, so a
        /// non-numeric token is accepted here and throws only when a getter reads it. The line
        /// needs nine tokens.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] splition = Func.SplitLine(Line);
            _thick = splition[2];
            _porosity = splition[3];
            _fieldCap = splition[4];
            _wilt = splition[5];
            _conduct = splition[6];
            _conductSlope = splition[7];
            _suction = splition[8];
        }

        /// <summary>
        /// Writes seven values; the first six are padded to 8 and the last is written as is.
        /// </summary>
        public override string ToString()
        {
            return "SOIL".PadRight(16) + " " + _thick.ToString().PadRight(8) + " " + _porosity.ToString().PadRight(8) + " " +
                _fieldCap.ToString().PadRight(8) + " " + _wilt.ToString().PadRight(8) + " " + _conduct.ToString().PadRight(8)
                + " " + _conductSlope.ToString().PadRight(8) + " " + _suction.ToString();
        }
    }

    /// <summary>
    /// LidCtl表中的STORAGE
    /// </summary>
    public class AStorage : SwmmObj
    {
        private object _thick;
        private object _voidRatio;
        private object _seepage;
        private object _clog;

        public double Thick
        {
            set { SetProperty(ref _thick, value); }
            get { return System.Convert.ToDouble(_thick, CultureInfo.InvariantCulture); }
        }
        public double VoidRatio
        {
            set { SetProperty(ref _voidRatio, value); }
            get { return System.Convert.ToDouble(_voidRatio, CultureInfo.InvariantCulture); }
        }
        public double Seepage
        {
            set { SetProperty(ref _seepage, value); }
            get { return System.Convert.ToDouble(_seepage, CultureInfo.InvariantCulture); }
        }
        public double Clog
        {
            set { SetProperty(ref _clog, value); }
            get { return System.Convert.ToDouble(_clog, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// These defaults remain for any control whose input has no STORAGE line.
        /// </summary>
        public AStorage()
        {
            _thick = 0.0;
            _voidRatio = 0.75;
            _seepage = 0.5;
            _clog = 0.0;
        }
        /// <summary>
        /// Reads four values from tokens 2 to 5; later tokens are ignored here, and LidCtl reads
        /// the RB covered flag at index 6 itself.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] splition = Func.SplitLine(Line);
            _thick = splition[2];
            _voidRatio = splition[3];
            _seepage = splition[4];
            _clog = splition[5];
        }
        /// <summary>
        /// The last column goes through the Clog property, so it is written as the converted double
        /// padded to 8. That padding separates it from the covered flag that LidCtl appends for RB
        /// controls.
        /// </summary>
        public override string ToString()
        {
            return "STORAGE".PadRight(16) + " " + _thick.ToString().PadRight(8) + " " + _voidRatio.ToString().PadRight(8) + " " +
                   _seepage.ToString().PadRight(8) + " " + Clog.ToString().PadRight(8);
        }

    }

    /// <summary>
    /// LidCtl表中的DRAIN
    /// </summary>
    public class ADrain:SwmmObj
    {
        private object _drainCoef = 0.0;
        private object _drainExp = 0.50;
        private object _drainOffset = 6.0;
        private object _drainDelay = 0.0;
        private object _openLevel = 0.0;
        private object _closedLevel = 0.0;
        private object _ctlCurve = "";

        public double DrainCoef
        {
            set { SetProperty(ref _drainCoef, value); }
            get { return System.Convert.ToDouble(_drainCoef, CultureInfo.InvariantCulture); }
        }
        public double DrainExp
        {
            set { SetProperty(ref _drainExp, value); }
            get { return System.Convert.ToDouble(_drainExp, CultureInfo.InvariantCulture); }
        }
        public double DrainOffset
        {
            set { SetProperty(ref _drainOffset, value); }
            get { return System.Convert.ToDouble(_drainOffset, CultureInfo.InvariantCulture); }
        }
        public double DrainDelay
        {
            set { SetProperty(ref _drainDelay, value); }
            get { return System.Convert.ToDouble(_drainDelay, CultureInfo.InvariantCulture); }
        }
        public double OpenLevel
        {
            set { SetProperty(ref _openLevel, value); }
            get { return System.Convert.ToDouble(_openLevel, CultureInfo.InvariantCulture); }
        }
        public double ClosedLevel
        {
            set { SetProperty(ref _closedLevel, value); }
            get { return System.Convert.ToDouble(_closedLevel, CultureInfo.InvariantCulture); }
        }
        public string CtlCurve
        {
            set { SetProperty(ref _ctlCurve, value); }
            get { return System.Convert.ToString(_ctlCurve); }
        }

        /// <summary>
        /// The first four values (tokens 2 to 5) are required. Open level, closed level and control
        /// curve are optional and keep their defaults of 0, 0 and empty when the line is shorter;
        /// for example, a seven-token line sets only the open level.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] splition = Func.SplitLine(Line);
            _drainCoef = splition[2];
            _drainExp = splition[3];
            _drainOffset = splition[4];
            _drainDelay = splition[5];
            if (splition.Length >= 7)
            {
                _openLevel = splition[6];
            }
            if (splition.Length >= 8)
            {
                _closedLevel = splition[7];
            }
            if (splition.Length >= 9)
            {
                _ctlCurve = splition[8];
            }
        }

        /// <summary>
        /// Always writes all seven columns, so optional values missing from the input come out as
        /// their defaults, and an empty curve leaves the line ending in a space.
        /// </summary>
        public override string ToString()
        {
            return "DRAIN".PadRight(16) + " " + _drainCoef.ToString().PadRight(8) + " " + _drainExp.ToString().PadRight(8) + " " +
                _drainOffset.ToString().PadRight(8) + " " + _drainDelay.ToString().PadRight(8) + " " + _openLevel.ToString().PadRight(8) + " "
                + _closedLevel.ToString().PadRight(8) + " " + _ctlCurve.ToString();
        }
    }

    /// <summary>
    /// LidCtl表中的DRAINMAT
    /// </summary>
    public class ADrainMat : SwmmObj
    {
        private object _thick;
        private object _voidFrac;
        private object _rough;

        public double Thick
        {
            set { SetProperty(ref _thick, value); }
            get { return System.Convert.ToDouble(_thick, CultureInfo.InvariantCulture); }
        }
        public double VoidFrac
        {
            set { SetProperty(ref _voidFrac, value); }
            get { return System.Convert.ToDouble(_voidFrac, CultureInfo.InvariantCulture); }
        }
        public double Rough
        {
            set { SetProperty(ref _rough, value); }
            get { return System.Convert.ToDouble(_rough, CultureInfo.InvariantCulture); }
        }
        /// <summary>
        /// These defaults remain when no DRAINMAT line is read.
        /// </summary>
        public ADrainMat()
        {
            _thick = 3.0;
            _voidFrac = 0.5;
            _rough = 0.100;
        }
        /// <summary>
        /// Needs five tokens; values are stored as raw strings and converted only by the getters.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] splition = Func.SplitLine(Line);
            _thick = splition[2];
            _voidFrac = splition[3];
            _rough = splition[4];
        }
        public override string ToString()
        {
            return "DRAINMAT".PadRight(16) + " " + _thick.ToString().PadRight(8) + " " + _voidFrac.ToString().PadRight(8) +
                   " " + _rough.ToString();
        }
    }

    /// <summary>
    /// LidCtl表中的PAVEMENT
    /// </summary>
    public class APavement : SwmmObj
    {
        private object _thick;
        private object _voidRatio;
        private object _imperv;
        private object _perm;
        private object _clog;
        private object _regenInterval;
        private object _regenFrac;

        public double Thick
        {
            set { SetProperty(ref _thick, value); }
            get { return System.Convert.ToDouble(_thick, CultureInfo.InvariantCulture); }
        }
        public double VoidRatio
        {
            set { SetProperty(ref _voidRatio, value); }
            get { return System.Convert.ToDouble(_voidRatio, CultureInfo.InvariantCulture); }
        }
        public double Imperv
        {
            set { SetProperty(ref _imperv, value); }
            get { return System.Convert.ToDouble(_imperv, CultureInfo.InvariantCulture); }
        }
        public double Perm
        {
            set { SetProperty(ref _perm, value); }
            get { return System.Convert.ToDouble(_perm, CultureInfo.InvariantCulture); }
        }
        public double Clog
        {
            set { SetProperty(ref _clog, value); }
            get { return System.Convert.ToDouble(_clog, CultureInfo.InvariantCulture); }
        }
        public double RegenInterval
        {
            set { SetProperty(ref _regenInterval, value); }
            get { return System.Convert.ToDouble(_regenInterval, CultureInfo.InvariantCulture); }
        }
        public double RegenFrac
        {
            set { SetProperty(ref _regenFrac, value); }
            get { return System.Convert.ToDouble(_regenFrac, CultureInfo.InvariantCulture); }
        }
        /// <summary>
        /// These defaults remain when no PAVEMENT line is read.
        /// </summary>
        public APavement()
        {
            _thick = 0.0;
            _voidRatio = 0.15;
            _imperv = 0.0;
            _perm = 100.0;
            _clog = 0.0;
            _regenInterval = 0.0;
            _regenFrac = 0.0;

        }
        /// <summary>
        /// Five values at tokens 2 to 6 are required. Regeneration interval and fraction are
        /// optional and stay 0 when the line stops earlier.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] splition = Func.SplitLine(Line);
            _thick = splition[2];
            _voidRatio = splition[3];
            _imperv = splition[4];
            _perm = splition[5];
            _clog = splition[6];
            if(splition.Length >= 8)
            {
                _regenInterval = splition[7];
            }
            if (splition.Length >= 9)
            {
                _regenFrac = splition[8];
            }
        }

        /// <summary>
        /// Writes all seven values, including the optional regeneration ones, whether or not they
        /// were in the input.
        /// </summary>
        public override string ToString()
        {
            return "PAVEMENT".PadRight(16) + " " + _thick.ToString().PadRight(8) + " " + _voidRatio.ToString().PadRight(8) +
                   " " + _imperv.ToString().PadRight(8) + " " + _perm.ToString().PadRight(8) + " " + _clog.ToString().PadRight(8) +
                   " " + _regenInterval.ToString().PadRight(8) + " " + _regenFrac.ToString();
        }
    }
    /// <summary>
    /// LidCtl表REMOVALS的一条
    /// </summary>
    public class ARemoval : SwmmObj
    {
        /// <summary>
        /// LidCtl.ReadLine fills these through an object initializer while splitting a REMOVALS
        /// line.
        /// </summary>
        private object _pollutant;
        private object _percent;

        public string Pollutant
        {
            set { SetProperty(ref _pollutant, value); }
            get { return System.Convert.ToString(_pollutant); }
        }
        public double Percent
        {
            set { SetProperty(ref _percent, value); }
            get { return System.Convert.ToDouble(_percent); }
        }
        public ARemoval()
        {
            _pollutant = string.Empty;
            _percent = 0.0;
        }
        internal override void ReadLine(string Line)
        {
            
        }
    }

    /// <summary>
    /// LidCtl表
    /// </summary>
    public class LidCtl : NamedObjWithCollection<ARemoval>, ILidCtl
    {
        /// <summary>
        /// The type code set by the header line decides which sections ToString writes and whether
        /// a STORAGE line also supplies the covered flag.
        /// </summary>
        private object _type = "";
        /// <summary>
        /// The constructor creates every section whatever the type, so each one exists and holds
        /// defaults even when the type never uses it.
        /// </summary>
        private APavement _pavement;
        private ASurface _surface;
        private ASoil _soil;
        private AStorage _storage;
        private ADrain _drain;
        private ADrainMat _drainMat;   // GR使用
        /// <summary>
        /// Holds the RB covered flag exactly as read; it is written straight after the storage
        /// columns.
        /// </summary>
        private object _rbCoverd = "NO"; // RB用

        public string Type
        {
            set { SetProperty(ref _type, value); }
            get { return System.Convert.ToString(_type); }
        }

        /// <summary>
        /// These properties are read-only, and the sections are assigned only in the constructor,
        /// so callers change values through each section's setters.
        /// </summary>
        public APavement Pavement { get { return _pavement; } }
        public ASurface Surface { get { return _surface; } }
        public ASoil Soil { get { return _soil; } }
        public AStorage Storage { get { return _storage; } }
        public ADrain Drain { get { return _drain; } }
        public ADrainMat DrainMat { get { return _drainMat; } }

        public string RBCoverd
        {
            set { SetProperty(ref _rbCoverd, value); }
            get { return System.Convert.ToString(_rbCoverd); }
        }

        /// <summary>
        /// The sections are never replaced, so subscribing once here lets an edit to any nested
        /// value mark the whole control as edited for the object's lifetime.
        /// </summary>
        public LidCtl()
        {
            _pavement = new APavement();
            _surface=new ASurface();
            _soil=new ASoil();
            _storage =new AStorage();
            _drain=new ADrain();
            _drainMat=new ADrainMat();

            _pavement.Edited += (sender, e) => { HasEdited = true; };
            _surface.Edited += (sender, e) => { HasEdited = true; };
            _soil.Edited += (sender, e) => { HasEdited = true; };
            _storage.Edited += (sender, e) => { HasEdited = true; };
            _drain.Edited += (sender, e) => { HasEdited = true; };
            _drainMat.Edited += (sender, e) => { HasEdited = true; };
        }

        internal override void ReadLine(string Line)
        {
            string[] sp = Func.SplitLine(Line);
            // A two-token line is the header 'name type', for example 'LID1 BC'; it sets the name
            // and type and reads nothing else.
            if (sp.Length == 2)
            {
                _name = sp[0];
                _type = sp[1];
                return;
            }
            // Token 1 is the section keyword. Token 0 is not checked here, because LidCtls routes
            // the line to this control by name. An unknown keyword matches no case and the line is
            // ignored.
            string Command = Func.SplitLine(Line)[1];
            switch (Command)
            {
                case "SURFACE":
                    _surface.ReadLine(Line);
                    break;
                case "SOIL":
                    _soil.ReadLine(Line);
                    break;
                case "STORAGE":
                    _storage.ReadLine(Line);
                    // For RB controls the STORAGE line carries one more token after the four
                    // storage values: the covered flag at index 6.
                    if (_type.ToString() == ("RB"))//for RB
                    {
                        string[] splition = Func.SplitLine(Line);
                        if(splition.Length>=7)
                        {
                            _rbCoverd = splition[6];
                        }
                    }
                    break;
                case "DRAIN":
                    _drain.ReadLine(Line);
                    break;
                case "DRAINMAT":
                    _drainMat.ReadLine(Line);
                    break;
                case "PAVEMENT":
                    _pavement.ReadLine(Line);
                    break;
                case "REMOVALS":
                    string[] pollutants = Func.SplitLine(Line);
                    // Tokens after the keyword come in pollutant/percent pairs, so i steps by 2
                    // and reads i+1. For example, 'LID1 REMOVALS TSS 80 TP 50' adds TSS 80 and TP
                    // 50. An even number of trailing tokens is expected. Each REMOVALS line
                    // appends to the list, so repeated lines add up.
                    if (pollutants.Length > 2)
                    {
                        for (int i = 2;i<pollutants.Length;i+=2)
                        {
                            _collection.Add(new ARemoval(){Pollutant = pollutants[i],Percent = double.Parse(pollutants[i+1])});
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Builds the removal block first, then the header and section lines chosen by type, and
        /// joins the two only for types that carry removals.
        /// </summary>
        public override string ToString()
        {
            string printstr = "";
            string print_pollutant = "";

            // Writes removals in groups of four pairs per line. Positions 0, 4, 8 start a line
            // with the name and REMOVALS, positions 3, 7 end it with CRLF, and the rest fall in
            // the middle. With five entries, entries 0 to 3 form one line and entry 4 starts a
            // second.
            for (int i = 0; i < _collection.Count; i++)
            {
                if((i+1)%4==1)
                {
                    // With exactly one entry the percent is left unpadded, so the line has no
                    // trailing space; in longer lists a line started here keeps its padding.
                    if(_collection.Count==1)
                    {
                        print_pollutant = print_pollutant + _name.PadRight(16) + " " +
                        "REMOVALS".PadRight(16) + " " + _collection[i].Pollutant.ToString().PadRight(8) + " " +
                        _collection[i].Percent.ToString();
                    }
                        
                    else
                    {
                        print_pollutant = print_pollutant + _name.PadRight(16) + " " +
                        "REMOVALS".PadRight(16) + " " + _collection[i].Pollutant.ToString().PadRight(8) + " " +
                        _collection[i].Percent.ToString().PadRight(8) + " ";
                    }
                       
                }
                else if((i + 1) % 4 == 0)
                {
                    // The fourth pair of a group ends its line. When the count is a multiple of
                    // four, the block itself ends with CRLF.
                    print_pollutant = print_pollutant + _collection[i].Pollutant.ToString().PadRight(8) + " " +
                        _collection[i].Percent + "\r\n";
                }
                else
                {
                    print_pollutant = print_pollutant + _collection[i].Pollutant.ToString().PadRight(8) + " " +
                                      _collection[i].Percent.ToString().PadRight(8) + " ";
                }

            }

            // Each known type writes its header and then one name-prefixed line per section it
            // uses. Any other type code leaves printstr empty.
            switch (_type.ToString())
            {
                case "BC":
                    printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                               _name.PadRight(16) + " " + _surface.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _soil.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _storage.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _drain.ToString();
                    break;
                case "RG":
                        // RG writes surface, soil and storage, but no drain.
                        printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                               _name.PadRight(16) + " " + _surface.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _soil.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _storage.ToString();
                    break;
                case "GR":
                        // GR writes DRAINMAT in place of the STORAGE and DRAIN lines.
                        printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                               _name.PadRight(16) + " " + _surface.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _soil.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _drainMat.ToString();
                    break;
                case "IT":
                    printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                               _name.PadRight(16) + " " + _surface.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _storage.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _drain.ToString() ;
                    break;
                case "PP":
                    // PP is the only type that writes PAVEMENT, between SURFACE and SOIL.
                    printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                               _name.PadRight(16) + " " + _surface.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _pavement.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _soil.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _storage.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _drain.ToString();
                    break;
                case "RB":
                    // RB writes no SURFACE line, and its covered flag is added directly after the
                    // storage columns on the same line.
                    printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                               _name.PadRight(16) + " " + this.Storage.ToString()+ _rbCoverd.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + this.Drain.ToString();
                    break;
                 case "RD":
                    printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                               _name.PadRight(16) + " " + _surface.ToString() + "\r\n" +
                               _name.PadRight(16) + " " + _drain.ToString();
                    break;
                case "VS":
                   printstr = _name.PadRight(16) + " " + _type.ToString().PadRight(16) + "\r\n" +
                              _name.PadRight(16) + " " + _surface.ToString();
                    break;
            }
            // Removals are appended only for BC, IT, PP and RB. For other types, any entries in
            // the collection are not written.
            if ((_type.ToString() == "BC") || (_type.ToString() == "IT") || (_type.ToString() == "PP") ||
                (_type.ToString() == "RB"))
            {
                if (print_pollutant != string.Empty)
                {
                    printstr = printstr + "\r\n" + print_pollutant;
                }
            }
            return printstr; 
        }
    }

    /// <summary>
    /// Holds all LID controls, builds them line by line, and follows pollutant rename and delete
    /// events.
    /// </summary>
    internal class LidCtls : NamedObjs<LidCtl> {

        // 当污染物名发生变化时，这里进行相应的处理
        public void OnPollutantNameChanged(object sender,NameChangedEventArgs e)
        {
            // The match ignores case, so an entry spelled 'tss' is still renamed when 'TSS'
            // changes.
            foreach (LidCtl ctl in this)
            {
                foreach (ARemoval removal in ctl.Collection)
                {
                    if (removal.Pollutant.ToLower() == e.OldName.ToLower())
                    {
                        removal.Pollutant = e.NewName;
                    }
                }
            }
        }

        // 当污染物被删除时，这里进行相应的处理
        public void OnPollutantRemoved(object sender, EventArgs e)
        {
            foreach (LidCtl ctl in this)
            {
                // Unlike rename, this match is case-sensitive; sender must be the removed
                // NamedObj, and its Name is compared against each entry.
                ctl.Collection.Remove(removal => removal.Pollutant == ((NamedObj)sender).Name);
            }
        }

        // 读入lidctl信息的方法
        public void ReadLine(string Line, ref string Name)
        {
            // A two-token header creates a new control, and its name is passed back through Name.
            // The caller keeps that value and passes it to later calls, so a header must come
            // before that control's section lines.
            if (Func.SplitLine(Line).Length == 2)
            {
                LidCtl newLidctl = new LidCtl();
                newLidctl.ReadLine(Line);
                Name = newLidctl.Name;
                Add(newLidctl);
                return;
            }
            // Every non-header line goes to the control named by the most recent header.
            this[Name].ReadLine(Line);
        }
        #region 构造函数
        public LidCtls() : base(true) {
        }
        #endregion

    }

}
