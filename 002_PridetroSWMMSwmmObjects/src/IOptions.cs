/*
 * Defines the settings for a simulation run. Flags, dates, times and most step values are strings,
 * while tolerances, lengths and counts are double or int. One event lets listeners react when
 * Infil changes.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public interface IOptions
    {
      
        /// <summary>
        /// Only Infil has a change event here, so code that watches the other options needs another
        /// way to learn of edits.
        /// </summary>
        event EventHandler InfilChanged; 

        string FlowUnit { get; set; }
        string Infil { get; set; }
        string FlowRoute { get; set; }
        string StartDate { get; set; }
        string StartTime { get; set; }
        string EndDate { get; set; }
        string EndTime { get; set; }
        string ReportStartDate { get; set; }
        string ReportStartTime { get; set; }
        string SweepStart { get; set; }
        string SweepEnd { get; set; }
        double DryDays { get; set; }
        string WetStep { get; set; }
        string DryStep { get; set; }
        double RouteStep { get; set; }
        string RuleStep { get; set; }
        string ReportStep { get; set; }
        string AllowPond { get; set; }
        string InertDamp { get; set; }
        string VarStep { get; set; }
        string NormalFlowLimited { get; set; }
        double LenStep { get; set; }
        double MinSurArea { get; set; }
        string SkipSteadyState { get; set; }
        string IgnoreRainfall { get; set; }
        string ForceMainEqu { get; set; }
        string SurMethod { get; set; }
        string LinkOffset { get; set; }
        double MinSlope { get; set; }
        string IgnoreSnowmelt { get; set; }
        string IgnoreGroundWater { get; set; }
        string IgnoreRoute { get; set; }
        string IgnoreQuality { get; set; }
        int MaxTrials { get; set; }
        double HeadTol { get; set; }
        int SysFlowTol { get; set; }
        int LatFlowTol { get; set; }
        string IgnoreRDII { get; set; }
        double MinRouteStep { get; set; }
        int Thread { get; set; }
        /// <summary>
        /// Get-only, unlike Thread, so callers can read CoreCount but cannot assign it through this
        /// interface.
        /// </summary>
        int CoreCount { get;}

    }
}
