/*
 * Describes a subcatchment by rain gage, outlet, area, imperviousness, width, slope, curb length
 * and an optional snow pack name. A free-text description is kept apart from the data line.
 * ReadLine parses the columns by fixed position, and ToString writes them in the same order, with
 * the description placed above as ";" lines. Subcatchments reacts to gage and outlet changes
 * elsewhere by renaming references or setting them back to "*".
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects;

public class Subcatchment : NamedObj, ISubcatchment
{
    #region Fields

    private object _descrip = string.Empty;
    /// <summary>
    /// "*" means no outlet or gage is assigned, and the removal handlers write it back.
    /// </summary>
    private object _outlet = "*";
    private object _rainGage = "*";
    private object _area = 5.0;
    private object _imperv = 25.0;
    private object _width = 500.0;
    private object _slope = 0.50;
    private object _curbLen = 0.0;
    private object _snowPack = string.Empty;

    #endregion

    #region Public Properties

    public string Descrip
    {
        get { return Convert.ToString(_descrip); }
        set { SetProperty(ref _descrip, "Descrip", value); }
    }

    public string Outlet
    {
        get { return Convert.ToString(_outlet); }
        set { SetProperty(ref _outlet, "Outlet", value); }
    }

    public string RainGage
    {
        get { return Convert.ToString(_rainGage); }
        set { SetProperty(ref _rainGage, "RainGage", value); }
    }

    public double Area
    {
        get { return Convert.ToDouble(_area); }
        set { SetProperty(ref _area, "Area", value); }
    }

    public double Imperv
    {
        get { return Convert.ToDouble(_imperv); }
        set { SetProperty(ref _imperv, "Imperv", value); }
    }

    public double Width
    {
        get { return Convert.ToDouble(_width); }
        set { SetProperty(ref _width, "Width", value); }
    }

    public double Slope
    {
        get { return Convert.ToDouble(_slope); }
        set { SetProperty(ref _slope, "Slope", value); }
    }

    public double CurbLen
    {
        get { return Convert.ToDouble(_curbLen); }
        set { SetProperty(ref _curbLen, "CurbLen", value); }
    }

    public string SnowPack
    {
        get { return Convert.ToString(_snowPack); }
        set { SetProperty(ref _snowPack, "SnowPack", value); }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
        var s = _name.PadRight(16) + " " + _rainGage.ToString().PadRight(16) + " " + _outlet.ToString().PadRight(16) +
                " " + _area.ToString().PadRight(8) + " " + _imperv.ToString().PadRight(8) + " " +
                _width.ToString().PadRight(8) + " " + _slope.ToString().PadRight(8) + " " +
                _curbLen.ToString().PadRight(8) + " " + _snowPack.ToString();

        // The description is written only when Func.SplitLine finds at least one token in it, so a
        // blank description adds no lines. The description lines go before the data line.
        if (Func.SplitLine(_descrip.ToString()).Length != 0)
        {
            s = StdStrForDescription(_descrip.ToString()) + "\r\n" + s;
        }

        return s;
    }

    internal override void ReadLine(string Line)
    {
        var aa = Func.SplitLine(Line);

        _name = aa[0];
        _rainGage = aa[1];
        _outlet = aa[2];
        _area = double.Parse(aa[3]);
        _imperv = double.Parse(aa[4]);
        _width = double.Parse(aa[5]);
        _slope = double.Parse(aa[6]);
        _curbLen = double.Parse(aa[7]);

        // A ninth token supplies the snow pack name, and tokens past it are ignored. Fewer than 8
        // tokens throws IndexOutOfRangeException.
        if (aa.Length >= 9)
        {
            _snowPack = aa[8];
        }
    }

    #endregion
}

internal class Subcatchments : NamedObjs<Subcatchment>
{
    #region Public Constructors

    /// <summary>
    /// The name control goes into the inherited _pNameControl field instead of being passed to the
    /// base constructor.
    /// </summary>
    public Subcatchments(INameControl NameControl) : base(true)
    {
        _pNameControl = NameControl;
    }

    #endregion

    #region Public Methods

    public void OnRainGageRemoved(object sender, EventArgs e)
    {
        foreach (var subcatchment in this)
        {
            // Gage names compare exactly, including case, so removing "g1" does not clear a
            // subcatchment that uses "G1".
            if (subcatchment.RainGage == ((NamedObj)sender).Name)
            {
                // A removed gage falls back to the "*" placeholder, like a removed outlet.
                subcatchment.RainGage = "*";
            }
        }
    }

    public void OnRainGageNameChanged(object sender, NameChangedEventArgs e)
    {
        foreach (var subcatchment in this)
        {
            if (subcatchment.RainGage == e.OldName)
            {
                subcatchment.RainGage = e.NewName;
            }
        }
    }

    public void OnOutletBatchRemoved(object sender, EventArgs e)
    {
        foreach (var lSubcatchment in this)
        {
            // List.Contains matches exactly, so an outlet that differs from a removed name only in
            // case keeps its reference.
            if (((List<string>)sender).Contains(lSubcatchment.Outlet))
            {
                lSubcatchment.Outlet = "*";
            }
        }
    }

    public void OnOutletNameChanged(object sender, NameChangedEventArgs e)
    {
        foreach (var lSubcatchment in this)
        {
            // Outlet renames ignore case; for example, an outlet "J1" follows a rename of "j1" to
            // "J2".
            if (lSubcatchment.Outlet.ToLower() == e.OldName.ToLower())
            {
                lSubcatchment.Outlet = e.NewName;
            }
        }
    }

    #endregion
}
