/*
 * Holds the pumps and keeps their curve references in step with curve edits: a renamed curve
 * replaces case-insensitive matches, and a removed curve, passed as the sender, resets exact
 * matches to "*".
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    class Pumps : Links<Pump>
    {
        public Pumps(INameControl NameControl) : base(NameControl) { }
        public void OnCurveNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (var Pump in this)
            {
                if (Pump.PumpCurve.ToLower() == e.OldName.ToLower())
                {
                    Pump.PumpCurve = e.NewName;
                }
            }
        }

        public void OnCurveRemoved(object sender,EventArgs e)
        {
            foreach (var Pump in this)
            {
                if(Pump.PumpCurve == ((NamedObj)sender).Name )
                {
                    Pump.PumpCurve = "*";
                }
            }
        }
    }
}
