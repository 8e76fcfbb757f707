/*
 * Keeps each outlet's TC_CN in step with curve events. A rename replaces names matching the old
 * one ignoring case, and a removal resets names equal to the removed curve's name, compared with
 * case, to "*". The sender of a removal is cast to NamedObj.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    class Outlets : Links<Outlet>
    {
        public Outlets(INameControl NameControl)
            : base(NameControl)
        { }
        public void OnCurveNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Outlet outlet in this)
            {
                if (outlet.TC_CN.ToLower() == e.OldName.ToLower())
                {
                    outlet.TC_CN = e.NewName;
                }
            }
        }
        public void OnCurveRemoved(object sender, EventArgs e)
        {
            foreach (Outlet outlet in this)
            {
                if (outlet.TC_CN == ((NamedObj)sender).Name)
                {
                    outlet.TC_CN = "*";
                }
            }
        }
    }
}
