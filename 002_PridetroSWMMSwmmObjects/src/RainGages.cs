/*
 * Holds the rain gages and keeps their time series references current: a renamed series replaces
 * case-insensitive matches, and a removed series, passed as the sender, resets exact matches to
 * "*".
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    class RainGages : NamedObjs<RainGage>
    {
        public RainGages()
            :base(true)
        {
        }

        public void OnTimeSerieNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (var RainGage in this)
            {
                if (RainGage.TS.ToLower() == e.OldName.ToLower())
                {
                    RainGage.TS = e.NewName;
                }
            }
        }

        public void OnTimeSerieRemoved(object sender,EventArgs e)
        {
            foreach (var RainGage in this)
            {
                if(RainGage.TS == ((NamedObj)sender).Name)
                {
                    RainGage.TS = "*";
                }
            }
        }
    }
}
