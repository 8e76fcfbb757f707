/*
 * Models one pump link: its curve name, initial status and start and shut-off depths sit in object
 * fields behind typed properties that change them through SetProperty. ReadLine fills the fields
 * from one split line, and ToString writes them back in the same column order, so the two must
 * change together.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Pump : Link,IPump
    {
        /// <summary>
        /// Defaults to "*", the same value Pumps assigns when the referenced curve is removed.
        /// </summary>
        private object _pumpCurve = "*";
        public string PumpCurve
        {
            get { return Convert.ToString(_pumpCurve); }
            set
            {
                SetProperty(ref _pumpCurve , "PumpCurve",value);
            }
        }

        private object _initStatus = "ON";
        public string InitStatus
        {
            get { return Convert.ToString(_initStatus); }
            set
            {
                SetProperty(ref _initStatus, "InitStatus",value);
            }
        }

        private object _startDepth = 0.0;
        public Double StartDepth
        {
            get { return Convert.ToDouble(_startDepth); }
            set
            {
                SetProperty(ref _startDepth , "StartDepth", value);
            }
        }

        private object _shutDepth = 0.0;
        public Double ShutDepth
        {
            get { return Convert.ToDouble(_shutDepth); }
            set
            {
                SetProperty(ref _shutDepth, "ShutDepth", value);
            }
        }

        /// <summary>
        /// Writes an optional description line, then one data line. Name, from node, to node, curve
        /// and status are each padded to 16 characters and the start depth to 8, with one space
        /// between fields; the shut depth ends the line unpadded. For example, a pump named P1
        /// starts with "P1", 14 spaces of padding, then the separator space.
        /// </summary>
        public override string ToString()
        {
            string Temp = string.Empty;
            // A description of only spaces counts as empty and produces no description line.
            if (_descrip.ToString().Trim() != "")
            {
                Temp = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }
            return Temp +
                _name.PadRight(16) + " " +
                _fromNode.ToString().PadRight(16) + " " +
                _toNode.ToString().PadRight(16) + " " +
                _pumpCurve.ToString().PadRight(16) + " " +
                _initStatus.ToString().PadRight(16) + " " +
                _startDepth.ToString().PadRight(8) + " " +
                _shutDepth.ToString();
        }

        /// <summary>
        /// Expects at least seven tokens in the order ToString writes them. A shorter line throws
        /// on indexing, and a non-numeric depth throws from double.Parse after the earlier fields
        /// have already been overwritten.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            var TempArr = Func.SplitLine(Line);
            _name = TempArr[0];
            _fromNode = TempArr[1];
            _toNode = TempArr[2];
            _pumpCurve = TempArr[3];
            _initStatus = TempArr[4];
            // Depths are parsed with the current culture, as ToString writes them; Project sets
            // the invariant culture for both, so files use the dot on every machine.
            _startDepth = double.Parse(TempArr[5]);
            _shutDepth = double.Parse(TempArr[6]);
        }
    }
}
