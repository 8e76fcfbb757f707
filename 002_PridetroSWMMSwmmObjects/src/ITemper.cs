/*
 * Temperature settings: strings for type, series, file, start date and wind speed type, plus
 * get-only MonthAvg, SnowMelt and ADC parts.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ITemper
    {
        string TempType { get; set; }
        string TimeSeries { get; set; }
        string File { get; set; }
        string StartDate { get; set; }
        string WindSpeedType { get; set; }
        Monthly MonthAvg { get; }
        SnowMelt SnowMelt { get; }
        ADC ADC { get; }
    }
}
