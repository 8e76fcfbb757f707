/*
 * Keeps the cross-sections, one per link, in step with the other lists. A link rename or deletion,
 * single or batch, renames or removes the section with the same name. Renaming a curve rewrites
 * Geom2, and renaming a transect or street rewrites Geom1. Deleting any of these three sets the
 * reference to "*".
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    // 清单-断面
    internal class Xsections : NamedObjs<Xsection>
    {
        public Xsections() : base(false) { }

        /// <summary>
        /// 重命名管道、渠道、堰、孔口
        /// </summary>
        public void OnLinkNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Xsection xsection in this)
            {
                // Names are compared case-insensitively, and every matching section is renamed,
                // not only the first.
                if (xsection.Name.ToLower() == e.OldName.ToLower())
                {
                    xsection.Name = e.NewName;
                }
            }
        }

        /// <summary>
        /// 删除管道、渠道、堰、孔口
        /// </summary>
        public void OnLinkRemoved(object sender, EventArgs e)
        {
            this.Remove(((NamedObj)sender).Name);
        }
        /// <summary>
        /// 批量删除管道、渠道、堰、孔口
        /// </summary>
        public void OnLinkBatchRemoved(object sender, EventArgs e)
        {
            // The batch event carries the list of removed link names as its sender.
            this.Remove((System.Collections.Generic.List<string>)sender);
        }



        /// <summary>
        /// 修改曲线,如果截面类型是曲线类型，那名称要进行相应修改
        /// </summary>
        public void OnCurveNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Xsection xsection in this)
            {
                // The match uses the Geom2 text alone, whatever the shape, so any section whose
                // Geom2 equals the old curve name in any case is rewritten.
                if (xsection.Geom2.ToLower() == e.OldName.ToLower())
                {
                    xsection.Geom2 = e.NewName;
                }
            }
        }

        /// <summary>
        /// 删除曲线，如果截面类型是曲线类型，那名称要进行相应修改
        /// </summary>
        public void OnCurveRemoved(object sender, EventArgs e)
        {
            foreach (Xsection xsection in this)
            {
                // A deleted curve is matched by name in any case. Its reference becomes "*" rather
                // than "", so the Geom2 column stays filled when written.
                if (xsection.Geom2.ToLower() == ((NamedObj)sender).Name.ToLower())
                {
                    xsection.Geom2 = "*";
                }
            }
        }


        /// <summary>
        /// 修改横断面
        /// </summary>
        public void OnTransectNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Xsection xsection in this)
            {
                // The transect and street handlers both test Geom1, so a rename of either kind
                // rewrites any section whose Geom1 text equals the old name, ignoring case.
                if (xsection.Geom1.ToLower() == e.OldName.ToLower())
                {
                    xsection.Geom1 = e.NewName;
                }
            }
        }

        /// <summary>
        /// 删除横断面
        /// </summary>
        public void OnTransectRemoved(object sender, EventArgs e)
        {
            foreach (Xsection xsection in this)
            {
                // Deletion compares Geom1 with the exact name. A match is set to "*", so a
                // three-field STREET or IRREGULAR line still has its Geom1 column.
                if (xsection.Geom1 == ((NamedObj)sender).Name)
                {
                    xsection.Geom1 = "*";
                }
            }
        }

        public void OnStreetNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Xsection xsection in this)
            {
                if (xsection.Geom1.ToLower() == e.OldName.ToLower())
                {
                    xsection.Geom1 = e.NewName;
                }
            }
        }

        public void OnStreetRemoved(object sender, EventArgs e)
        {
            foreach (Xsection xsection in this)
            {
                // Same rule as for a deleted transect: an exact Geom1 match becomes "*".
                if (xsection.Geom1 == ((NamedObj)sender).Name)
                {
                    xsection.Geom1 = "*";
                }
            }
        }

        /// <summary>
        /// Every line creates a new cross-section with no lookup by name, so each link is expected
        /// once.
        /// </summary>
        public void ReadLine(string Line)
        {
            Xsection Xsection = new Xsection();

            Xsection.ReadLine(Line);

            this.Add(Xsection);
        }
    }
}
