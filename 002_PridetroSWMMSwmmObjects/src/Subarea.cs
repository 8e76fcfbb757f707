/*
 * Holds one subcatchment's surface settings under that subcatchment's own name: five numbers, a
 * RouteTo name and a PctRouted value. ReadLine and ToString share the same column order, and the
 * last column is optional. Subareas renames or drops an entry when the subcatchment of the same
 * name is renamed or removed, so each entry stays tied to its subcatchment by name alone.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects;

public class Subarea : NamedObj, ISubarea
{
    #region Fields

    private object _nImperv = 0.01;
    private object _nPerv = 0.1;
    private object _sImperv = 0.05;
    private object _sPerv = 0.05;
    private object _pctZero = 25.0;
    private object _routeTo = "OUTLET";
    private object _pctRouted = 100.0;

    #endregion

    #region Public Properties

    public double NImperv
    {
        get { return Convert.ToDouble(_nImperv); }
        set { SetProperty(ref _nImperv, "NImperv", value); }
    }

    public double NPerv
    {
        get { return Convert.ToDouble(_nPerv); }
        set { SetProperty(ref _nPerv, "NPerv", value); }
    }

    public double SImperv
    {
        get { return Convert.ToDouble(_sImperv); }
        set { SetProperty(ref _sImperv, "SImperv", value); }
    }

    public double SPerv
    {
        get { return Convert.ToDouble(_sPerv); }
        set { SetProperty(ref _sPerv, "SPerv", value); }
    }

    public double PctZero
    {
        get { return Convert.ToDouble(_pctZero); }
        set { SetProperty(ref _pctZero, "PctZero", value); }
    }

    public string RouteTo
    {
        get { return Convert.ToString(_routeTo); }
        set { SetProperty(ref _routeTo, "RouteTo", value); }
    }

    public double PctRouted
    {
        get { return Convert.ToDouble(_pctRouted); }
        set { SetProperty(ref _pctRouted, "PctRouted", value); }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
        // The last column is written only when RouteTo is not exactly "OUTLET" (case-sensitive).
        // With "OUTLET" the line ends after the padded route name.
        var s = _name.PadRight(16) + " " + _nImperv.ToString().PadRight(8) + " " + _nPerv.ToString().PadRight(8) +
                " " + _sImperv.ToString().PadRight(8) + " " + _sPerv.ToString().PadRight(8) + " " +
                _pctZero.ToString().PadRight(8) + " " + _routeTo.ToString().PadRight(16) + " " +
                (_routeTo.ToString() == "OUTLET" ? "" : _pctRouted.ToString());
        return s;
    }

    internal override void ReadLine(string Line)
    {
        var aa = Func.SplitLine(Line);

        _name = aa[0];
        _nImperv = double.Parse(aa[1]);
        _nPerv = double.Parse(aa[2]);
        _sImperv = double.Parse(aa[3]);
        _sPerv = double.Parse(aa[4]);
        _pctZero = double.Parse(aa[5]);
        _routeTo = aa[6];

        // Only an 8-token line sets PctRouted. A 7-token line such as "S1 0.01 0.1 0.05 0.05 25
        // OUTLET" keeps the current value, which is 100 on a new object.
        if (aa.Length == 8)
        {
            _pctRouted = double.Parse(aa[7]);
        }
    }

    #endregion
}

internal class Subareas : NamedObjs<Subarea>
{
    #region Public Constructors

    public Subareas() : base(false)
    {
    }

    #endregion

    #region Public Methods

    public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
    {
        foreach (var subarea in this)
        {
            // Matching ignores case, so every subarea whose name equals the old subcatchment name
            // in any casing takes the new name.
            if (subarea.Name.ToLower() == e.OldName.ToLower())
            {
                subarea.Name = e.NewName;
            }
        }
    }

    public void OnSubcatchmentRemoved(object sender, EventArgs e)
    {
        Remove(((NamedObj)sender).Name);
    }

    public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
    {
        // For batch removal, sender is the list of removed names, not a NamedObj.
        Remove((List<string>)sender);
    }

    public void ReadLine(string Line)
    {
        var Subarea = new Subarea();
        Subarea.ReadLine(Line);

        Add(Subarea);
    }

    #endregion
}
