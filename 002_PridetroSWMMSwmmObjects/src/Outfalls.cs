/*
 * Keeps each outfall's CurveName in step with curve events. A rename replaces names that match the
 * old one ignoring case, while a removal resets names equal to the removed curve's name, compared
 * with case, to "*".
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    class Outfalls : Nodes<Outfall>
    {
        public Outfalls(INameControl NameControl)
            : base(NameControl)
        { }
        public void OnCurveNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Outfall outfall in this)
            {
                if (outfall.CurveName.ToLower() == e.OldName.ToLower())
                {
                    outfall.CurveName = e.NewName;
                }
            }
        }
        public void OnCurveRemoved(object sender, EventArgs e)
        {
            foreach (Outfall outfall in this)
            {
                // The sender is cast to NamedObj, so it must be the removed curve itself.
                if (outfall.CurveName == ((NamedObj)sender).Name)
                {
                    outfall.CurveName = "*";
                }
            }
        }
    }
}
