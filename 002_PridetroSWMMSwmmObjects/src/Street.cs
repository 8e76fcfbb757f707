/*
 * Describes a street cross-section in eleven columns: a name, nine numbers and an integer side
 * count. ReadLine takes them from one tokenized line by fixed position. ToString writes them back
 * in that same order, with Sides in the eighth column between W and Tback, so a line that is read
 * and rewritten keeps its layout. Streets parses each input line into a new Street and adds it.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects;

public class Street : NamedObj, IStreet
{
    #region Fields

    private object _tcrown = 8.0;
    private object _hcurb = 0.15;
    private object _sx = 2.0;
    private object _nRoad = 0.016;
    private object _a = 0.0;
    private object _w = 0.0;
    private object _tback = 0.0;
    private object _sback = 0.0;
    private object _nBack = 0.0;
    /// <summary>
    /// This field is public, unlike the others, so code can change it directly, and such a change
    /// goes through no SetProperty and raises no Edited.
    /// </summary>
    public object _sides = 2;

    #endregion

    #region Public Properties

    public double Tcrown
    {
        get { return Convert.ToDouble(_tcrown); }
        set { SetProperty(ref _tcrown, value); }
    }

    public double Hcurb
    {
        get { return Convert.ToDouble(_hcurb); }
        set { SetProperty(ref _hcurb, value); }
    }

    public double Sx
    {
        get { return Convert.ToDouble(_sx); }
        set { SetProperty(ref _sx, value); }
    }

    public double NRoad
    {
        get { return Convert.ToDouble(_nRoad); }
        set { SetProperty(ref _nRoad, value); }
    }

    public double A
    {
        get { return Convert.ToDouble(_a); }
        set { SetProperty(ref _a, value); }
    }

    public double W
    {
        get { return Convert.ToDouble(_w); }
        set { SetProperty(ref _w, value); }
    }

    public double Tback
    {
        get { return Convert.ToDouble(_tback); }
        set { SetProperty(ref _tback, value); }
    }

    public double Sback
    {
        get { return Convert.ToDouble(_sback); }
        set { SetProperty(ref _sback, value); }
    }

    public double NBack
    {
        get { return Convert.ToDouble(_nBack); }
        set { SetProperty(ref _nBack, value); }
    }

    public int Sides
    {
        get { return Convert.ToInt32(_sides); }
        set { SetProperty(ref _sides, value); }
    }

    #endregion

    #region Internal Methods

    internal override void ReadLine(string Line)
    {
        // Needs at least 11 tokens, and fewer throws IndexOutOfRangeException. The token at index
        // 7 must parse as an integer, or int.Parse throws FormatException.
        var dd = Func.SplitLine(Line);

        _name = dd[0];
        _tcrown = double.Parse(dd[1]);
        _hcurb = double.Parse(dd[2]);
        _sx = double.Parse(dd[3]);
        _nRoad = double.Parse(dd[4]);
        _a = double.Parse(dd[5]);
        _w = double.Parse(dd[6]);
        _sides = int.Parse(dd[7]);
        _tback = double.Parse(dd[8]);
        _sback = double.Parse(dd[9]);
        _nBack = double.Parse(dd[10]);
    }

    #endregion

    #region Public Methods

    public override string ToString()
    {
        // Alignments -16 and -8 pad on the right to a minimum width and never truncate. Each value
        // prints with its boxed object's default formatting.
        return $"{_name,-16} {_tcrown,-8} {_hcurb,-8} {_sx,-8} {_nRoad,-8} {_a,-8} {_w,-8} {_sides,-8} {_tback,-8} {_sback,-8} {_nBack,-8}";
    }

    #endregion
}

internal class Streets : NamedObjs<Street>
{
    #region Public Constructors

    public Streets() : base(true)
    {
    }

    #endregion

    #region Public Methods

    public void ReadLine(string Line)
    {
        Func.SplitLine(Line);

        var lStreet = new Street();
        lStreet.ReadLine(Line);

        Add(lStreet);
    }

    #endregion
}
