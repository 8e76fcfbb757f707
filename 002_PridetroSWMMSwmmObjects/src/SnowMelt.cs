using System;

namespace Pridetro.SWMM.SwmmObjects;

public class SnowMelt : SwmmObj
{
    #region Fields

    private object _divTemp = 34.0; // IMPERIAL INIT VALUE
    private object _atiWeight = 0.5;
    private object _negRatio = 0.6;
    private object _elev = 0.0;
    private object _lat = 50.0;
    private object _lon = 0.0;

    #endregion

    #region Public Properties

    /// <summary>
    /// Setting DivTemp to 34 again changes nothing and raises no Edited, because SetProperty
    /// compares the parsed doubles first.
    /// </summary>
    public double DivTemp
    {
        get { return Convert.ToDouble(_divTemp); }
        set { SetProperty(ref _divTemp, value); }
    }

    public double AtiWeight
    {
        get { return Convert.ToDouble(_atiWeight); }
        set { SetProperty(ref _atiWeight, value); }
    }

    public double NegRatio
    {
        get { return Convert.ToDouble(_negRatio); }
        set { SetProperty(ref _negRatio, value); }
    }

    public double Elev
    {
        get { return Convert.ToDouble(_elev); }
        set { SetProperty(ref _elev, value); }
    }

    public double Lat
    {
        get { return Convert.ToDouble(_lat); }
        set { SetProperty(ref _lat, value); }
    }

    public double Lon
    {
        get { return Convert.ToDouble(_lon); }
        set { SetProperty(ref _lon, value); }
    }

    #endregion

    #region Internal Methods

    internal override void ReadLine(string Line) { }

    #endregion
}
