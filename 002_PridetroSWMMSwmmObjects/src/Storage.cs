/*
 * Models a storage node with depths, a shape keyword, either three numeric shape values (_a1, _a2,
 * _a0) or a curve name, an evaporation value and three seepage values. ReadLine fills these from
 * one tokenized input line and picks its columns by the shape keyword. ToString writes the
 * matching layout back, so the two must agree on column order. Storages keeps each node's curve
 * name in step when that curve is renamed or removed elsewhere, matching names without regard to
 * case.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects;

public class Storage : Node, IStorage
{
    #region Fields

    private object _maxDepth = 0.0;
    private object _initDepth = 0.0;
    /// <summary>
    /// The shape keyword decides which columns ReadLine and ToString use. A name other than the six
    /// listed there leaves the shape columns unread and unwritten.
    /// </summary>
    private object _storeShape = "FUNCTIONAL";
    private object _surDepth = 0.0;
    private object _a1 = 0.0;
    private object _a2 = 0.0;
    private object _a0 = 1000.0;
    /// <summary>
    /// "*" is the value written when no curve is set, and OnCurveRemoved puts it back when the
    /// named curve goes away.
    /// </summary>
    private object _storeCurve = "*";
    private object _fEvap = 0.0;
    private object _suction = 0.0;
    private object _initDefic = 0.0;
    private object _conduct = 0.0;

    #endregion

    #region Public Properties

    public double MaxDepth
    {
        get { return Convert.ToDouble(_maxDepth); }
        set { SetProperty(ref _maxDepth, "MaxDepth", value); }
    }

    public double InitDepth
    {
        get { return Convert.ToDouble(_initDepth); }
        set { SetProperty(ref _initDepth, "InitDepth", value); }
    }

    public string StoreShape
    {
        get { return Convert.ToString(_storeShape); }
        set { SetProperty(ref _storeShape, "StoreShape", value); }
    }

    public double SurDepth
    {
        get { return Convert.ToDouble(_surDepth); }
        set { SetProperty(ref _surDepth, value); }
    }

    public double A1
    {
        get { return Convert.ToDouble(_a1); }
        set { SetProperty(ref _a1, "A1", value); }
    }

    public double A2
    {
        get { return Convert.ToDouble(_a2); }
        set { SetProperty(ref _a2, "A2", value); }
    }

    public double A0
    {
        get { return Convert.ToDouble(_a0); }
        set { SetProperty(ref _a0, "A0", value); }
    }

    public string StoreCurve
    {
        get { return Convert.ToString(_storeCurve); }
        set { SetProperty(ref _storeCurve, "StoreCurve", value); }
    }

    public double FEvap
    {
        get { return Convert.ToDouble(_fEvap); }
        set { SetProperty(ref _fEvap, "FEvap", value); }
    }

    public double Suction
    {
        get { return Convert.ToDouble(_suction); }
        set { SetProperty(ref _suction, "Suction", value); }
    }

    public double InitDefic
    {
        get { return Convert.ToDouble(_initDefic); }
        set { SetProperty(ref _initDefic, "InitDefic", value); }
    }

    public double Conduct
    {
        get { return Convert.ToDouble(_conduct); }
        set { SetProperty(ref _conduct, "Conduct", value); }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
        var s = "";
        // Description lines come first, each prefixed with ";" by StdStrForDescription. A blank or
        // whitespace-only description adds nothing.
        if (_descrip.ToString().Trim() != "")
        {
            s = StdStrForDescription(_descrip.ToString()) + "\r\n";
        }

        // The switch on the boxed field matches only when it holds one of these exact,
        // case-sensitive strings. Any other shape writes no node columns, leaving just the
        // description and perhaps the seepage values.
        switch (_storeShape)
        {
            case "TABULAR":
                s = s + _name.PadRight(16) + " " + _invertElev.ToString().PadRight(8) + " " +
                    _maxDepth.ToString().PadRight(8) +
                    " " + _initDepth.ToString().PadRight(8) + " " + _storeShape.ToString().PadRight(16) + " " +
                    _storeCurve.ToString().PadRight(16) + " " + _surDepth.ToString().PadRight(8) + " " +
                    _fEvap.ToString();
                break;
            case "FUNCTIONAL":
            case "CONICAL":
            case "CYLINDRICAL":
            case "PARABOLIC":
            case "PYRAMIDAL":
                // Names pad to 16 columns and numbers to 8, and longer values are not cut. For
                // example, a node "S1" with invert 10 gives "S1" plus 14 spaces, a space, then
                // "10" plus 6 spaces.
                s = s + _name.PadRight(16) + " " + _invertElev.ToString().PadRight(8) + " " +
                    _maxDepth.ToString().PadRight(8) +
                    " " + _initDepth.ToString().PadRight(8) + " " + _storeShape.ToString().PadRight(16) + " " +
                    _a1.ToString().PadRight(8) + " " + _a2.ToString().PadRight(8) + " " + _a0.ToString().PadRight(8) +
                    " " + _surDepth.ToString().PadRight(8) + " " +
                    _fEvap.ToString().PadRight(8);
                break;
        }

        // The three seepage values are appended only if at least one is nonzero. A node with all
        // three at 0 therefore writes the short form, which ReadLine reads as 8 or 10 tokens.
        if (Convert.ToDouble(_suction) != 0 || Convert.ToDouble(_conduct) != 0 || Convert.ToDouble(_initDefic) != 0)
        {
            s = s + " " + _suction.ToString().PadRight(8) + " " + _conduct.ToString().PadRight(8) + " " +
                _initDefic.ToString();
        }

        return s;
    }

    internal override void ReadLine(string Line)
    {
        var splited = Func.SplitLine(Line);

        _name = splited[0];
        // Fields are set directly rather than through the properties, so parsing raises no Edited
        // event and leaves HasEdited as it was.
        _invertElev = double.Parse(splited[1]);
        _maxDepth = double.Parse(splited[2]);
        _initDepth = double.Parse(splited[3]);
        _storeShape = splited[4];

        switch (_storeShape)
        {
            case "TABULAR":
                // Exactly 8 tokens is the form without seepage values, and any other count is read
                // as the 11-token form. Any count below 11 other than 8 throws
                // IndexOutOfRangeException.
                if (splited.Length == 8)
                {
                    _storeCurve = splited[5];
                    _surDepth = double.Parse(splited[6]);
                    _fEvap = double.Parse(splited[7]);
                }
                else
                {
                    _storeCurve = splited[5];
                    _surDepth = double.Parse(splited[6]);
                    _fEvap = double.Parse(splited[7]);
                    _suction = double.Parse(splited[8]);
                    _conduct = double.Parse(splited[9]);
                    _initDefic = double.Parse(splited[10]);
                }

                break;
            case "FUNCTIONAL":
            case "CONICAL":
            case "CYLINDRICAL":
            case "PARABOLIC":
            case "PYRAMIDAL":
                // The functional shapes split the same way: 10 tokens means no seepage values, and
                // otherwise 13 are needed. The seepage values sit at indexes 10 to 12, in the
                // order ToString writes them.
                if (splited.Length == 10)
                {
                    _a1 = double.Parse(splited[5]);
                    _a2 = double.Parse(splited[6]);
                    _a0 = double.Parse(splited[7]);
                    _surDepth = double.Parse(splited[8]);
                    _fEvap = double.Parse(splited[9]);
                }
                else
                {
                    _a1 = double.Parse(splited[5]);
                    _a2 = double.Parse(splited[6]);
                    _a0 = double.Parse(splited[7]);
                    _surDepth = double.Parse(splited[8]);
                    _fEvap = double.Parse(splited[9]);
                    _suction = double.Parse(splited[10]);
                    _conduct = double.Parse(splited[11]);
                    _initDefic = double.Parse(splited[12]);
                }

                break;
        }
    }

    #endregion
}

internal class Storages : Nodes<Storage>
{
    #region Public Constructors

    public Storages(INameControl NameControl) : base(NameControl)
    {
    }

    #endregion

    #region Public Methods

    public void OnCurveNameChanged(object sender, NameChangedEventArgs e)
    {
        foreach (var lStorage in this)
        {
            // Names compare in lower case, so a curve stored as "Tank1" also follows a rename
            // reported for "TANK1".
            if (lStorage.StoreCurve.ToLower() == e.OldName.ToLower())
            {
                lStorage.StoreCurve = e.NewName;
            }
        }
    }

    /// <summary>
    /// Like renames, removal matches names without regard to case.
    /// </summary>
    public void OnCurveRemoved(object sender, EventArgs e)
    {
        foreach (var lStorage in this)
        {
            // sender must be the removed NamedObj itself; any other type fails the cast.
            if (lStorage.StoreCurve.ToLower() == ((NamedObj)sender).Name.ToLower())
            {
                lStorage.StoreCurve = "*";
            }
        }
    }

    #endregion
}
