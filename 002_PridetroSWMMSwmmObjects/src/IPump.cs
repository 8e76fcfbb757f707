/*
 * Extends ILink with pump settings; the curve is named by a string, and depths are doubles.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IPump:ILink
    {
        string PumpCurve { get; set; }
        string InitStatus { get; set; }
        double StartDepth { get; set; }
        double ShutDepth { get; set; }
    }
}
