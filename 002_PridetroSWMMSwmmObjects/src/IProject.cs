/*
 * Defines the whole in-memory project. It holds one Options, Evapor, Temper, Report, Adjustment
 * and Map object and two INameControl instances. It has one named collection per object kind and
 * unnamed collections for files and events. Callers change collection contents through INamedObjs
 * or IUnnamedObjs, because every collection property is get-only.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public interface IProject
    {
      
        /// <summary>
        /// Edited and Saved are plain EventHandler events, so handlers get no detail about what
        /// changed or where the project was saved.
        /// </summary>
        event EventHandler Edited;
        event EventHandler Saved;
      
        /// <summary>
        /// Title is the only member of this interface with a setter; every other member is
        /// get-only.
        /// </summary>
        string Title { get; set; }
        IOptions Options { get; }
        IUnnamedObjs<AFile> Files { get; }
        IEvapor Evapor { get; }
        INamedObjs<RainGage> RainGages { get; }
        ITemper Temper { get; }
        INamedObjs<Subcatchment> Subcatchments { get; }
        INamedObjs<Subarea> Subareas { get; }
        INamedObjs<Infiltration> Infiltrations { get; }
        INamedObjs<LidCtl> LidCtls { get; }
        INamedObjs<LidUse> LidUses { get; }
        INamedObjs<Aquifer> Aquifers { get; }
        INamedObjs<GroundWater> GroundWaters { get; }
        INamedObjs<Gwf> Gwfs { get; }
        INamedObjs<SnowPack> SnowPacks { get; }
        INamedObjs<Junction> Junctions { get; }
        INamedObjs<Outfall> Outfalls { get; }
        INamedObjs<Divider> Dividers { get; }
        INamedObjs<Storage> Storages { get; }
        INamedObjs<Conduit> Conduits { get; }
        INamedObjs<Pump> Pumps { get; }
        INamedObjs<Orifice> Orifices { get; }
        INamedObjs<Weir> Weirs { get; }
        INamedObjs<Outlet> Outlets { get; }
        INamedObjs<Xsection> Xsections { get; }
        INamedObjs<Transect> Transects { get; }
        INamedObjs<Loss> Losses { get; }
        INamedObjs<Street> Streets { get; }
        INamedObjs<Inlet> Inlets { get; }
        INamedObjs<InletUsage> InletUsages { get; }
        INamedObjs<Control> Controls { get; }
        INamedObjs<Pollutant> Pollutants { get; }
        INamedObjs<Landuse> Landuses { get; }
        INamedObjs<Coverage> Coverages { get; }
        INamedObjs<Load> Loads { get; }
        INamedObjs<Buildup> Buildups { get; }
        INamedObjs<Washoff> Washoffs { get; }
        INamedObjs<Treatment> Treatments { get; }
        INamedObjs<Inflow> Inflows { get; }
        INamedObjs<Dwf> Dwfs { get; }
        INamedObjs<Coordinate> Coordinates { get; }
        INamedObjs<Hydrograph> Hydrographs { get; }
        INamedObjs<Rdii> Rdiis { get; }
        INamedObjs<Curve> Curves { get; }
        INamedObjs<TimeSerie> TimeSeries { get; }
        INamedObjs<Pattern> Patterns { get; }
        IReport Report { get; }
        IAdjustment Adjustment { get; }
        IUnnamedObjs<AEvent> Events { get; }
        INamedObjs<GageTag> GageTags { get; }
        INamedObjs<SubcatchTag> SubcatchTags { get; }
        INamedObjs<NodeTag> NodeTags { get; }
        INamedObjs<LinkTag> LinkTags { get; }
        IMap Map { get; }
        INamedObjs<Vertice> Vertices { get; }
        INamedObjs<Polygon> Polygons { get; }
        INameControl NameControl_1 { get; }
        INameControl NameControl_2 { get; }
        /// <summary>
        /// Read-only here, unlike ISwmmObj.HasEdited, so the project-level flag cannot be reset
        /// through this interface.
        /// </summary>
        bool HasEdited{ get;}
    }
}
