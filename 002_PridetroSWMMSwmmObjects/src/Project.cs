/*
 * Holds one SWMM model in memory. Open reads an .inp text file line by line, routes each line to
 * the collection for its current [SECTION], and then checks the result. Save sorts most
 * collections and writes every section back in a fixed order under the invariant culture. The
 * constructor creates every component and wires their events, so an edit anywhere marks the whole
 * project as edited. Removing or renaming a rain gage, subcatchment, node, link, curve, pattern,
 * pollutant and so on also updates every record that refers to it by name. Subcatchments and the
 * four node kinds share one NameControl; the five link kinds share a second one.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// One instance owns every collection of one model. Create it, call Open to fill it, edit
    /// through the exposed collections, then call Save or SaveAs. Save builds its target from _path
    /// and _name, and only Open and SaveAs set those two fields, so a project that has been neither
    /// opened nor saved-as has no file to write to.
    /// </summary>
    public class Project : IProjectSetup, IProject
    {
        /// <summary>
        /// Section headers and column captions used by Save. Each header must equal an entry of
        /// SectionTypeWords, or readInput will not recognise the section when the file is opened
        /// again. Every caption starts with ";;", and readInput drops such lines before it looks
        /// for a header, so captions never reach a collection.
        /// </summary>
        private const string SEC_TITLE = "[TITLE]";
        private const string SEC_TITLE_NOTE = ";;Project Title/Notes";
        private const string SEC_OPTIONS = "[OPTIONS]";
        private const string SEC_OPTIONS_NOTE = ";;Option             Value";
        private const string SEC_FILES = "[FILES]";
        private const string SEC_FILES_NOTE = ";;Interfacing Files";
        private const string SEC_RAINGAGES = "[RAINGAGES]";
        /// <summary>
        /// Captions only help a person reading the file. The layout of each row comes from the
        /// item's ToString, so editing a caption changes nothing in the data written.
        /// </summary>
        private const string SEC_RAINGAGES_NOTE_1 = ";;Data Source    Parameters";
        private const string SEC_RAINGAGES_NOTE_2 = ";;-------------- ----------------";
        private const string SEC_TEMPERATURE = "[TEMPERATURE]";
        private const string SEC_TEMPERATURE_NOTE = ";;Data Element     Values";
        private const string SEC_EVAPORATION = "[EVAPORATION]";
        private const string SEC_EVAPORATION_NOTE_1 = ";;Data Source    Parameters";
        private const string SEC_EVAPORATION_NOTE_2 = ";;-------------- ----------------";
        private const string SEC_SUBCATCHMENTS = "[SUBCATCHMENTS]";
        /// <summary>
        /// The captions are wide because the rows written under them are wide. Nothing parses them,
        /// so their widths only need to line up visually with what Subcatchment.ToString produces.
        /// </summary>
        private const string SEC_SUBCATCHMENTS_NOTE_1 = ";;Name           Rain Gage        Outlet           Area     %Imperv  Width    %Slope   CurbLen  SnowPack";
        private const string SEC_SUBCATCHMENTS_NOTE_2 = ";;-------------- ---------------- ---------------- -------- -------- -------- -------- -------- ----------------";
        private const string SEC_SUBAREAS = "[SUBAREAS]";
        private const string SEC_SUBAREAS_NOTE_1 = ";;Subcatchment   N-Imperv   N-Perv     S-Imperv   S-Perv     PctZero    RouteTo    PctRouted";
        private const string SEC_SUBAREAS_NOTE_2 = ";;-------------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
        private const string SEC_INFILTRATION = "[INFILTRATION]";
        private const string SEC_INFILTRATION_NOTE_1 = ";;Subcatchment   Param1     Param2     Param3     Param4     Param5";
        private const string SEC_INFILTRATION_NOTE_2 = ";;-------------- ---------- ---------- ---------- ---------- ----------";
        private const string SEC_AQUIFERS = "[AQUIFERS]";
        private const string SEC_AQUIFERS_NOTE_1 = ";;Name           Por    WP     FC     Ksat   Kslope Tslope ETu    ETs    Seep   Ebot   Egw    Umc    ETupat";
        private const string SEC_AQUIFERS_NOTE_2 = ";;-------------- ------ ------ ------ ------ ------ ------ ------ ------ ------ ------ ------ ------ ------";
        private const string SEC_GROUNDWATER = "[GROUNDWATER]";
        private const string SEC_GROUNDWATER_NOTE_1 = ";;Subcatchment   Aquifer          Node             Esurf  A1     B1     A2     B2     A3     Dsw    Egwt   Ebot   Wgr    Umc";
        private const string SEC_GROUNDWATER_NOTE_2 = ";;-------------- ---------------- ---------------- ------ ------ ------ ------ ------ ------ ------ ------ ------ ------ ------";
        private const string SEC_SNOWPACKS = "[SNOWPACKS]";
        private const string SEC_SNOWPACKS_NOTE_1 = ";;Name           Surface    Parameters";
        private const string SEC_SNOWPACKS_NOTE_2 = ";;-------------- ---------- ----------";
        private const string SEC_JUNCTIONS = "[JUNCTIONS]";
        private const string SEC_JUNCTIONS_NOTE_1 = ";;Name           Elevation  MaxDepth   InitDepth  SurDepth   Aponded";
        private const string SEC_JUNCTIONS_NOTE_2 = ";;-------------- ---------- ---------- ---------- ---------- ----------";
        private const string SEC_OUTFALLS = "[OUTFALLS]";
        private const string SEC_OUTFALLS_NOTE_1 = ";;Name           Elevation  Type       Stage Data       Gated    Route To";
        private const string SEC_OUTFALLS_NOTE_2 = ";;-------------- ---------- ---------- ---------------- -------- ----------------";
        /// <summary>
        /// The header text is singular "[STORAGE]", both here and in SectionTypeWords, while the
        /// constant and the enum member say STORAGES. Only the header text has to match between
        /// reading and writing.
        /// </summary>
        private const string SEC_STORAGES = "[STORAGE]";
        private const string SEC_STORAGES_NOTE_1 = ";;Name           Elev.    MaxDepth   InitDepth  Shape      Curve Name/Params            N/A      Fevap    Psi      Ksat     IMD";
        private const string SEC_STORAGES_NOTE_2 = ";;-------------- -------- ---------- ----------- ---------- ---------------------------- -------- --------          -------- --------";
        private const string SEC_CONDUITS = "[CONDUITS]";
        private const string SEC_CONDUITS_NOTE_1 = ";;Name           From Node        To Node          Length     Roughness  InOffset   OutOffset  InitFlow   MaxFlow";
        private const string SEC_CONDUITS_NOTE_2 = ";;-------------- ---------------- ---------------- ---------- ---------- ---------- ---------- ---------- ----------";
        private const string SEC_POLYGONS = "[POLYGONS]";
        private const string SEC_POLYGONS_NOTE_1 = ";;Subcatchment   X-Coord            Y-Coord";
        private const string SEC_POLYGONS_NOTE_2 = ";;-------------- ------------------ ------------------";
        private const string SEC_LID_USAGE = "[LID_USAGE]";
        private const string SEC_LID_USAGE_NOTE_1 = ";;Subcatchment   LID Process      Number  Area       Width      InitSat    FromImp    ToPerv     RptFile                  DrainTo          FromPerv";
        private const string SEC_LID_USAGE_NOTE_2 = ";;-------------- ---------------- ------- ---------- ---------- ---------- ---------- ---------- ------------------------ ---------------- ----------";
        /// <summary>
        /// [TAGS] has no caption. Save writes this header and then the tags of all four kinds
        /// directly under it.
        /// </summary>
        private const string SEC_TAGS = "[TAGS]";
        private const string SEC_ADJUSTMENTS = "[ADJUSTMENTS]";
        private const string SEC_ADJUSTMENTS_NOTE = ";;Parameter  Monthly Adjustments";
        /// <summary>
        /// [BACKDROP] has no caption. Its body is raw text that readInput kept line by line, and
        /// Save writes it back as it is.
        /// </summary>
        private const string SEC_BACKDROP = "[BACKDROP]";
        private const string SEC_BUILDUP = "[BUILDUP]";
        private const string SEC_BUILDUP_NOTE_1 = ";;Land Use       Pollutant        Function   Coeff1     Coeff2     Coeff3     Per Unit";
        private const string SEC_BUILDUP_NOTE_2 = ";;-------------- ---------------- ---------- ---------- ---------- ---------- ----------";
        private const string SEC_COORDINATES = "[COORDINATES]";
        private const string SEC_COORDINATES_NOTE_1 = ";;Node           X-Coord            Y-Coord";
        private const string SEC_COORDINATES_NOTE_2 = ";;-------------- ------------------ ------------------";
        private const string SEC_COVERAGES = "[COVERAGES]";
        private const string SEC_COVERAGES_NOTE_1 = ";;Subcatchment   Land Use         Percent";
        private const string SEC_COVERAGES_NOTE_2 = ";;-------------- ---------------- ----------";
        /// <summary>
        /// [CONTROLS] has no caption. Save writes the control variable expressions, if there are
        /// any, right after the header and before the rules.
        /// </summary>
        private const string SEC_CONTROLS = "[CONTROLS]";
        private const string SEC_CURVES = "[CURVES]";
        private const string SEC_CURVES_NOTE_1 = ";;Name           Type       X-Value    Y-Value";
        private const string SEC_CURVES_NOTE_2 = ";;-------------- ---------- ---------- ----------";
        private const string SEC_DIVIDERS = "[DIVIDERS]";
        private const string SEC_DIVIDERS_NOTE_1 = ";;Name           Elevation  Diverted Link    Type       Parameters";
        private const string SEC_DIVIDERS_NOTE_2 = ";;-------------- ---------- ---------------- ---------- ----------";
        private const string SEC_DWF = "[DWF]";
        private const string SEC_DWF_NOTE_1 = ";;Node           Constituent      Baseline   Patterns";
        private const string SEC_DWF_NOTE_2 = ";;-------------- ---------------- ---------- ----------";
        private const string SEC_GWF = "[GWF]";
        private const string SEC_GWF_NOTE_1 = ";;Subcatchment   Flow    Equation";
        private const string SEC_GWF_NOTE_2 = ";;-------------- ------- --------";
        private const string SEC_HYDROGRAPHS = "[HYDROGRAPHS]";
        private const string SEC_HYDROGRAPHS_NOTE_1 = ";;Hydrograph     Rain Gage/Month  Response R        T        K        Dmax     Drecov   Dinit";
        private const string SEC_HYDROGRAPHS_NOTE_2 = ";;-------------- ---------------- -------- -------- -------- -------- -------- -------- --------";
        private const string SEC_INFLOWS = "[INFLOWS]";
        private const string SEC_INFLOWS_NOTE_1 = ";;Node           Constituent      Time Series      Type     Mfactor  Sfactor  Baseline Pattern";
        private const string SEC_INFLOWS_NOTE_2 = ";;-------------- ---------------- ---------------- -------- -------- -------- -------- --------";
        private const string SEC_LABELS = "[LABELS]";
        private const string SEC_LABELS_NOTE = ";;X-Coord          Y-Coord            Label";
        private const string SEC_LANDUSES = "[LANDUSES]";
        /// <summary>
        /// The embedded CRLF makes this one constant two caption lines. Both begin with ";;", so
        /// readInput skips both when the file is read back.
        /// </summary>
        private const string SEC_LANDUSES_NOTE_1 = ";;               Sweeping   Fraction   Last\r\n;;Name           Interval   Available  Swept";
        private const string SEC_LANDUSES_NOTE_2 = ";;-------------- ---------- ---------- ----------";
        private const string SEC_LID_CONTROLS = "[LID_CONTROLS]";
        private const string SEC_LID_CONTROLS_NOTE_1 = ";;Name           Type/Layer Parameters";
        private const string SEC_LID_CONTROLS_NOTE_2 = ";;-------------- ---------- ----------";
        /// <summary>
        /// The constant's name ends in a lowercase s, but the header text it holds is "[LOADINGS]",
        /// which is the same as its SectionTypeWords entry.
        /// </summary>
        private const string SEC_LOADINGs = "[LOADINGS]";
        private const string SEC_LOADINGS_NOTE_1 = ";;Subcatchment   Pollutant        Buildup";
        private const string SEC_LOADINGS_NOTE_2 = ";;-------------- ---------------- ----------";
        private const string SEC_LOSSES = "[LOSSES]";
        private const string SEC_LOSSES_NOTE_1 = ";;Link           Kentry     Kexit      Kavg       Flap Gate  Seepage";
        private const string SEC_LOSSES_NOTE_2 = ";;-------------- ---------- ---------- ---------- ---------- ----------";
        /// <summary>
        /// [MAP] has no caption. Save writes the header followed directly by the map's ToString
        /// text.
        /// </summary>
        private const string SEC_MAP = "[MAP]";
        private const string SEC_ORIFICES = "[ORIFICES]";
        private const string SEC_ORIFICES_NOTE_1 = ";;Name           From Node        To Node          Type         Offset     Qcoeff     Gated    CloseTime";
        private const string SEC_ORIFICES_NOTE_2 = ";;-------------- ---------------- ---------------- ------------ ---------- ---------- -------- ----------";
        private const string SEC_OUTLETS = "[OUTLETS]";
        private const string SEC_OUTLETS_NOTE_1 = ";;Name           From Node        To Node          Offset     Type            QTable/Qcoeff    Qexpon     Gated";
        private const string SEC_OUTLETS_NOTE_2 = ";;-------------- ---------------- ---------------- ---------- --------------- ---------------- ---------- --------";
        private const string SEC_PATTERNS = "[PATTERNS]";
        private const string SEC_PATTERNS_NOTE_1 = ";;Name           Type       Multipliers";
        private const string SEC_PATTERNS_NOTE_2 = ";;-------------- ---------- -----------";
        private const string SEC_POLLUTANTS = "[POLLUTANTS]";
        private const string SEC_POLLUTANTS_NOTES_1 = ";;Name           Units  Crain      Cgw        Crdii      Kdecay     SnowOnly   Co-Pollutant     Co-Frac    Cdwf       Cinit";
        private const string SEC_POLLUTANTS_NOTES_2 = ";;-------------- ------ ---------- ---------- ---------- ---------- ---------- ---------------- ---------- ---------- ----------";
        private const string SEC_PROFILES = "[PROFILES]";
        private const string SEC_PROFILES_NOTE_1 = ";;Name           Links";
        private const string SEC_PROFILES_NOTE_2 = ";;-------------- ----------";
        private const string SEC_PUMPS = "[PUMPS]";
        private const string SEC_PUMPS_NOTE_1 = ";;Name           From Node        To Node          Pump Curve       Status   Sartup Shutoff";
        private const string SEC_PUMPS_NOTE_2 = ";;-------------- ---------------- ---------------- ---------------- ------ -------- --------";
        private const string SEC_RDII = "[RDII]";
        private const string SEC_RDII_NOTE_1 = ";;Node           Unit Hydrograph  Sewer Area";
        private const string SEC_RDII_NOTE_2 = ";;-------------- ---------------- ----------";
        private const string SEC_REPORT = "[REPORT]";
        private const string SEC_REPORT_NOTE = ";;Reporting Options";
        /// <summary>
        /// The header is plural "[SYMBOLS]" here and in SectionTypeWords, although the constant and
        /// the enum member are SYMBOL.
        /// </summary>
        private const string SEC_SYMBOL = "[SYMBOLS]";
        private const string SEC_SYMBOL_NOTE_1 = ";;Gage           X-Coord            Y-Coord";
        private const string SEC_SYMBOL_NOTE_2 = ";;-------------- ------------------ ------------------";
        private const string SEC_TIMESERIES = "[TIMESERIES]";
        private const string SEC_TIMESERIES_NOTE_1 = ";;Name           Date       Time       Value";
        private const string SEC_TIMESERIES_NOTE_2 = ";;-------------- ---------- ---------- ----------";
        private const string SEC_TRANSECTS = "[TRANSECTS]";
        /// <summary>
        /// Transects get a single caption line and no dash rule. Their item text follows straight
        /// after it.
        /// </summary>
        private const string SEC_TRANSECTS_NOTE = ";;Transect Data in HEC-2 format";
        private const string SEC_TREATMENT = "[TREATMENT]";
        private const string SEC_TREATMENT_NOTE_1 = ";;Node           Pollutant        Function";
        private const string SEC_TREATMENT_NOTE_2 = ";;-------------- ---------------- ----------";
        private const string SEC_VERTICES = "[VERTICES]";
        private const string SEC_VERTICES_NOTE_1 = ";;Link           X-Coord            Y-Coord";
        private const string SEC_VERTICES_NOTE_2 = ";;-------------- ------------------ ------------------";
        private const string SEC_WASHOFF = "[WASHOFF]";
        private const string SEC_WASHOFF_NOTE_1 = ";;Land Use       Pollutant        Function   Coeff1     Coeff2     SweepRmvl  BmpRmvl";
        private const string SEC_WASHOFF_NOTE_2 = ";;-------------- ---------------- ---------- ---------- ---------- ---------- ----------";
        private const string SEC_WEIRS = "[WEIRS]";
        private const string SEC_WEIRS_NOTE_1 = ";;Name           From Node        To Node          Type         CrestHt    Qcoeff     Gated    EndCon   EndCoeff   Surcharge  RoadWidth  RoadSurf   Coeff. Curve";
        private const string SEC_WEIRS_NOTE_2 = ";;-------------- ---------------- ---------------- ------------ ---------- ---------- -------- -------- ---------- ---------- ---------- ---------- ----------------";
        private const string SEC_XSECTIONS = "[XSECTIONS]";
        private const string SEC_XSECTIONS_NOTE_1 = ";;Link           Shape        Geom1            Geom2      Geom3      Geom4      Barrels    Culvert";
        private const string SEC_XSECTIONS_NOTE_2 = ";;-------------- ------------ ---------------- ---------- ---------- ---------- ---------- ----------";
        private const string SEC_EVENTS = "[EVENTS]";
        /// <summary>
        /// [EVENTS] has one caption line. Each event's ToString supplies one row under it.
        /// </summary>
        private const string SEC_EVENTS_NOTE = ";;Start Date         End Date";
        private const string SEC_STREETS = "[STREETS]";
        private const string SEC_STREETS_NOTE_1 = ";;Name           Tcrown   Hcurb    Sx       nRoad    a        W        Sides    Tback    Sback    nBack";
        private const string SEC_STREETS_NOTE_2 = ";;-------------- -------- -------- -------- -------- -------- -------- -------- -------- -------- --------";
        private const string SEC_INLETS = "[INLETS]";
        private const string SEC_INLETS_NOTE_1 = ";;Name           Type             Parameters:";
        private const string SEC_INLETS_NOTE_2 = ";;-------------- ---------------- -----------";
        private const string SEC_INLET_USAGE = "[INLET_USAGE]";
        private const string SEC_INLET_USAGE_NOTE_1 = ";;Conduit        Inlet            Node             Number    %Clogged  Qmax      aLocal    wLocal    Placement";
        private const string SEC_INLET_USAGE_NOTE_2 = ";;-------------- ---------------- ---------------- --------- --------- --------- --------- --------- --------- ---------";
        /// <summary>
        /// Wraps the same four tag collections that are exposed one by one below. readInput hands
        /// it every [TAGS] line, and Save reads the tags back out through it in gage, subcatchment,
        /// node, link order. It is not subscribed to Edited or Saved; those events come from the
        /// four collections themselves.
        /// </summary>
        private Tags _tags;

        /// <summary>
        /// Raised by the Title setter with the old title string as sender, and by onComponentEdited
        /// with the edited component as sender. Handlers must not assume what type the sender is.
        /// </summary>
        public event EventHandler Edited;

        /// <summary>
        /// The constructor subscribes every component's OnSaved to this event. It is raised with
        /// this project as sender at the end of a successful Open, on Open's failure path, and at
        /// the end of a Save that actually writes.
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        /// Set by the Title setter, onComponentEdited and SaveAs. Cleared by Open, on success and
        /// on failure, and by Save after it writes. Save returns without writing while this is
        /// false, unless it is a save-as.
        /// </summary>
        private bool _hasEdited;
        /// <summary>
        /// Read-only from outside the class. Only the code paths listed on the field change it.
        /// </summary>
        public bool HasEdited
        {
            get { return _hasEdited; }
        }

        /// <summary>
        /// Directory part of the model file, with no file name. Save joins it to _name with a
        /// backslash and ".inp". It is null until Open or SaveAs sets it.
        /// </summary>
        private string _path;

        public string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// File name without directory or extension. Save adds the ".inp" extension back when it
        /// builds the output path.
        /// </summary>
        private string _name;

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// One instance shared by the subcatchment collection and the four node collections, passed
        /// in through their constructors. It is also subscribed to NameChanged of every
        /// subcatchment and node that gets added, so all five kinds report renames to the same
        /// object.
        /// </summary>
        private NameControl _nameControl_1;

        public INameControl NameControl_1
        {
            get { return _nameControl_1; }
        }

        /// <summary>
        /// The same arrangement as _nameControl_1, for the five link collections: conduits, pumps,
        /// orifices, weirs and outlets.
        /// </summary>
        private NameControl _nameControl_2;

        public INameControl NameControl_2
        {
            get { return _nameControl_2; }
        }

        /// <summary>
        /// Lines of [TITLE] joined with CRLF. The empty string, not null, means there is no title;
        /// readInput and Save both test for "".
        /// </summary>
        private string _title;
        /// <summary>
        ///项目名称。
        /// </summary>
        public string Title
        {
            get { return _title; }
            // Setting Title is the only direct edit on Project itself. All other edits reach
            // Edited through the components.
            set
            {
                // Assigning an equal string, compared by value, is a no-op: no flag is set and no
                // event is raised.
                if (value != _title)
                {
                    // The flag is set before the event, so a handler that reads HasEdited already
                    // sees true.
                    _hasEdited = true;
                    // Edited fires before _title changes, with the old title as sender. A handler
                    // that reads Title therefore still gets the old value. For example, changing
                    // "A" to "B" gives the handler sender "A" and Title "A", and only after that
                    // does Title become "B".
                    if (Edited != null) { Edited(_title, new EventArgs()); }
                    _title = value;
                }
            }
        }

        /// <summary>
        ///雨量站位置。
        /// </summary>
        private string _symbols;

        /// <summary>
        /// 标签。
        /// </summary>
        private string _labels;

        /// <summary>
        ///底图信息。
        /// </summary>
        private string _backdrop;

        /// <summary>
        ///绘图配置。
        /// </summary>
        private string _profiles;

        /// <summary>
        /// Besides being written as [OPTIONS], its Infil value sets the infiltration mode when
        /// [INFILTRATION] is read and is compared against each item on save. Open also checks its
        /// FlowUnit and LinkOffset.
        /// </summary>
        private Options _options;
        /// <summary>
        /// 运行选项。
        /// </summary>
        public IOptions Options
        {
            // Returns the field itself, so changes made through the interface act on the project's
            // own wired instance.
            get { return _options; }
        }

        /// <summary>
        /// Written as [FILES] only when it holds at least one entry; otherwise the section is left
        /// out of the file.
        /// </summary>
        private AFiles _files;
        /// <summary>
        /// 相关文件集合。
        /// </summary>
        public IUnnamedObjs<AFile> Files
        {
            get { return _files; }
        }

        /// <summary>
        /// Written as [EVAPORATION] on every save, even when its ToString text is empty.
        /// </summary>
        private Evapor _evapor;

        /// <summary>
        /// 蒸发。
        /// </summary>
        public IEvapor Evapor
        {
            get { return _evapor; }
        }

        /// <summary>
        /// Deleting a gage updates hydrographs, gage tags and subcatchments. onRainGageNameChanged
        /// wires the same three to renames.
        /// </summary>
        private RainGages _rainGages;
        /// <summary>
        /// 雨量站集合。
        /// </summary>
        public INamedObjs<RainGage> RainGages
        {
            get { return _rainGages; }
        }

        /// <summary>
        /// Written only when its ToString text is not empty. An unused temperature setup therefore
        /// leaves no [TEMPERATURE] header.
        /// </summary>
        private Temper _temper;
        /// <summary>
        /// 气温。
        /// </summary>
        public ITemper Temper
        {
            get { return _temper; }
        }

        /// <summary>
        /// The parent of subareas, infiltrations, polygons, LID usage, coverages, loadings,
        /// groundwater, GWF, adjustments, tags and report entries. Removals and renames reach all
        /// of these through the constructor's wiring.
        /// </summary>
        private Subcatchments _subcatchments;
        /// <summary>
        /// 子汇水分区集合。
        /// </summary>
        public INamedObjs<Subcatchment> Subcatchments
        {
            get { return _subcatchments; }
        }

        /// <summary>
        /// Keyed by subcatchment name. When Open validates, validate adds a default entry for any
        /// subcatchment that has none.
        /// </summary>
        private Subareas _subareas;
        /// <summary>
        /// 子汇水分区产流参数集合。
        /// </summary>
        public INamedObjs<Subarea> Subareas
        {
            get { return _subareas; }
        }

        /// <summary>
        /// Its InfilMode is copied from _options.Infil when the [INFILTRATION] header is read, and
        /// it follows later option changes through InfilChanged. validate adds "HORTON" defaults
        /// for subcatchments that are missing an entry.
        /// </summary>
        private Infiltrations _infiltrations;
        /// <summary>
        /// 入渗参数集合。
        /// </summary>
        public INamedObjs<Infiltration> Infiltrations
        {
            get { return _infiltrations; }
        }

        /// <summary>
        /// LID controls are referenced by LID usage, so removing or renaming one reaches _lidUses.
        /// Pollutant removals and renames are also routed here.
        /// </summary>
        private LidCtls _lidCtls;
        /// <summary>
        /// LID控制集合。
        /// </summary>
        public INamedObjs<LidCtl> LidCtls
        {
            get { return _lidCtls; }
        }

        /// <summary>
        /// Refers to subcatchments, nodes and LID controls by name. The constructor wires removals
        /// and renames of all three kinds to it.
        /// </summary>
        private LidUses _lidUses;
        /// <summary>
        /// LID工艺集合。
        /// </summary>
        public INamedObjs<LidUse> LidUses
        {
            get { return _lidUses; }
        }

        /// <summary>
        /// Groundwater entries refer to aquifers, and aquifers refer to patterns. Both kinds of
        /// reference are kept current by the constructor's wiring.
        /// </summary>
        private Aquifers _aquifers;
        /// <summary>
        /// 含水地层集合
        /// </summary>
        public INamedObjs<Aquifer> Aquifers
        {
            get { return _aquifers; }
        }

        /// <summary>
        /// Refers to a subcatchment, an aquifer and a node by name, and receives removal and rename
        /// events for all three.
        /// </summary>
        private GroundWaters _groundWaters;
        /// <summary>
        /// 地下水集合。
        /// </summary>
        public INamedObjs<GroundWater> GroundWaters
        {
            get { return _groundWaters; }
        }

        private Gwfs _gwfs;
        /// <summary>
        /// 地下水流量集合。
        /// </summary>
        public INamedObjs<Gwf> Gwfs
        {
            get { return _gwfs; }
        }

        /// <summary>
        /// No removal or rename events are wired to or from snow packs, and Save does not sort
        /// them.
        /// </summary>
        private SnowPacks _snowPacks;
        /// <summary>
        /// 积雪过程集合。
        /// </summary>
        public INamedObjs<SnowPack> SnowPacks
        {
            get { return _snowPacks; }
        }

        /// <summary>
        /// One of four node collections that share the same dependent-update wiring. Each must keep
        /// the same lists of Removed and BatchRemoved handlers.
        /// </summary>
        private Junctions _junctions;
        /// <summary>
        /// 节点-水箱集合。
        /// </summary>
        public INamedObjs<Junction> Junctions
        {
            get { return _junctions; }
        }

        private Outfalls _outfalls;
        /// <summary>
        /// 节点-出水口集合。
        /// </summary>
        public INamedObjs<Outfall> Outfalls
        {
            get { return _outfalls; }
        }

        private Dividers _dividers;

        /// <summary>
        /// 节点-分水器集合。
        /// </summary>
        public INamedObjs<Divider> Dividers
        {
            get { return _dividers; }
        }

        private Storages _storages;
        /// <summary>
        /// 节点-存储单元集合。
        /// </summary>
        public INamedObjs<Storage> Storages
        {
            get { return _storages; }
        }

        /// <summary>
        /// When Open validates, every conduit must have a cross-section and both end nodes must
        /// have coordinates.
        /// </summary>
        private Conduits _conduits;
        /// <summary>
        /// 渠道-集合。
        /// </summary>
        public INamedObjs<Conduit> Conduits
        {
            get { return _conduits; }
        }

        /// <summary>
        /// Unlike conduits, pumps are not wired to cross-sections or losses, and validate checks
        /// only their end nodes.
        /// </summary>
        private Pumps _pumps;
        /// <summary>
        /// 渠道-泵站集合。
        /// </summary>
        public INamedObjs<Pump> Pumps
        {
            get { return _pumps; }
        }

        private Orifices _orifices;
        /// <summary>
        /// 渠道-小孔集合。
        /// </summary>
        public INamedObjs<Orifice> Orifices
        {
            get { return _orifices; }
        }

        private Weirs _weirs;
        /// <summary>
        /// 渠道-堰集合。
        /// </summary>
        public INamedObjs<Weir> Weirs
        {
            get { return _weirs; }
        }

        private Outlets _outlets;
        /// <summary>
        /// 渠道-流量控制点集合。
        /// </summary>
        public INamedObjs<Outlet> Outlets
        {
            get { return _outlets; }
        }

        /// <summary>
        /// Keyed by link name. It is updated when conduits, weirs or orifices are removed or
        /// renamed, and when curves, transects or streets change. validate requires an entry for
        /// each conduit, orifice and weir.
        /// </summary>
        private Xsections _xsections;
        /// <summary>
        /// 断面集合。
        /// </summary>
        public INamedObjs<Xsection> Xsections
        {
            get { return _xsections; }
        }

        private Transects _transects;
        /// <summary>
        /// 横断面集合。
        /// </summary>
        public INamedObjs<Transect> Transects
        {
            get { return _transects; }
        }

        private Losses _losses;
        /// <summary>
        /// 节点水头损失集合。
        /// </summary>
        public INamedObjs<Loss> Losses
        {
            get { return _losses; }
        }

        private Streets _streets;
        /// <summary>
        /// 街道断面集合。
        /// </summary>
        public INamedObjs<Street> Streets
        {
            get { return _streets; }
        }

        private Inlets _inlets;
        /// <summary>
        /// 进流口集合。
        /// </summary>
        public INamedObjs<Inlet> Inlets
        {
            get { return _inlets; }
        }

        private InletUsages _inletUsages;
        /// <summary>
        /// 进流口使用集合。
        /// </summary>
        public INamedObjs<InletUsage> InletUsages
        {
            get { return _inletUsages; }
        }

        /// <summary>
        /// Read with CrvType carried between lines. On save, VarExp is written before the rules.
        /// </summary>
        private Controls _controls;
        /// <summary>
        /// 控制规则集合。
        /// </summary>
        public INamedObjs<Control> Controls
        {
            get { return _controls; }
        }

        /// <summary>
        /// Pollutants can refer to other pollutants, so this collection listens to its own removals
        /// and renames as well as updating the collections that depend on it.
        /// </summary>
        private Pollutants _pollutants;
        /// <summary>
        /// 水质参数集合
        /// </summary>
        public INamedObjs<Pollutant> Pollutants
        {
            get { return _pollutants; }
        }

        /// <summary>
        /// onPollutantAdded walks this collection to give every land use a buildup and washoff
        /// entry for each new pollutant.
        /// </summary>
        private Landuses _landuses;
        /// <summary>
        /// 土地利用集合。
        /// </summary>
        public INamedObjs<Landuse> Landuses
        {
            get { return _landuses; }
        }

        private Coverages _coverages;
        /// <summary>
        /// 土地利用比例关系集合。
        /// </summary>
        public INamedObjs<Coverage> Coverages
        {
            get { return _coverages; }
        }

        private Loads _loads;
        /// <summary>
        /// 污染物负荷集合。
        /// </summary>
        public INamedObjs<Load> Loads
        {
            get { return _loads; }
        }

        /// <summary>
        /// Keyed by land use name. Each entry holds one ABuildup per pollutant; onPollutantAdded
        /// creates or extends these entries.
        /// </summary>
        private Buildups _buildups;
        /// <summary>
        /// 污染物累积集合。
        /// </summary>
        public INamedObjs<Buildup> Buildups
        {
            get { return _buildups; }
        }

        private Washoffs _washoffs;
        /// <summary>
        /// 污染物冲刷集合。
        /// </summary>
        public INamedObjs<Washoff> Washoffs
        {
            get { return _washoffs; }
        }

        private Treatments _treatments;
        /// <summary>
        /// 污染物汇流集合。
        /// </summary>
        public INamedObjs<Treatment> Treatments
        {
            get { return _treatments; }
        }

        private Inflows _inflows;
        /// <summary>
        /// 外源流集合。
        /// </summary>
        public INamedObjs<Inflow> Inflows
        {
            get { return _inflows; }
        }

        private Dwfs _dwfs;
        /// <summary>
        /// 干旱人为流集合。
        /// </summary>
        public INamedObjs<Dwf> Dwfs
        {
            get { return _dwfs; }
        }

        /// <summary>
        /// Keyed by node name. validate uses it as the test of whether a node exists, both for node
        /// geometry and for link end nodes.
        /// </summary>
        private Coordinates _coordinates;
        /// <summary>
        /// 节点坐标集合。
        /// </summary>
        public INamedObjs<Coordinate> Coordinates
        {
            get { return _coordinates; }
        }

        private Hydrographs _hydrographs;
        /// <summary>
        /// RDII单位线集合。
        /// </summary>
        public INamedObjs<Hydrograph> Hydrographs
        {
            get { return _hydrographs; }
        }

        private Rdiis _rdiis;
        /// <summary>
        /// 管网入渗集合。
        /// </summary>
        public INamedObjs<Rdii> Rdiis
        {
            get { return _rdiis; }
        }

        private Curves _curves;
        /// <summary>
        /// 曲线集合。
        /// </summary>
        public INamedObjs<Curve> Curves
        {
            get { return _curves; }
        }

        private TimeSeries _timeSeries;
        /// <summary>
        /// 时间序列集合。
        /// </summary>
        public INamedObjs<TimeSerie> TimeSeries
        {
            get { return _timeSeries; }
        }

        private Patterns _patterns;
        /// <summary>
        /// 时间模式集合。
        /// </summary>
        public INamedObjs<Pattern> Patterns
        {
            get { return _patterns; }
        }

        /// <summary>
        /// [REPORT] is written on every save. This collection also receives removal and rename
        /// events for subcatchments, nodes and links.
        /// </summary>
        private Report _report;
        /// <summary>
        /// 报告选项。
        /// </summary>
        public IReport Report
        {
            get { return _report; }
        }

        /// <summary>
        /// Written as [ADJUSTMENTS] only when its ToString text is not empty. It follows
        /// subcatchment and pattern removals and renames.
        /// </summary>
        private Adjustment _adjustment;
        /// <summary>
        /// 气候变量调整集合。
        /// </summary>
        public IAdjustment Adjustment
        {
            get { return _adjustment; }
        }

        private AEvents _events;
        /// <summary>
        /// 报告时段选项集合。
        /// </summary>
        public IUnnamedObjs<AEvent> Events
        {
            get { return _events; }
        }

        /// <summary>
        /// [MAP] is written on every save, whether or not the map was changed.
        /// </summary>
        private Map _map;
        /// <summary>
        /// 地图。
        /// </summary>
        public IMap Map
        {
            get { return _map; }
        }

        /// <summary>
        /// [VERTICES] is written on every save, with its header even when there are no vertices.
        /// </summary>
        private Vertices _vertices;
        /// <summary>
        /// 渠道拐点坐标集合。
        /// </summary>
        public INamedObjs<Vertice> Vertices
        {
            get { return _vertices; }
        }

        /// <summary>
        /// Each polygon gets RepairGeometry right after reading. validate then requires one per
        /// subcatchment with at least two points.
        /// </summary>
        private Polygons _polygons;
        /// <summary>
        /// 子汇水分区坐标集合。
        /// </summary>
        public INamedObjs<Polygon> Polygons
        {
            get { return _polygons; }
        }

        private GageTags _gageTags;
        /// <summary>
        /// 雨量站标签集合。
        /// </summary>
        public INamedObjs<GageTag> GageTags
        {
            get { return _gageTags; }
        }

        private SubcatchTags _subcatchTags;
        /// <summary>
        /// 子汇水分区标签集合。
        /// </summary>
        public INamedObjs<SubcatchTag> SubcatchTags
        {
            get { return _subcatchTags; }
        }

        private NodeTags _nodeTags;
        /// <summary>
        /// 节点标签集合。
        /// </summary>
        public INamedObjs<NodeTag> NodeTags
        {
            get { return _nodeTags; }
        }

        private LinkTags _linkTags;
        /// <summary>
        /// 渠道标签集合。
        /// </summary>
        public INamedObjs<LinkTag> LinkTags
        {
            get { return _linkTags; }
        }

        /// <summary>
        /// Builds an empty model ready for Open. Every component is created first, and the event
        /// wiring follows, because each subscription reads a field that must already be set.
        /// </summary>
        public Project()
        {
            // The name controls come first because the subcatchment, node and link collection
            // constructors below take them as arguments.
            _nameControl_1 = new NameControl();
            _nameControl_2 = new NameControl();

            // The raw-text sections start as "" rather than null. readInput compares them with "",
            // and Save calls Trim on them.
            _title = "";
            _symbols = "";
            _labels = "";
            _backdrop = "";
            _profiles = "";

            _options = new Options();
            _files = new AFiles();
            _evapor = new Evapor();
            _rainGages = new RainGages();
            _temper = new Temper();
            // Subcatchments and the four node collections all receive _nameControl_1.
            _subcatchments = new Subcatchments(_nameControl_1);
            _subareas = new Subareas();
            _infiltrations = new Infiltrations();
            _lidCtls = new LidCtls();
            _lidUses = new LidUses();
            _aquifers = new Aquifers();
            _groundWaters = new GroundWaters();
            _gwfs = new Gwfs();
            _snowPacks = new SnowPacks();
            _junctions = new Junctions(_nameControl_1);
            _outfalls = new Outfalls(_nameControl_1);
            _dividers = new Dividers(_nameControl_1);
            _storages = new Storages(_nameControl_1);

            // The five link collections all receive the second, separate name control.
            _conduits = new Conduits(_nameControl_2);
            _pumps = new Pumps(_nameControl_2);
            _orifices = new Orifices(_nameControl_2);
            _weirs = new Weirs(_nameControl_2);
            _outlets = new Outlets(_nameControl_2);

            _xsections = new Xsections();
            _transects = new Transects();
            _losses = new Losses();
            _streets = new Streets();
            _inlets = new Inlets();
            _inletUsages = new InletUsages();
            _controls = new Controls();
            _pollutants = new Pollutants();
            _landuses = new Landuses();
            _coverages = new Coverages();
            _loads = new Loads();
            _buildups = new Buildups();
            _washoffs = new Washoffs();
            _treatments = new Treatments();
            _inflows = new Inflows();
            _dwfs = new Dwfs();
            _coordinates = new Coordinates();
            _hydrographs = new Hydrographs();
            _rdiis = new Rdiis();
            _curves = new Curves();
            _timeSeries = new TimeSeries();
            _patterns = new Patterns();
            _report = new Report();
            _adjustment = new Adjustment();
            _events = new AEvents();

            // The four tag collections must exist before Tags is built from them on the next line.
            _gageTags = new GageTags();
            _subcatchTags = new SubcatchTags();
            _nodeTags = new NodeTags();
            _linkTags = new LinkTags();
            // _tags and the project both refer to the same four collection objects, so the tags
            // read through _tags are the ones exposed by GageTags, SubcatchTags, NodeTags and
            // LinkTags.
            _tags = new Tags(_gageTags, _subcatchTags, _nodeTags, _linkTags);

            _map = new Map();

            _vertices = new Vertices();
            _polygons = new Polygons();
            # region 绑定元素修改响应事件
            // Every component except _tags and the two name controls reports edits to
            // onComponentEdited, which sets the project-wide flag and re-raises Edited. A new
            // component needs its own line here.
            _options.Edited += onComponentEdited;
            _files.Edited += onComponentEdited;
            _evapor.Edited += onComponentEdited;
            _temper.Edited += onComponentEdited;
            _rainGages.Edited += onComponentEdited;
            _subcatchments.Edited += onComponentEdited;
            _junctions.Edited += onComponentEdited;
            _outfalls.Edited += onComponentEdited;
            _dividers.Edited += onComponentEdited;
            _storages.Edited += onComponentEdited;
            _subareas.Edited += onComponentEdited;
            _infiltrations.Edited += onComponentEdited;
            _lidCtls.Edited += onComponentEdited;
            _lidUses.Edited += onComponentEdited;
            _aquifers.Edited += onComponentEdited;
            _groundWaters.Edited += onComponentEdited;
            _gwfs.Edited += onComponentEdited;
            _snowPacks.Edited += onComponentEdited;
            _conduits.Edited += onComponentEdited;
            _pumps.Edited += onComponentEdited;
            _orifices.Edited += onComponentEdited;
            _weirs.Edited += onComponentEdited;
            _outlets.Edited += onComponentEdited;
            _xsections.Edited += onComponentEdited;
            _transects.Edited += onComponentEdited;
            _losses.Edited += onComponentEdited;
            _streets.Edited += onComponentEdited;
            _inlets.Edited += onComponentEdited;
            _inletUsages.Edited += onComponentEdited;
            _controls.Edited += onComponentEdited;
            _pollutants.Edited += onComponentEdited;
            _landuses.Edited += onComponentEdited;
            _coverages.Edited += onComponentEdited;
            _loads.Edited += onComponentEdited;
            _buildups.Edited += onComponentEdited;
            _washoffs.Edited += onComponentEdited;
            _treatments.Edited += onComponentEdited;
            _inflows.Edited += onComponentEdited;
            _dwfs.Edited += onComponentEdited;
            _hydrographs.Edited += onComponentEdited;
            _rdiis.Edited += onComponentEdited;
            _curves.Edited += onComponentEdited;
            _timeSeries.Edited += onComponentEdited;
            _patterns.Edited += onComponentEdited;
            _report.Edited += onComponentEdited;
            _adjustment.Edited += onComponentEdited;
            _events.Edited += onComponentEdited;
            _gageTags.Edited += onComponentEdited;
            _subcatchTags.Edited += onComponentEdited;
            _nodeTags.Edited += onComponentEdited;
            _linkTags.Edited += onComponentEdited;
            _map.Edited += onComponentEdited;
            _coordinates.Edited += onComponentEdited;
            _vertices.Edited += onComponentEdited;
            _polygons.Edited += onComponentEdited;
            #endregion

            #region 绑定inp读取完成时响应的事件
            // The same components as the Edited list, in the same order. When Saved is raised,
            // each component's OnSaved runs in this order. A new component needs a line in both
            // lists.
            Saved += _options.OnSaved;
            Saved += _files.OnSaved;
            Saved += _evapor.OnSaved;
            Saved += _temper.OnSaved;
            Saved += _rainGages.OnSaved;
            Saved += _subcatchments.OnSaved;
            Saved += _junctions.OnSaved;
            Saved += _outfalls.OnSaved;
            Saved += _dividers.OnSaved;
            Saved += _storages.OnSaved;
            Saved += _subareas.OnSaved;
            Saved += _infiltrations.OnSaved;
            Saved += _lidCtls.OnSaved;
            Saved += _lidUses.OnSaved;
            Saved += _aquifers.OnSaved;
            Saved += _groundWaters.OnSaved;
            Saved += _gwfs.OnSaved;
            Saved += _snowPacks.OnSaved;
            Saved += _conduits.OnSaved;
            Saved += _pumps.OnSaved;
            Saved += _orifices.OnSaved;
            Saved += _weirs.OnSaved;
            Saved += _outlets.OnSaved;
            Saved += _xsections.OnSaved;
            Saved += _transects.OnSaved;
            Saved += _losses.OnSaved;
            Saved += _streets.OnSaved;
            Saved += _inlets.OnSaved;
            Saved += _inletUsages.OnSaved;
            Saved += _controls.OnSaved;
            Saved += _pollutants.OnSaved;
            Saved += _landuses.OnSaved;
            Saved += _coverages.OnSaved;
            Saved += _loads.OnSaved;
            Saved += _buildups.OnSaved;
            Saved += _washoffs.OnSaved;
            Saved += _treatments.OnSaved;
            Saved += _inflows.OnSaved;
            Saved += _dwfs.OnSaved;
            Saved += _hydrographs.OnSaved;
            Saved += _rdiis.OnSaved;
            Saved += _curves.OnSaved;
            Saved += _timeSeries.OnSaved;
            Saved += _patterns.OnSaved;
            Saved += _report.OnSaved;
            Saved += _adjustment.OnSaved;
            Saved += _events.OnSaved;
            Saved += _gageTags.OnSaved;
            Saved += _subcatchTags.OnSaved;
            Saved += _nodeTags.OnSaved;
            Saved += _linkTags.OnSaved;
            Saved += _map.OnSaved;
            Saved += _coordinates.OnSaved;
            Saved += _vertices.OnSaved;
            Saved += _polygons.OnSaved;
            #endregion

            #region 为基础工作表绑定联动事件
            //选项表联动事件
            _options.InfilChanged += _infiltrations.OnInfilModeChanged;
            // The default mode is assigned only after the infiltration collection has subscribed
            // to InfilChanged, so if Options raises that event on assignment, the collection
            // already hears "HORTON".
            _options.Infil = "HORTON";

            //删除汇水分区前更新汇水分区的孩子
            _subcatchments.Removed += _subareas.OnSubcatchmentRemoved;
            // A single subcatchment removal is passed to every collection that stores the
            // subcatchment's name.
            _subcatchments.Removed += _infiltrations.OnSubcatchmentRemoved;
            _subcatchments.Removed += _polygons.OnSubcatchmentRemoved;
            _subcatchments.Removed += _lidUses.OnSubcatchmentRemoved;
            _subcatchments.Removed += _coverages.OnSubcatchmentRemoved;
            _subcatchments.Removed += _subcatchTags.OnNamedObjRemoved;
            _subcatchments.Removed += _report.OnNamedObjRemoved;
            _subcatchments.Removed += _groundWaters.OnSubcatchmentRemoved;
            _subcatchments.Removed += _gwfs.OnSubcatchmentRemoved;
            _subcatchments.Removed += _adjustment.OnSubcatchmentRemoved;
            _subcatchments.Removed += _loads.OnSubcatchmentRemoved;
            //批量删除汇水分区前更新汇水分区的孩子
            _subcatchments.BatchRemoved += _subareas.OnSubcatchmentBatchRemoved;
            // Batch removal uses its own handler on each dependent, so the batch list must be kept
            // in step with the single-removal list above it.
            _subcatchments.BatchRemoved += _infiltrations.OnSubcatchmentBatchRemoved;
            _subcatchments.BatchRemoved += _polygons.OnSubcatchmentBatchRemoved;
            _subcatchments.BatchRemoved += _lidUses.OnSubcatchmentBatchRemoved;
            _subcatchments.BatchRemoved += _coverages.OnSubcatchmentBatchRemoved;
            _subcatchments.BatchRemoved += _subcatchTags.OnNamedObjBatchRemoved;
            _subcatchments.BatchRemoved += _report.OnNamedObjBatchRemoved;
            _subcatchments.BatchRemoved += _groundWaters.OnSubcatchmentBatchRemoved;
            _subcatchments.BatchRemoved += _gwfs.OnSubcatchmentBatchRemoved;
            _subcatchments.BatchRemoved += _adjustment.OnSubcatchmentBatchRemoved;
            _subcatchments.BatchRemoved += _loads.OnSubcatchmentBatchRemoved;
            // The subcatchment collection handles its own batch removals here, and the same
            // handler is attached to the BatchRemoved of each node collection. A batch removal of
            // subcatchments or of any node kind therefore reaches the outlet handling of the
            // subcatchments.
            _subcatchments.BatchRemoved += _subcatchments.OnOutletBatchRemoved;
            //删除节点前更新节点的孩子
            _junctions.Removed += _coordinates.OnNodeRemoved;
            _junctions.Removed += _inflows.OnNodeRemoved;
            _junctions.Removed += _dwfs.OnNodeRemoved;
            _junctions.Removed += _conduits.OnNodeRemoved;
            _junctions.Removed += _pumps.OnNodeRemoved;
            _junctions.Removed += _weirs.OnNodeRemoved;
            _junctions.Removed += _orifices.OnNodeRemoved;
            _junctions.Removed += _outlets.OnNodeRemoved;
            _junctions.Removed += _nodeTags.OnNamedObjRemoved;
            _junctions.Removed += _lidUses.OnNodeRemoved;
            _junctions.Removed += _report.OnNamedObjRemoved;
            _junctions.Removed += _groundWaters.OnNodeRemoved;
            _junctions.Removed += _rdiis.OnNodeRemoved;
            _junctions.Removed += _treatments.OnNodeRemoved;
            _junctions.Removed += _inletUsages.OnNodeRemoved;
            //批量删除节点前更新节点的孩子
            _junctions.BatchRemoved += _coordinates.OnNodeBatchRemoved;
            // Same handlers as the junction Removed list, in batch form, plus the subcatchments'
            // outlet handler, which is only on the batch list.
            _junctions.BatchRemoved += _inflows.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _dwfs.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _conduits.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _pumps.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _weirs.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _orifices.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _outlets.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _nodeTags.OnNamedObjBatchRemoved;
            _junctions.BatchRemoved += _lidUses.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _report.OnNamedObjBatchRemoved;
            _junctions.BatchRemoved += _groundWaters.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _rdiis.OnNodeBatchRemoved;
            _junctions.BatchRemoved += _treatments.OnNodeBatchRemoved;
            // A batch removal of junctions also clears subcatchment outlets that named any of the
            // removed junctions.
            _junctions.BatchRemoved += _subcatchments.OnOutletBatchRemoved;
            _junctions.BatchRemoved += _inletUsages.OnNodeBatchRemoved;
            //删除节点前更新节点的孩子
            _outfalls.Removed += _coordinates.OnNodeRemoved;
            // Outfalls get exactly the handlers junctions get, so every node-kind reference
            // follows an outfall's removal.
            _outfalls.Removed += _inflows.OnNodeRemoved;
            _outfalls.Removed += _dwfs.OnNodeRemoved;
            _outfalls.Removed += _conduits.OnNodeRemoved;
            _outfalls.Removed += _pumps.OnNodeRemoved;
            _outfalls.Removed += _weirs.OnNodeRemoved;
            _outfalls.Removed += _orifices.OnNodeRemoved;
            _outfalls.Removed += _outlets.OnNodeRemoved;
            _outfalls.Removed += _nodeTags.OnNamedObjRemoved;
            _outfalls.Removed += _lidUses.OnNodeRemoved;
            _outfalls.Removed += _report.OnNamedObjRemoved;
            _outfalls.Removed += _groundWaters.OnNodeRemoved;
            _outfalls.Removed += _rdiis.OnNodeRemoved;
            _outfalls.Removed += _treatments.OnNodeRemoved;
            _outfalls.Removed += _inletUsages.OnNodeRemoved;
            //批量删除节点前更新节点的孩子
            _outfalls.BatchRemoved += _coordinates.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _inflows.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _dwfs.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _conduits.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _pumps.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _weirs.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _orifices.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _outlets.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _nodeTags.OnNamedObjBatchRemoved;
            _outfalls.BatchRemoved += _lidUses.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _report.OnNamedObjBatchRemoved;
            _outfalls.BatchRemoved += _groundWaters.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _rdiis.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _treatments.OnNodeBatchRemoved;
            _outfalls.BatchRemoved += _subcatchments.OnOutletBatchRemoved;
            _outfalls.BatchRemoved += _inletUsages.OnNodeBatchRemoved;
            //删除节点前更新节点的孩子
            _storages.Removed += _coordinates.OnNodeRemoved;
            // Storage units share the node handlers, so links, inflows and tags pointing at a
            // removed storage are updated in the same way.
            _storages.Removed += _inflows.OnNodeRemoved;
            _storages.Removed += _dwfs.OnNodeRemoved;
            _storages.Removed += _conduits.OnNodeRemoved;
            _storages.Removed += _pumps.OnNodeRemoved;
            _storages.Removed += _weirs.OnNodeRemoved;
            _storages.Removed += _orifices.OnNodeRemoved;
            _storages.Removed += _outlets.OnNodeRemoved;
            _storages.Removed += _nodeTags.OnNamedObjRemoved;
            _storages.Removed += _lidUses.OnNodeRemoved;
            _storages.Removed += _report.OnNamedObjRemoved;
            _storages.Removed += _groundWaters.OnNodeRemoved;
            _storages.Removed += _rdiis.OnNodeRemoved;
            _storages.Removed += _treatments.OnNodeRemoved;
            _storages.Removed += _inletUsages.OnNodeRemoved;
            //批量删除节点前更新节点的孩子
            _storages.BatchRemoved += _coordinates.OnNodeBatchRemoved;
            _storages.BatchRemoved += _inflows.OnNodeBatchRemoved;
            _storages.BatchRemoved += _dwfs.OnNodeBatchRemoved;
            _storages.BatchRemoved += _conduits.OnNodeBatchRemoved;
            _storages.BatchRemoved += _pumps.OnNodeBatchRemoved;
            _storages.BatchRemoved += _weirs.OnNodeBatchRemoved;
            _storages.BatchRemoved += _orifices.OnNodeBatchRemoved;
            _storages.BatchRemoved += _outlets.OnNodeBatchRemoved;
            _storages.BatchRemoved += _nodeTags.OnNamedObjBatchRemoved;
            _storages.BatchRemoved += _lidUses.OnNodeBatchRemoved;
            _storages.BatchRemoved += _report.OnNamedObjBatchRemoved;
            _storages.BatchRemoved += _groundWaters.OnNodeBatchRemoved;
            _storages.BatchRemoved += _rdiis.OnNodeBatchRemoved;
            _storages.BatchRemoved += _treatments.OnNodeBatchRemoved;
            _storages.BatchRemoved += _subcatchments.OnOutletBatchRemoved;
            _storages.BatchRemoved += _inletUsages.OnNodeBatchRemoved;
            //删除节点前更新节点的孩子
            _dividers.Removed += _coordinates.OnNodeRemoved;
            // Dividers share the node handlers as well; the four node kinds differ only in the
            // Added handlers they get further below.
            _dividers.Removed += _inflows.OnNodeRemoved;
            _dividers.Removed += _dwfs.OnNodeRemoved;
            _dividers.Removed += _conduits.OnNodeRemoved;
            _dividers.Removed += _pumps.OnNodeRemoved;
            _dividers.Removed += _weirs.OnNodeRemoved;
            _dividers.Removed += _orifices.OnNodeRemoved;
            _dividers.Removed += _outlets.OnNodeRemoved;
            _dividers.Removed += _nodeTags.OnNamedObjRemoved;
            _dividers.Removed += _lidUses.OnNodeRemoved;
            _dividers.Removed += _report.OnNamedObjRemoved;
            _dividers.Removed += _groundWaters.OnNodeRemoved;
            _dividers.Removed += _rdiis.OnNodeRemoved;
            _dividers.Removed += _treatments.OnNodeRemoved;
            _dividers.Removed += _inletUsages.OnNodeRemoved;
            //批量删除节点前更新节点的孩子
            _dividers.BatchRemoved += _coordinates.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _inflows.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _dwfs.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _conduits.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _pumps.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _weirs.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _orifices.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _outlets.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _nodeTags.OnNamedObjBatchRemoved;
            _dividers.BatchRemoved += _lidUses.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _report.OnNamedObjBatchRemoved;
            _dividers.BatchRemoved += _groundWaters.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _rdiis.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _treatments.OnNodeBatchRemoved;
            _dividers.BatchRemoved += _subcatchments.OnOutletBatchRemoved;
            _dividers.BatchRemoved += _inletUsages.OnNodeBatchRemoved;
            //删除渠道前更新渠道的孩子
            _conduits.Removed += _vertices.OnLinkRemoved;
            // A removed conduit takes with it the vertices, losses, cross-section, tag and report
            // entries that are keyed by its name.
            _conduits.Removed += _losses.OnLinkRemoved;
            _conduits.Removed += _xsections.OnLinkRemoved;
            _conduits.Removed += _linkTags.OnNamedObjRemoved;
            _conduits.Removed += _report.OnNamedObjRemoved;
            //批量删除渠道前更新渠道的孩子
            _conduits.BatchRemoved += _vertices.OnLinkBatchRemoved;
            _conduits.BatchRemoved += _losses.OnLinkBatchRemoved;
            _conduits.BatchRemoved += _xsections.OnLinkBatchRemoved;
            _conduits.BatchRemoved += _linkTags.OnNamedObjBatchRemoved;
            _conduits.BatchRemoved += _report.OnNamedObjBatchRemoved;
            //删除渠道前更新渠道的孩子
            _pumps.Removed += _vertices.OnLinkRemoved;
            // Pumps have no cross-section or loss handlers, only vertices, tags and report.
            _pumps.Removed += _linkTags.OnNamedObjRemoved;
            _pumps.Removed += _report.OnNamedObjRemoved;
            //批量删除渠道前更新渠道的孩子
            _pumps.BatchRemoved += _vertices.OnLinkBatchRemoved;
            _pumps.BatchRemoved += _linkTags.OnNamedObjBatchRemoved;
            _pumps.BatchRemoved += _report.OnNamedObjBatchRemoved;
            //删除渠道前更新渠道的孩子
            _weirs.Removed += _vertices.OnLinkRemoved;
            // Weirs, like conduits and orifices, own a cross-section, so removing a weir also
            // updates _xsections.
            _weirs.Removed += _xsections.OnLinkRemoved;
            _weirs.Removed += _linkTags.OnNamedObjRemoved;
            _weirs.Removed += _report.OnNamedObjRemoved;
            //批量删除渠道前更新渠道的孩子
            _weirs.BatchRemoved += _vertices.OnLinkBatchRemoved;
            _weirs.BatchRemoved += _xsections.OnLinkBatchRemoved;
            _weirs.BatchRemoved += _linkTags.OnNamedObjBatchRemoved;
            _weirs.BatchRemoved += _report.OnNamedObjBatchRemoved;
            //删除渠道前更新渠道的孩子
            _orifices.Removed += _vertices.OnLinkRemoved;
            // Orifices own a cross-section, as weirs do, and are wired the same way.
            _orifices.Removed += _xsections.OnLinkRemoved;
            _orifices.Removed += _linkTags.OnNamedObjRemoved;
            _orifices.Removed += _report.OnNamedObjRemoved;
            //批量删除渠道前更新渠道的孩子
            _orifices.BatchRemoved += _vertices.OnLinkBatchRemoved;
            _orifices.BatchRemoved += _xsections.OnLinkBatchRemoved;
            _orifices.BatchRemoved += _linkTags.OnNamedObjBatchRemoved;
            _orifices.BatchRemoved += _report.OnNamedObjBatchRemoved;
            //删除渠道前更新渠道的孩子
            _outlets.Removed += _vertices.OnLinkRemoved;
            // Outlets, like pumps, have no cross-section handler.
            _outlets.Removed += _linkTags.OnNamedObjRemoved;
            _outlets.Removed += _report.OnNamedObjRemoved;
            //批量删除渠道前更新渠道的孩子
            _outlets.BatchRemoved += _vertices.OnLinkBatchRemoved;
            _outlets.BatchRemoved += _linkTags.OnNamedObjBatchRemoved;
            _outlets.BatchRemoved += _report.OnNamedObjBatchRemoved;
            //删除进流口前更新进流口的孩子
            _inlets.Removed += _inletUsages.OnInletRemoved;
            //删除lid控制前更新lid控制的孩子
            _lidCtls.Removed += _lidUses.OnLidCtlRemoved;
            //删除含水层前更新含水层的孩子
            _aquifers.Removed += _groundWaters.OnAquiferRemoved;
            //删除土地利用前更新土地利用的孩子
            _landuses.Removed += _buildups.OnLanduseRemoved;
            // A removed land use updates buildups, washoffs and coverages, all of which are keyed
            // or filled by land use name.
            _landuses.Removed += _washoffs.OnLanduseRemoved;
            _landuses.Removed += _coverages.OnLanduseRemoved;
            //删除污染物前更新污染物的孩子
            _pollutants.Removed += _loads.OnPollutantRemoved;
            // A removed pollutant updates every collection that stores pollutant names, including
            // the pollutant collection itself and the LID controls.
            _pollutants.Removed += _buildups.OnPollutantRemoved;
            _pollutants.Removed += _washoffs.OnPollutantRemoved;
            _pollutants.Removed += _inflows.OnPollutantRemoved;
            _pollutants.Removed += _dwfs.OnPollutantRemoved;
            // The pollutant collection listens to its own removals, since one pollutant's entry
            // can name another as a co-pollutant (see its caption).
            _pollutants.Removed += _pollutants.OnPollutantRemoved;
            _pollutants.Removed += _lidCtls.OnPollutantRemoved;
            //删除时间序列前更新时间序列的孩子
            _timeSeries.Removed += _rainGages.OnTimeSerieRemoved;
            // Inflows, like rain gages, can name a time series, so both are told when one is
            // removed.
            _timeSeries.Removed += _inflows.OnTimeSerieRemoved;
            //删除时间模式前更新时间模式的孩子
            _patterns.Removed += _inflows.OnPatternRemoved;
            // Patterns are referenced by inflows, dry weather flows, aquifers and adjustments, and
            // all four are told of a removal.
            _patterns.Removed += _dwfs.OnPatternRemoved;
            _patterns.Removed += _aquifers.OnPatternRemoved;
            _patterns.Removed += _adjustment.OnPatternRemoved;
            //删除曲线前更新曲线的孩子
            _curves.Removed += _pumps.OnCurveRemoved;
            // Curves are referenced by pumps, storages, dividers, outlets, cross-sections,
            // outfalls and weirs; each is told when a curve is removed.
            _curves.Removed += _storages.OnCurveRemoved;

            // Divider and outlet curve handlers run after the pump and storage ones, in the order
            // they are subscribed here.
            _curves.Removed += _dividers.OnCurveRemoved;
            _curves.Removed += _outlets.OnCurveRemoved;
            _curves.Removed += _xsections.OnCurveRemoved;
            _curves.Removed += _outfalls.OnCurveRemoved;
            _curves.Removed += _weirs.OnCurveRemoved;
            //删除横断面前更新横断面的孩子
            _transects.Removed += _xsections.OnTransectRemoved;
            //删除梯形断面先更新梯形断面的孩子
            _streets.Removed += _xsections.OnStreetRemoved;
            //删除雨量站前更新雨量站的孩子
            _rainGages.Removed += _hydrographs.OnRainGageRemoved;

            // Besides hydrographs, a removed rain gage reaches gage tags and subcatchments, which
            // name the gage in their rain gage column.
            _rainGages.Removed += _gageTags.OnNamedObjRemoved;
            // The subcatchment handler runs last among the rain gage removal handlers.
            _rainGages.Removed += _subcatchments.OnRainGageRemoved;
            //删除单位线前更新单位线的孩子
            _hydrographs.Removed += _rdiis.OnHydrographRemoved;

            //当增加一条单位线时
            _hydrographs.Added += onHydrographNameChanged;
            //当增加一个雨量站时
            _rainGages.Added += onRainGageNameChanged;
            //当增加一个子汇水分区时
            _subcatchments.Added += onSubcatchChanged;
            //当增加一个子汇水分区的产流参数时
            _subareas.Added += onSubareaChanged;

            //当增加一个子汇水分区的入渗参数时
            _infiltrations.Added += onInfiltrationChanged;
            //当增加一个节点时
            _junctions.Added += onNodeNameChanged;
            // All four node collections use the same onNodeNameChanged, which casts to the shared
            // Node base type.
            _outfalls.Added += onNodeNameChanged;
            _dividers.Added += onNodeNameChanged;
            _storages.Added += onNodeNameChanged;
            //当增加一个节点-水箱时
            _junctions.Added += onJunctionChanged;
            //当增加一个节点-出水口时
            _outfalls.Added += onOutfallChanged;
            //当增加一个节点-分水器时
            _dividers.Added += onDividerChanged;
            //当增加一个节点-存储单元时
            _storages.Added += onStorageChanged;
            //当增加一条渠道时
            _conduits.Added += onConduitChanged;
            // Each link kind forwards item property changes to its own collection through its own
            // handler.
            _pumps.Added += onPumpChanged;
            _weirs.Added += onWeirChanged;
            _orifices.Added += onOrificeChanged;
            _outlets.Added += onOutletChanged;
            //增加一个断面时
            _xsections.Added += onXsectChanged;
            //增加一条渠道时
            _conduits.Added += onLinkNameChanged;
            // All five link kinds share onLinkNameChanged, which casts to the Link base type.
            _pumps.Added += onLinkNameChanged;
            _weirs.Added += onLinkNameChanged;
            _orifices.Added += onLinkNameChanged;
            _outlets.Added += onLinkNameChanged;
            //增加一个土地利用时
            _landuses.Added += onLanduseNameChanged;
            //增加一个lid控制时
            _lidCtls.Added += onLidCtlNameChanged;
            //增加一个时间序列时
            _timeSeries.Added += onTimeSerieNameChanged;
            //增加一个时间模式时
            _patterns.Added += onPatternNameChanged;
            //增加一个污染物时
            _pollutants.Added += onPollutantNameChanged;
            // A new pollutant runs onPollutantNameChanged first, then onPollutantAdded, which
            // fills land use buildups and washoffs for it.
            _pollutants.Added += onPollutantAdded;
            //增加一个曲线时
            _curves.Added += onCurveNameChanged;
            //增加一个横断面时
            _transects.Added += onTransectNameChanged;
            //增加一个街道断面时
            _streets.Added += onStreetNameChanged;
            //增加一个进流口时
            _inlets.Added += onInletNameChanged;
            //增加一个含水地层时
            _aquifers.Added += onAquiferNameChanged;
            //增加一个雨量站标签时
            _gageTags.Added += onGageTagChanged;
            //增加一个子汇水分区标签时
            _subcatchTags.Added += onSubcatchTagChanged;
            //增加一个节点标签时
            _nodeTags.Added += onNodeTagChanged;
            //增加一个渠道标签时
            _linkTags.Added += onLinkTagChanged;
            // Coordinates and polygons have no rename wiring, only property-change forwarding.
            _coordinates.Added += onCoordinateChanged;
            //增加一条记录时
            _polygons.Added += onPolygonChanged;

            #endregion
        }

        #region 为子集合绑定引用改变事件
        /// <summary>
        /// Each Added handler below follows one pattern. The sender is the object just added; it is
        /// cast to its concrete type, which throws InvalidCastException if an Added event ever
        /// carries something else. The object's own NameChanged or PropertyChanged is then pointed
        /// at the collections that hold its name. Nothing unsubscribes, so each Added raise for the
        /// same object adds another set of handlers.
        /// </summary>
        private void onInletNameChanged(object sender, EventArgs e)
        {
            Inlet Inlet = (Inlet)sender;
            // Renaming an inlet updates the inlet usage rows that name it.
            Inlet.NameChanged += _inletUsages.OnInletNameChanged;
        }

        private void onHydrographNameChanged(object sender, EventArgs e)
        {
            Hydrograph Hydrograph = (Hydrograph)sender;

            // Renaming a unit hydrograph updates the RDII rows that name it.
            Hydrograph.NameChanged += _rdiis.OnHydrographNameChanged;
        }

        private void onRainGageNameChanged(object sender, EventArgs e)
        {
            RainGage RainGage = (RainGage)sender;

            // A gage rename is passed to hydrographs, gage tags and subcatchments. These are the
            // same three collections that its removal reaches.
            RainGage.NameChanged += _hydrographs.OnRainGageNameChanged;
            RainGage.NameChanged += _gageTags.OnNamedObjNameChanged;
            RainGage.NameChanged += _subcatchments.OnRainGageNameChanged;
        }

        private void onSubcatchChanged(object sender, EventArgs e)
        {
            Subcatchment Subcatchment = (Subcatchment)sender;

            // The subcatchment collection is told first, so subcatchments whose outlet is the
            // renamed subcatchment are updated before the other dependents.
            Subcatchment.NameChanged += _subcatchments.OnOutletNameChanged;
            Subcatchment.NameChanged += _subareas.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _infiltrations.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _polygons.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _lidUses.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _coverages.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _subcatchTags.OnNamedObjNameChanged;
            Subcatchment.NameChanged += _report.OnNamedObjNameChanged;
            Subcatchment.NameChanged += _groundWaters.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _gwfs.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _adjustment.OnSubcatchmentNameChanged;
            Subcatchment.NameChanged += _loads.OnSubcatchmentNameChanged;
            // Property edits on a subcatchment go to its collection, which then presumably raises
            // Edited for the project; that part is not shown.
            Subcatchment.PropertyChanged += _subcatchments.OnItemPropertyChanged;
            // Multicast handlers run in the order they were added, so the name control hears of a
            // subcatchment rename after every dependent collection.
            Subcatchment.NameChanged += _nameControl_1.OnChanged;
        }

        private void onSubareaChanged(object sender, EventArgs e)
        {
            Subarea Subarea = (Subarea)sender;
            // Only property changes are forwarded for subareas; a subarea's name follows its
            // subcatchment through _subareas.
            Subarea.PropertyChanged += _subareas.OnItemPropertyChanged;
        }

        private void onInfiltrationChanged(object sender, EventArgs e)
        {
            Infiltration Infil = (Infiltration)sender;
            // Infiltration items likewise forward only property changes; renames arrive through
            // the subcatchment wiring.
            Infil.PropertyChanged += _infiltrations.OnItemPropertyChanged;
        }

        private void onNodeNameChanged(object sender, EventArgs e)
        {
            // The cast to Node covers junctions, outfalls, dividers and storages alike.
            Node node = (Node)sender;

            // For nodes the name control is subscribed first, so it is told of a node rename
            // before any dependent. This is the opposite order to subcatchments.
            node.NameChanged += _nameControl_1.OnChanged;
            node.NameChanged += _coordinates.OnNodeNameChanged;
            node.NameChanged += _inflows.OnNodeNameChanged;
            node.NameChanged += _dwfs.OnNodeNameChanged;
            node.NameChanged += _nodeTags.OnNamedObjNameChanged;
            node.NameChanged += _lidUses.OnNodeNameChanged;
            node.NameChanged += _inletUsages.OnNodeNameChanged;
            node.NameChanged += _report.OnNamedObjNameChanged;
            node.NameChanged += _groundWaters.OnNodeNameChanged;
            node.NameChanged += _rdiis.OnNodeNameChanged;
            node.NameChanged += _treatments.OnNodeNameChanged;
            // A node rename also updates subcatchments whose outlet names that node.
            node.NameChanged += _subcatchments.OnOutletNameChanged;

            // The five link collections update their from-node and to-node references for the
            // renamed node.
            node.NameChanged += _conduits.OnNodeNameChanged;
            node.NameChanged += _pumps.OnNodeNameChanged;
            node.NameChanged += _weirs.OnNodeNameChanged;
            node.NameChanged += _outlets.OnNodeNameChanged;
            node.NameChanged += _orifices.OnNodeNameChanged;
        }

        private void onJunctionChanged(object sender, EventArgs e)
        {
            Junction Junction = (Junction)sender;
            // Junction property changes go to the junction collection; the other three node kinds
            // have their own handlers below.
            Junction.PropertyChanged += _junctions.OnItemPropertyChanged;
        }

        private void onOutfallChanged(object sender, EventArgs e)
        {
            Outfall Outfall = (Outfall)sender;
            Outfall.PropertyChanged += _outfalls.OnItemPropertyChanged;
        }

        private void onStorageChanged(object sender, EventArgs e)
        {
            Storage Storage = (Storage)sender;
            Storage.PropertyChanged += _storages.OnItemPropertyChanged;
        }

        private void onDividerChanged(object sender, EventArgs e)
        {
            Divider Divider = (Divider)sender;
            Divider.PropertyChanged += _dividers.OnItemPropertyChanged;
        }

        private void onConduitChanged(object sender, EventArgs e)
        {
            Conduit Conduit = (Conduit)sender;
            // Conduit property edits are forwarded to the conduit collection.
            Conduit.PropertyChanged += _conduits.OnItemPropertyChanged;
        }

        private void onPumpChanged(object sender, EventArgs e)
        {
            Pump Pump = (Pump)sender;
            Pump.PropertyChanged += _pumps.OnItemPropertyChanged;
        }

        private void onWeirChanged(object sender, EventArgs e)
        {
            Weir Weir = (Weir)sender;
            Weir.PropertyChanged += _weirs.OnItemPropertyChanged;
        }

        private void onOrificeChanged(object sender, EventArgs e)
        {
            Orifice Orifice = (Orifice)sender;
            Orifice.PropertyChanged += _orifices.OnItemPropertyChanged;
        }

        private void onOutletChanged(object sender, EventArgs e)
        {
            Outlet Outlet = (Outlet)sender;
            Outlet.PropertyChanged += _outlets.OnItemPropertyChanged;
        }

        private void onXsectChanged(object sender, EventArgs e)
        {
            Xsection Xsection = (Xsection)sender;
            // Cross-section property edits are forwarded to _xsections; cross-section renames
            // follow the link instead.
            Xsection.PropertyChanged += _xsections.OnItemPropertyChanged;
        }

        private void onLinkNameChanged(object sender, EventArgs e)
        {
            // The cast to Link covers conduits, pumps, orifices, weirs and outlets.
            Link Link = (Link)sender;

            // A link rename updates vertices, losses, cross-sections, link tags and report entries
            // keyed by the link's name.
            Link.NameChanged += _vertices.OnLinkNameChanged;
            Link.NameChanged += _losses.OnLinkNameChanged;
            Link.NameChanged += _xsections.OnLinkNameChanged;
            Link.NameChanged += _linkTags.OnNamedObjNameChanged;
            Link.NameChanged += _report.OnNamedObjNameChanged;
            // The link name control is subscribed last, so it hears of the rename after all
            // dependents.
            Link.NameChanged += _nameControl_2.OnChanged;
        }

        private void onLanduseNameChanged(object sender, EventArgs e)
        {
            Landuse Landuse = (Landuse)sender;

            // A land use rename is passed to buildups, washoffs and coverages, the same
            // collections its removal reaches.
            Landuse.NameChanged += _buildups.OnLanduseNameChanged;
            Landuse.NameChanged += _washoffs.OnLanduseNameChanged;
            Landuse.NameChanged += _coverages.OnLanduseNameChanged;
        }

        private void onLidCtlNameChanged(object sender, EventArgs e)
        {
            LidCtl LidCtl = (LidCtl)sender;

            // LID control renames update the LID usage rows that name the control.
            LidCtl.NameChanged += _lidUses.OnLidCtlNameChanged;
        }

        private void onTimeSerieNameChanged(object sender, EventArgs e)
        {
            TimeSerie TimeSerie = (TimeSerie)sender;

            // Time series renames reach rain gages and inflows, matching the removal wiring.
            TimeSerie.NameChanged += _rainGages.OnTimeSerieNameChanged;
            TimeSerie.NameChanged += _inflows.OnTimeSerieNameChanged;
        }

        private void onPatternNameChanged(object sender, EventArgs e)
        {
            Pattern Pattern = (Pattern)sender;

            // Pattern renames reach inflows, dry weather flows, aquifers and adjustments.
            Pattern.NameChanged += _inflows.OnPatternNameChanged;
            Pattern.NameChanged += _dwfs.OnPatternNameChanged;
            Pattern.NameChanged += _aquifers.OnPatternNameChanged;
            Pattern.NameChanged += _adjustment.OnPatternNameChanged;
        }

        private void onPollutantNameChanged(object sender, EventArgs e)
        {
            Pollutant Pollutant = (Pollutant)sender;

            // A pollutant rename reaches every collection that stores pollutant names, in the same
            // set and order as the removal wiring.
            Pollutant.NameChanged += _loads.OnPollutantNameChanged;
            Pollutant.NameChanged += _buildups.OnPollutantNameChanged;
            Pollutant.NameChanged += _washoffs.OnPollutantNameChanged;
            Pollutant.NameChanged += _inflows.OnPollutantNameChanged;
            Pollutant.NameChanged += _dwfs.OnPollutantNameChanged;
            // The pollutant collection updates co-pollutant references held by other pollutants.
            Pollutant.NameChanged += _pollutants.OnPollutantNameChanged;
            Pollutant.NameChanged += _lidCtls.OnPollutantNameChanged;
        }

        private void onCurveNameChanged(object sender, EventArgs e)
        {
            Curve Curve = (Curve)sender;

            // A curve rename reaches the seven curve users, in a slightly different order from the
            // curve removal wiring.
            Curve.NameChanged += _pumps.OnCurveNameChanged;
            Curve.NameChanged += _storages.OnCurveNameChanged;

            Curve.NameChanged += _outlets.OnCurveNameChanged;
            Curve.NameChanged += _dividers.OnCurveNameChanged;

            Curve.NameChanged += _outfalls.OnCurveNameChanged;

            Curve.NameChanged += _xsections.OnCurveNameChanged;

            // Weirs are told of a curve rename last.
            Curve.NameChanged += _weirs.OnCurveNameChanged;
        }

        private void onTransectNameChanged(object sender, EventArgs e)
        {
            Transect Transect = (Transect)sender;
            // Transect renames update cross-sections that refer to the transect.
            Transect.NameChanged += _xsections.OnTransectNameChanged;
        }

        private void onStreetNameChanged(object sender, EventArgs e)
        {
            Street Street = (Street)sender;
            // Street renames update cross-sections that refer to the street.
            Street.NameChanged += _xsections.OnStreetNameChanged;
        }

        private void onAquiferNameChanged(object sender, EventArgs e)
        {
            Aquifer Aquif = (Aquifer)sender;
            // Aquifer renames update groundwater rows that refer to the aquifer.
            Aquif.NameChanged += _groundWaters.OnAquiferNameChanged;
        }

        private void onGageTagChanged(object sender, EventArgs e)
        {
            GageTag GageTag = (GageTag)sender;
            // Tag items forward only property changes; their names follow the tagged objects
            // through the NamedObj rename handlers.
            GageTag.PropertyChanged += _gageTags.OnItemPropertyChanged;
        }

        private void onSubcatchTagChanged(object sender, EventArgs e)
        {
            SubcatchTag Tag = (SubcatchTag)sender;
            // Subcatchment tags forward property edits to their collection.
            Tag.PropertyChanged += _subcatchTags.OnItemPropertyChanged;
        }

        private void onNodeTagChanged(object sender, EventArgs e)
        {
            NodeTag NodeTag = (NodeTag)sender;
            // Node tags forward property edits to their collection.
            NodeTag.PropertyChanged += _nodeTags.OnItemPropertyChanged;
        }

        private void onLinkTagChanged(object sender, EventArgs e)
        {
            LinkTag LinkTag = (LinkTag)sender;
            // Link tags forward property edits to their collection.
            LinkTag.PropertyChanged += _linkTags.OnItemPropertyChanged;
        }

        private void onCoordinateChanged(object sender, EventArgs e)
        {
            Coordinate Coor = (Coordinate)sender;
            // Coordinates forward property edits so moving a node marks the project as edited,
            // assuming _coordinates raises Edited for it.
            Coor.PropertyChanged += _coordinates.OnItemPropertyChanged;
        }

        private void onPolygonChanged(object sender, EventArgs e)
        {
            Polygon Coor = (Polygon)sender;
            // Polygon edits are forwarded the same way; the local variable name is reused from the
            // coordinate handler.
            Coor.PropertyChanged += _polygons.OnItemPropertyChanged;
        }
        #endregion

        //上报刚被编辑信息
        private void onComponentEdited(object sender, EventArgs e)
        {
            // Edited is re-raised with the component as sender, and only then is the flag set. A
            // handler that reads HasEdited during the first edit therefore still sees false, which
            // is the reverse of the Title setter's order.
            if (Edited != null) { Edited(sender, new EventArgs()); }
            // Once set, the flag stays true until Open or Save clears it; later edits only
            // re-raise the event.
            _hasEdited = true;
        }

        //增加一个污染物时，所有的土地利用增加相应的累积模型和冲刷模型
        private void onPollutantAdded(object sender, EventArgs e)
        {
            // Added events that carry nothing, or something other than a Pollutant, are ignored
            // rather than thrown on.
            if (sender == null) { return; }
            if (!(sender is Pollutant)) { return; }
            IPollutant _pollutant = (Pollutant)sender;

            //对于每一个土地利用
            foreach (ILanduse _landuse in _landuses)
            {
                // The indexer returns null when no buildup is keyed by this land use name; the
                // null test below relies on that.
                IBuildup _buildup = _buildups[_landuse.Name];
                if (_buildup == null)
                {
                    // With no buildup yet for the land use, one is created holding only the new
                    // pollutant. For example, with land uses Res and Com and only Res having a
                    // buildup [TSS], adding TN gives Res the list [TSS, TN] and gives Com a new
                    // buildup [TN].
                    _buildup = new Buildup();
                    _buildup.Name = _landuse.Name;
                    _buildup.Collection.Add(new ABuildup() { Pollutant = _pollutant.Name });
                    _buildups.Add((Buildup)_buildup);
                }
                else
                {
                    // Names are compared by exact string equality. If the land use already has an
                    // entry for this pollutant, nothing is added, so a repeated Added raise does
                    // not create duplicates.
                    if (_buildup.Collection.FindAll(aBuildup => aBuildup.Pollutant == _pollutant.Name).Count == 0)
                        _buildup.Collection.Add(new ABuildup() { Pollutant = _pollutant.Name });
                }

                // Washoffs are handled exactly like buildups, keyed by land use name with one
                // AWashoff per pollutant.
                IWashoff _wash = _washoffs[_landuse.Name];
                if (_wash == null)
                {
                    _wash = new Washoff();
                    _wash.Name = _landuse.Name;
                    _wash.Collection.Add(new AWashoff() { Pollutant = _pollutant.Name });
                    _washoffs.Add((Washoff)_wash);
                }
                else
                {
                    // The same duplicate test as for buildups. With no land uses at all, the loop
                    // body never runs and nothing changes.
                    if (_wash.Collection.FindAll(aWashoff => aWashoff.Pollutant == _pollutant.Name).Count == 0)
                        _wash.Collection.Add(new AWashoff() { Pollutant = _pollutant.Name });
                }
            }

        }

        //进行完整性检查
        private void validate()
        {
            // Completes and checks the model after reading. Missing subareas and infiltrations are
            // added, but missing geometry, cross-sections or end-node coordinates throw. The first
            // failure throws at once, so defaults added for earlier subcatchments stay even if a
            // later check fails.
            foreach (ISubcatchment _subcatch in _subcatchments)
            {
                if (_subareas[_subcatch.Name] == null)
                {
                    // A default Subarea carrying only the subcatchment's name is created; its
                    // other values come from the Subarea constructor.
                    _subareas.Add(new Subarea() { Name = _subcatch.Name });
                }

                if (_infiltrations[_subcatch.Name] == null)
                {
                    // The default uses the literal mode "HORTON", not _options.Infil. Save writes
                    // the mode name after such a row whenever it differs from the global option.
                    _infiltrations.Add(new Infiltration("HORTON") { Name = _subcatch.Name });
                }

                // Every subcatchment needs a polygon keyed by its name, or Open fails when
                // validation is on.
                if (_polygons[_subcatch.Name] == null)
                {
                    throw new Exception("Subcatchment " + _subcatch.Name + " does not have a geometry attribute.");
                }
            }

            foreach (IJunction _node in _junctions)
            {
                // A node counts as having geometry only if _coordinates has an entry under exactly
                // its name.
                if (_coordinates[_node.Name] == null)
                {
                    throw new Exception("Junction " + _node.Name + " does not have a geometry attribute.");
                }
            }

            foreach (IOutfall _node in _outfalls)
            {
                if (_coordinates[_node.Name] == null)
                {
                    throw new Exception("Outfall " + _node.Name + " does not have a geometry attribute.");
                }
            }

            foreach (IStorage _node in _storages)
            {
                if (_coordinates[_node.Name] == null)
                {
                    throw new Exception("Storage " + _node.Name + " does not have a geometry attribute.");
                }
            }

            foreach (IDivider _node in _dividers)
            {
                if (_coordinates[_node.Name] == null)
                {
                    throw new Exception("Divider " + _node.Name + " does not have a geometry attribute.");
                }
            }

            foreach (IConduit _link in _conduits)
            {
                // Conduits, orifices and weirs are the link kinds that must have a cross-section
                // row under their own name.
                if (_xsections[_link.Name] == null)
                {
                    throw new Exception("Conduit " + _link.Name + " does not have a section information.");
                }

                // End nodes are looked up in _coordinates, not in the node collections. A name
                // that has coordinates passes, whichever node kind it belongs to.
                ICoordinate _fromNode = _coordinates[_link.FromNode];
                ICoordinate _toNode = _coordinates[_link.ToNode];

                if (_fromNode == null)
                {
                    throw new Exception("The start node " + _link.FromNode + " of Conduit " + _link.Name + " does not exist.");
                }

                if (_toNode == null)
                {
                    throw new Exception("The end node " + _link.ToNode + " of Conduit " + _link.Name + " does not exist.");
                }
            }

            // Pumps are checked only for end-node coordinates; no cross-section is required.
            foreach (IPump _pump in _pumps)
            {
                ICoordinate _fromNode = _coordinates[_pump.FromNode];
                ICoordinate _toNode = _coordinates[_pump.ToNode];

                if (_fromNode == null)
                {
                    throw new Exception("The start node " + _pump.FromNode + " of Pump " + _pump.Name + " does not exist.");
                }

                if (_toNode == null)
                {
                    throw new Exception("The end node " + _pump.ToNode + " of Pump " + _pump.Name + " does not exist.");
                }
            }

            foreach (IOrifice _orifice in _orifices)
            {
                if (_xsections[_orifice.Name] == null)
                {
                    throw new Exception("Orifice " + _orifice.Name + " does not have a section information.");
                }

                ICoordinate _fromNode = _coordinates[_orifice.FromNode];
                ICoordinate _toNode = _coordinates[_orifice.ToNode];

                if (_fromNode == null)
                {
                    throw new Exception("The start node " + _orifice.FromNode + " of Orifice " + _orifice.Name + " does not exist.");
                }

                if (_toNode == null)
                {
                    throw new Exception("The end node " + _orifice.ToNode + " of Orifice " + _orifice.Name + " does not exist.");
                }
            }

            foreach (IWeir _weir in _weirs)
            {
                if (_xsections[_weir.Name] == null)
                {
                    throw new Exception("Weir " + _weir.Name + " does not have a section information.");
                }

                ICoordinate _fromNode = _coordinates[_weir.FromNode];
                ICoordinate _toNode = _coordinates[_weir.ToNode];

                if (_fromNode == null)
                {
                    throw new Exception("The start node " + _weir.FromNode + " of Weir " + _weir.Name + " does not exist.");
                }

                if (_toNode == null)
                {
                    throw new Exception("The end node " + _weir.ToNode + " of Weir " + _weir.Name + " does not exist.");
                }
            }

            foreach (IOutlet _outlet in _outlets)
            {
                // Outlets, like pumps, are checked only for end-node coordinates.
                ICoordinate _fromNode = _coordinates[_outlet.FromNode];
                ICoordinate _toNode = _coordinates[_outlet.ToNode];

                if (_fromNode == null)
                {
                    throw new Exception("The start node " + _outlet.FromNode + " of Outlet " + _outlet.Name + " does not exist.");
                }

                if (_toNode == null)
                {
                    throw new Exception("The end node " + _outlet.ToNode + " of Outlet " + _outlet.Name + " does not exist.");
                }
            }

            foreach (IPolygon _poly in _polygons)
            {
                // Polygons with zero or one point throw; two or more pass. Because Open calls
                // RepairGeometry first, the count is taken after repair.
                if (_poly.Collection.Count < 2)
                {
                    throw new Exception("The polygon of subcatchment " + _poly.Name + "must have more than 3 points.");
                }
            }
        }

        /// <summary>
        /// readInput compares the index returned by Func.FindMatch against these members cast to
        /// int. The member order must therefore match SectionTypeWords entry for entry; for
        /// example, STORAGES is 14 and "[STORAGE]" is entry 14.
        /// </summary>
        private enum SectionType
        {
            TITLE, OPTIONS, FILES, RAINGAGES, TEMPERATURE, EVAPORATION,
            SUBCATCHMENTS, SUBAREAS, INFILTRATION, AQUIFERS, GROUNDWATER, SNOWPACKS,
            JUNCTIONS, OUTFALLS, STORAGES, CONDUITS, POLYGONS, LID_USAGE, TAGS,
            ADJUSTMENTS, BACKDROP, BUILDUP, COORDINATES, COVERAGES, CONTROLS,
            CURVES, DIVIDERS, DWF, GWF, HYDROGRAPHS, INFLOWS, LABELS, LANDUSES,
            LID_CONTROLS, LOADINGs, LOSSES, MAP, ORIFICES, OUTLETS, PATTERNS,
            POLLUTANTS, PROFILES, PUMPS, RDII, REPORT, SYMBOL, TIMESERIES,
            TRANSECTS, TREATMENT, VERTICES, WASHOFF, WEIRS, XSECTIONS, EVENTS,
            STREETS, INLETS, INLET_USAGE
        }

        /// <summary>
        /// Must list the same headers in the same order as SectionType. Adding a section means
        /// adding it at the same position in both, or every later section is dispatched to the
        /// wrong case.
        /// </summary>
        private string[] SectionTypeWords = {
            "[TITLE]",
            "[OPTIONS]",
            "[FILES]",
            "[RAINGAGES]",
            "[TEMPERATURE]",
            "[EVAPORATION]",
            "[SUBCATCHMENTS]",
            "[SUBAREAS]",
            "[INFILTRATION]",
            "[AQUIFERS]",
            "[GROUNDWATER]",
            "[SNOWPACKS]",
            "[JUNCTIONS]",
            "[OUTFALLS]",
            "[STORAGE]",
            "[CONDUITS]",
            "[POLYGONS]",
            "[LID_USAGE]",
            "[TAGS]",
            "[ADJUSTMENTS]",
            "[BACKDROP]",
            "[BUILDUP]",
            "[COORDINATES]",
            "[COVERAGES]",
            "[CONTROLS]",
            "[CURVES]",
            "[DIVIDERS]",
            "[DWF]",
            "[GWF]",
            "[HYDROGRAPHS]",
            "[INFLOWS]",
            "[LABELS]",
            "[LANDUSES]",
            "[LID_CONTROLS]",
            "[LOADINGS]",
            "[LOSSES]",
            "[MAP]",
            "[ORIFICES]",
            "[OUTLETS]",
            "[PATTERNS]",
            "[POLLUTANTS]",
            "[PROFILES]",
            "[PUMPS]",
            "[RDII]",
            "[REPORT]",
            "[SYMBOLS]",
            "[TIMESERIES]",
            "[TRANSECTS]",
            "[TREATMENT]",
            "[VERTICES]",
            "[WASHOFF]",
            "[WEIRS]",
            "[XSECTIONS]",
            "[EVENTS]",
            "[STREETS]",
            "[INLETS]",
            "[INLET_USAGE]"};

        /// <summary>
        /// The model file writes numbers and dates in one form on every machine, so it is read and
        /// written in the invariant culture; the caller's culture comes back on dispose.
        /// </summary>
        private sealed class FileCulture : IDisposable
        {
            /// <summary>
            /// Field initialisers run before the constructor body, so this captures the caller's
            /// culture before the constructor replaces it.
            /// </summary>
            private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

            /// <summary>
            /// Only the current thread's culture is changed; other threads keep their own culture
            /// while a file is read or written.
            /// </summary>
            public FileCulture() { Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; }

            /// <summary>
            /// Restores the culture captured at construction; it has to run exactly once, which the
            /// using statements in Open and Save ensure.
            /// </summary>
            public void Dispose() { Thread.CurrentThread.CurrentCulture = _culture; }
        }

        //读取inp文件
        private void readInput(string InpPath)
        {
            // Reads with Encoding.Default unless a byte-order mark at the start of the file names
            // another encoding; the true argument turns that detection on.
            StreamReader line_reader = new StreamReader(InpPath, Encoding.Default, true);//逐行读取源文件内容

            // -1 matches no case, so lines that come before the first recognised header are
            // ignored.
            int SecType = -1;//段落类型
            // Passed by ref to the collections that take descriptions, so each of them can carry
            // text from one line to the next. It is reset at every header so nothing carries
            // across sections.
            string SecDesc = "";//段落类型描述语
            // Per-section state for curves, controls, LID controls and patterns, passed by ref and
            // reset at every header like SecDesc.
            string CrvType = "";//曲线类型

            // Peek returns -1 at end of stream, so the loop stops after the last line, including a
            // last line with no line break.
            while (line_reader.Peek() != -1)//逐行读取
            {
                string line = line_reader.ReadLine();
                // Trimming first means indented headers and comments are recognised, and every
                // handler receives the line without surrounding whitespace.
                line = line.Trim();

                // Any exception while handling a line ends the whole read.
                try
                {
                    // Blank lines are skipped here, which is also what lets the Substring(0, 1)
                    // calls below never run on an empty string.
                    if (line == "") { continue; }
                    // Lines starting with ";;", such as Save's column captions, are dropped before
                    // header matching in every section.
                    if (line.Length >= 2)
                        if (line.Substring(0, 2) == ";;") { continue; }

                    // A non-negative result is taken as the index of the matching header in
                    // SectionTypeWords.
                    int str_sel = Func.FindMatch(line, SectionTypeWords);
                    if (str_sel >= 0)
                    {
                        CrvType = "";
                        SecDesc = "";
                        SecType = str_sel;
                        // The infiltration collection takes its mode from the options read so far.
                        // This relies on [OPTIONS] coming before [INFILTRATION] in the file; Save
                        // writes them in that order.
                        if (SecType == (int)SectionType.INFILTRATION)
                        {
                            _infiltrations.InfilMode = _options.Infil;
                        }
                        continue;
                    }

                    // A line that is not a header goes to the handler of the section currently
                    // open. A section with no case here, such as an unknown one, would leave
                    // SecType at its last value.
                    switch (SecType)
                    {
                        case (int)SectionType.TITLE:
                            // Lines starting with a single ";" are skipped in most sections. The
                            // sections whose collections take SecDesc receive them instead, so
                            // those collections can keep them as descriptions.
                            if (line.Substring(0, 1) == ";") { continue; }
                            // Title lines are joined with CRLF, so a three-line title comes back
                            // as one string with two CRLFs.
                            if (_title == "") { _title += line; }
                            else { _title = _title + "\r\n" + line; }
                            break;
                        case (int)SectionType.OPTIONS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _options.ReadLine(line);
                            break;
                        case (int)SectionType.FILES:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _files.ReadLine(line);
                            break;
                        case (int)SectionType.RAINGAGES:
                            // No ";" filter here: single-";" lines are given to the rain gage
                            // collection along with SecDesc.
                            _rainGages.ReadLineWithDescription(line, "RainGage", ref SecDesc);
                            break;
                        case (int)SectionType.TEMPERATURE:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _temper.ReadLine(line);
                            break;
                        case (int)SectionType.EVAPORATION:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _evapor.ReadLine(line);
                            break;
                        case (int)SectionType.SUBCATCHMENTS:
                            // Subcatchment comment lines are passed through, like rain gages, to
                            // be handled by the collection.
                            _subcatchments.ReadLineWithDescription(line, "Subcatchment", ref SecDesc);
                            break;
                        case (int)SectionType.SUBAREAS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _subareas.ReadLine(line);
                            break;
                        case (int)SectionType.INFILTRATION:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _infiltrations.ReadLine(line);
                            break;
                        case (int)SectionType.AQUIFERS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _aquifers.ReadLine(line);
                            break;
                        case (int)SectionType.GROUNDWATER:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _groundWaters.ReadLine(line);
                            break;
                        case (int)SectionType.SNOWPACKS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _snowPacks.ReadLine(line);
                            break;
                        case (int)SectionType.JUNCTIONS:
                            _junctions.ReadLineWithDescription(line, "Junction", ref SecDesc);
                            break;
                        case (int)SectionType.OUTFALLS:
                            _outfalls.ReadLineWithDescription(line, "Outfall", ref SecDesc);
                            break;
                        case (int)SectionType.STORAGES:
                            _storages.ReadLineWithDescription(line, "Storage", ref SecDesc);
                            break;
                        case (int)SectionType.CONDUITS:
                            _conduits.ReadLineWithDescription(line, "Conduit", ref SecDesc);
                            break;
                        case (int)SectionType.POLYGONS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _polygons.ReadLine(line);
                            break;
                        case (int)SectionType.LID_USAGE:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _lidUses.ReadLine(line);
                            break;
                        case (int)SectionType.TAGS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            // Every tag line goes through _tags, which passes it on to one of the
                            // four tag collections.
                            _tags.ReadLine(line);
                            break;
                        case (int)SectionType.ADJUSTMENTS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _adjustment.ReadLine(line);
                            break;
                        case (int)SectionType.BACKDROP:
                            if (line.Substring(0, 1) == ";") { continue; }
                            // Backdrop lines are kept as raw text joined by CRLF and are written
                            // back verbatim; single-";" lines are lost.
                            if (this._backdrop == "") { this._backdrop += line; }
                            else { this._backdrop = this._backdrop + "\r\n" + line; }
                            break;
                        case (int)SectionType.BUILDUP:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _buildups.ReadLine(line);
                            break;
                        case (int)SectionType.COORDINATES:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _coordinates.ReadLine(line);
                            break;
                        case (int)SectionType.COVERAGES:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _coverages.ReadLine(line);
                            break;
                        case (int)SectionType.CONTROLS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            // Controls use CrvType to carry state between the lines of one rule.
                            _controls.ReadLine(line, ref CrvType);
                            break;
                        case (int)SectionType.CURVES:
                            // Curves get both state strings, since a curve spans several lines and
                            // may have description lines before it.
                            _curves.ReadLine(line, ref CrvType, ref SecDesc);
                            break;
                        case (int)SectionType.DIVIDERS:
                            _dividers.ReadLineWithDescription(line, "Divider", ref SecDesc);
                            break;
                        case (int)SectionType.DWF:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _dwfs.ReadLine(line);
                            break;
                        case (int)SectionType.GWF:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _gwfs.ReadLine(line);
                            break;
                        case (int)SectionType.HYDROGRAPHS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _hydrographs.ReadLine(line);
                            break;
                        case (int)SectionType.INFLOWS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _inflows.ReadLine(line);
                            break;
                        case (int)SectionType.LABELS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            // Labels are kept as raw text, joined by CRLF, like the backdrop.
                            if (this._labels == "") { this._labels += line; }
                            else { this._labels = this._labels + "\r\n" + line; }
                            break;
                        case (int)SectionType.LANDUSES:
                            _landuses.ReadLineWithDescription(line, "Landuse", ref SecDesc);
                            break;
                        case (int)SectionType.LID_CONTROLS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _lidCtls.ReadLine(line, ref CrvType);
                            break;
                        case (int)SectionType.LOADINGs:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _loads.ReadLine(line);
                            break;
                        case (int)SectionType.LOSSES:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _losses.ReadLine(line);
                            break;
                        case (int)SectionType.MAP:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _map.ReadLine(line);
                            break;
                        case (int)SectionType.ORIFICES:
                            _orifices.ReadLineWithDescription(line, "Orifice", ref SecDesc);
                            break;
                        case (int)SectionType.OUTLETS:
                            _outlets.ReadLineWithDescription(line, "Outlet", ref SecDesc);
                            break;
                        case (int)SectionType.PATTERNS:
                            // Patterns, like curves, span several lines and keep both state
                            // strings.
                            _patterns.ReadLine(line, ref CrvType, ref SecDesc);
                            break;
                        case (int)SectionType.POLLUTANTS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _pollutants.ReadLine(line);
                            break;
                        case (int)SectionType.PROFILES:
                            if (line.Substring(0, 1) == ";") { continue; }
                            // Profiles are kept as raw text joined by CRLF.
                            if (this._profiles == "") { this._profiles += line; }
                            else { this._profiles = this._profiles + "\r\n" + line; }
                            break;
                        case (int)SectionType.PUMPS:
                            _pumps.ReadLineWithDescription(line, "Pump", ref SecDesc);
                            break;
                        case (int)SectionType.RDII:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _rdiis.ReadLine(line);
                            break;
                        case (int)SectionType.REPORT:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _report.ReadLine(line);
                            break;
                        case (int)SectionType.SYMBOL:
                            if (line.Substring(0, 1) == ";") { continue; }
                            // Gage symbols are kept as raw text joined by CRLF and are not parsed
                            // into objects.
                            if (this._symbols == "") { this._symbols += line; }
                            else { this._symbols = this._symbols + "\r\n" + line; }
                            break;
                        case (int)SectionType.TIMESERIES:
                            // Time series keep description state between lines but need no
                            // CrvType.
                            _timeSeries.ReadLine(line, ref SecDesc);
                            break;
                        case (int)SectionType.TRANSECTS:
                            _transects.ReadLine(line, ref SecDesc);
                            break;
                        case (int)SectionType.TREATMENT:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _treatments.ReadLine(line);
                            break;
                        case (int)SectionType.VERTICES:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _vertices.ReadLine(line);
                            break;
                        case (int)SectionType.WASHOFF:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _washoffs.ReadLine(line);
                            break;
                        case (int)SectionType.WEIRS:
                            _weirs.ReadLineWithDescription(line, "Weir", ref SecDesc);
                            break;
                        case (int)SectionType.XSECTIONS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _xsections.ReadLine(line);
                            break;
                        case (int)SectionType.EVENTS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _events.ReadLine(line);
                            break;
                        case (int)SectionType.STREETS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _streets.ReadLine(line);
                            break;
                        case (int)SectionType.INLETS:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _inlets.ReadLine(line);
                            break;
                        case (int)SectionType.INLET_USAGE:
                            if (line.Substring(0, 1) == ";") { continue; }
                            _inletUsages.ReadLine(line);
                            break;
                    }
                }
                catch
                {
                    // The reader is closed before rethrowing so the file handle is not left open.
                    line_reader.Close();
                    // The new exception's message is only the trimmed line that failed. The
                    // original exception is not attached as an inner exception.
                    throw new Exception(line);
                }
            }
            // On normal completion the reader is closed here.
            line_reader.Close();
        }

        /// <summary>
        /// 读取SWMM模拟方案文件。
        /// </summary>
        /// <param name="InpPath">SWMM方案文件完整路径。</param>
        /// <param name="Validated">SWMM方案是否通过完整性检查。</param>
        /// <returns>布尔值，当成功打开方案文件时为真，否则为假。</returns>
        public bool Open(string InpPath, bool Validated = true)
        {
            // Both success and failure end by raising Saved and clearing the edit flag. On success
            // it returns true; every failure leaves through an exception.
            try
            {
                // Path and name are set before reading, so even after a failed open they point at
                // the file that was attempted.
                _path = System.IO.Path.GetDirectoryName(InpPath);
                _name = System.IO.Path.GetFileNameWithoutExtension(InpPath);
                // The culture is restored even when readInput throws, because the using block
                // disposes FileCulture on the way out.
                using (new FileCulture()) readInput(InpPath);

                // Geometry is repaired before the checks below, so validate sees the repaired
                // point lists.
                foreach (Polygon p in _polygons)
                {
                    p.RepairGeometry();
                }

                // These checks run after reading, so on failure the collections already hold the
                // file's data. FlowUnit must be exactly "CMS".
                if (_options.FlowUnit != "CMS") { throw new Exception("The current assembly only supports metric units."); }

                // Link offsets must be exactly "DEPTH"; any other value fails the open after the
                // data is loaded.
                if (_options.LinkOffset != "DEPTH") { throw new Exception("The current assembly only supports \"DEPTH\" for link-offset."); }

                // Callers can pass false to skip the completeness checks, for example to load a
                // model that has no geometry.
                if (Validated)
                {
                    validate();
                }

                // Raising Saved lets each component run its OnSaved once the load is complete.
                if (Saved != null) { Saved(this, new EventArgs()); }
                // Cleared after Saved, so edits that handlers make while handling Saved do not
                // leave the project marked as edited.
                _hasEdited = false;
                return true;
            }
            catch (Exception ex)
            {
                // The failure path also raises Saved and clears the flag, so a partly loaded
                // project is not reported as edited.
                if (Saved != null) { Saved(this, new EventArgs()); }
                _hasEdited = false;
                throw ex;
            }
        }

        //IsSaveAs:表示是否是另存为操作
        public void Save(bool IsSaveAs = false)
        {
            //当没有修改任何工作表且不是另存为时，不保存，否则会重建输入文件导致文件变大部分原来的注释丢失
            if (!_hasEdited && !IsSaveAs) { return; }

            // Sorting before writing gives a stable section order. Collections missing from this
            // list, such as aquifers, snow packs or hydrographs, are written in the order they
            // hold.
            _rainGages.Sort();
            _subcatchments.Sort();
            _junctions.Sort();
            _outfalls.Sort();
            _dividers.Sort();
            _storages.Sort();

            _subareas.Sort();
            _infiltrations.Sort();
            _lidCtls.Sort();
            _lidUses.Sort();

            _conduits.Sort();
            _pumps.Sort();
            _orifices.Sort();
            _weirs.Sort();
            _outlets.Sort();

            _xsections.Sort();
            _transects.Sort();
            _losses.Sort();
            _controls.Sort();

            _pollutants.Sort();
            _landuses.Sort();
            _coverages.Sort();
            _loads.Sort();
            _buildups.Sort();
            _washoffs.Sort();
            _inflows.Sort();
            _dwfs.Sort();

            _curves.Sort();
            _timeSeries.Sort();
            _patterns.Sort();

            //所有已编辑的有序集合进行一次排序
            _gageTags.Sort();
            _subcatchTags.Sort();
            _nodeTags.Sort();
            _linkTags.Sort();
            _coordinates.Sort();
            _vertices.Sort();
            _polygons.Sort();

            // The culture is restored when the method returns, because of the using declaration.
            using var culture = new FileCulture();
            // Overwrites <_path>\<_name>.inp. The false argument means the file is replaced, not
            // appended to.
            StreamWriter inp_writer = new StreamWriter(_path + "\\" + _name + ".inp", false, Encoding.Default);
            //写标题段
            if (_title == "")
                inp_writer.WriteLine(SEC_TITLE + "\r\n" + SEC_TITLE_NOTE + "\r\n");
            else
                inp_writer.WriteLine(SEC_TITLE + "\r\n" + SEC_TITLE_NOTE + "\r\n" + _title + "\r\n");
            //写选项段
            inp_writer.WriteLine(SEC_OPTIONS + "\r\n" + SEC_OPTIONS_NOTE + "\r\n" + _options.ToString());
            //写相关文件段
            if (_files.Count != 0)
            {
                // [FILES] is written only when it has entries. Each entry is one line, followed by
                // a blank line.
                inp_writer.WriteLine(SEC_FILES + "\r\n" + SEC_FILES_NOTE);
                foreach (AFile item in _files)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写蒸发段//SEC_EVAPORATION
            inp_writer.WriteLine(SEC_EVAPORATION + "\r\n" + SEC_EVAPORATION_NOTE_1 + "\r\n" + SEC_EVAPORATION_NOTE_2 + "\r\n" + _evapor.ToString());
            //写气温段//SEC_TEMPERATURE
            if (_temper.ToString() != "")
            {
                // ToString is called twice, once for the test and once for the write. Only
                // non-empty text produces a [TEMPERATURE] section.
                inp_writer.WriteLine(SEC_TEMPERATURE + "\r\n" + SEC_TEMPERATURE_NOTE + "\r\n" + _temper.ToString());
            }
            //写雨量站段
            if (_rainGages.Count > 0)
            {
                inp_writer.WriteLine(SEC_RAINGAGES + "\r\n" + SEC_RAINGAGES_NOTE_1 + "\r\n" + SEC_RAINGAGES_NOTE_2);
                foreach (IRainGage item in _rainGages)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写子汇水分区段
            if (_subcatchments.Count > 0)
            {
                inp_writer.WriteLine(SEC_SUBCATCHMENTS + "\r\n" + SEC_SUBCATCHMENTS_NOTE_1 + "\r\n" + SEC_SUBCATCHMENTS_NOTE_2);
                foreach (ISubcatchment item in _subcatchments)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写子汇水分区产流参数段//SEC_SUBAREAS
            if (_subareas.Count > 0)
            {
                inp_writer.WriteLine(SEC_SUBAREAS + "\r\n" + SEC_SUBAREAS_NOTE_1 + "\r\n" + SEC_SUBAREAS_NOTE_2);
                foreach (ISubarea item in _subareas)
                {
                    inp_writer.WriteLine(item.ToString());

                }
                inp_writer.WriteLine();
            }
            //写入渗参数段//SEC_INFILTRATION
            if (_infiltrations.Count > 0)
            {
                inp_writer.WriteLine(SEC_INFILTRATION + "\r\n" + SEC_INFILTRATION_NOTE_1 + "\r\n" + SEC_INFILTRATION_NOTE_2);
                foreach (IInfiltration item in _infiltrations)
                {
                    // Items with empty text are skipped entirely. An item whose mode differs from
                    // the global option gets the mode name appended; for example, with Infil
                    // "HORTON" and an item in "GREEN_AMPT" mode, the row ends " GREEN_AMPT".
                    if (item.ToString() != "")
                    {
                        inp_writer.Write(item.ToString());
                        // Write followed by WriteLine keeps the row and the optional mode name on
                        // one line.
                        if (item.InfilMode != _options.Infil) { inp_writer.WriteLine(" " + item.InfilMode); }
                        else { inp_writer.WriteLine(); }
                    }
                }
                inp_writer.WriteLine();
            }
            //写LID控制段//SEC_LID_CONTROLS
            if (_lidCtls.Count > 0)
            {
                inp_writer.WriteLine(SEC_LID_CONTROLS + "\r\n" + SEC_LID_CONTROLS_NOTE_1 + "\r\n" + SEC_LID_CONTROLS_NOTE_2);
                foreach (ILidCtl item in _lidCtls)
                {
                    // LID controls get a blank line after each control rather than one after the
                    // whole section.
                    inp_writer.WriteLine(item.ToString());
                    inp_writer.WriteLine();
                }
            }
            //写LID使用段//SEC_LID_USAGE
            if (_lidUses.Count > 0)
            {
                inp_writer.WriteLine(SEC_LID_USAGE + "\r\n" + SEC_LID_USAGE_NOTE_1 + "\r\n" + SEC_LID_USAGE_NOTE_2);
                foreach (ILidUse item in _lidUses)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写含水层段//SEC_AQUIFERS
            if (_aquifers.Count > 0)
            {
                inp_writer.WriteLine(SEC_AQUIFERS + "\r\n" + SEC_AQUIFERS_NOTE_1 + "\r\n" + SEC_AQUIFERS_NOTE_2);
                foreach (IAquifer item in _aquifers)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写地下水段//SEC_GROUNDWATER
            if (_groundWaters.Count > 0)
            {
                inp_writer.WriteLine(SEC_GROUNDWATER + "\r\n" + SEC_GROUNDWATER_NOTE_1 + "\r\n" + SEC_GROUNDWATER_NOTE_2);
                foreach (IGroundWater item in _groundWaters)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写地下水流量段//SEC_GWF
            if (_gwfs.Count > 0)
            {
                inp_writer.WriteLine(SEC_GWF + "\r\n" + SEC_GWF_NOTE_1 + "\r\n" + SEC_GWF_NOTE_2);
                foreach (IGwf item in _gwfs)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写积雪过程段//SEC_SNOWPACKS
            if (_snowPacks.Count > 0)
            {
                inp_writer.WriteLine(SEC_SNOWPACKS + "\r\n" + SEC_SNOWPACKS_NOTE_1 + "\r\n" + SEC_SNOWPACKS_NOTE_2);
                foreach (ISnowPack item in _snowPacks)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写节点-水箱段//SEC_JUNCTIONS
            if (_junctions.Count > 0)
            {
                inp_writer.WriteLine(SEC_JUNCTIONS + "\r\n" + SEC_JUNCTIONS_NOTE_1 + "\r\n" + SEC_JUNCTIONS_NOTE_2);
                foreach (IJunction item in _junctions)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写节点-出水口段//SEC_OUTFALLS
            if (_outfalls.Count > 0)
            {
                inp_writer.WriteLine(SEC_OUTFALLS + "\r\n" + SEC_OUTFALLS_NOTE_1 + "\r\n" + SEC_OUTFALLS_NOTE_2);
                foreach (IOutfall item in _outfalls)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写节点-分水器段//SEC_DIVIDERS
            if (_dividers.Count > 0)
            {
                inp_writer.WriteLine(SEC_DIVIDERS + "\r\n" + SEC_DIVIDERS_NOTE_1 + "\r\n" + SEC_DIVIDERS_NOTE_2);
                foreach (IDivider item in _dividers)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写节点-存储单元段//SEC_STORAGES
            if (_storages.Count > 0)
            {
                inp_writer.WriteLine(SEC_STORAGES + "\r\n" + SEC_STORAGES_NOTE_1 + "\r\n" + SEC_STORAGES_NOTE_2);
                foreach (IStorage item in _storages)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道-集合段//SEC_CONDUITS
            if (_conduits.Count > 0)
            {
                inp_writer.WriteLine(SEC_CONDUITS + "\r\n" + SEC_CONDUITS_NOTE_1 + "\r\n" + SEC_CONDUITS_NOTE_2);
                foreach (IConduit item in _conduits)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道-泵站段//SEC_PUMPS
            if (_pumps.Count > 0)
            {
                inp_writer.WriteLine(SEC_PUMPS + "\r\n" + SEC_PUMPS_NOTE_1 + "\r\n" + SEC_PUMPS_NOTE_2);
                foreach (IPump item in _pumps)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道-小孔段//SEC_ORIFICES
            if (_orifices.Count > 0)
            {
                inp_writer.WriteLine(SEC_ORIFICES + "\r\n" + SEC_ORIFICES_NOTE_1 + "\r\n" + SEC_ORIFICES_NOTE_2);
                foreach (IOrifice item in _orifices)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道-堰段//SEC_WEIRS
            if (_weirs.Count > 0)
            {
                inp_writer.WriteLine(SEC_WEIRS + "\r\n" + SEC_WEIRS_NOTE_1 + "\r\n" + SEC_WEIRS_NOTE_2);
                foreach (IWeir item in _weirs)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道-流量控制器段//SEC_OUTLETS
            if (_outlets.Count > 0)
            {
                inp_writer.WriteLine(SEC_OUTLETS + "\r\n" + SEC_OUTLETS_NOTE_1 + "\r\n" + SEC_OUTLETS_NOTE_2);
                foreach (IOutlet item in _outlets)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道-断面段//SEC_XSECTIONS
            if (_xsections.Count > 0)
            {
                inp_writer.WriteLine(SEC_XSECTIONS + "\r\n" + SEC_XSECTIONS_NOTE_1 + "\r\n" + SEC_XSECTIONS_NOTE_2);
                foreach (IXsection item in _xsections)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道-横断面段//SEC_TRANSECTS
            if (_transects.Count > 0)
            {
                inp_writer.WriteLine(SEC_TRANSECTS + "\r\n" + SEC_TRANSECTS_NOTE);
                foreach (ITransect item in _transects)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写渠道接头水损失段//SEC_LOSSES
            if (_losses.Count > 0)
            {
                inp_writer.WriteLine(SEC_LOSSES + "\r\n" + SEC_LOSSES_NOTE_1 + "\r\n" + SEC_LOSSES_NOTE_2);
                foreach (ILoss item in _losses)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写街道断面段//SEC_STREETS
            if (_streets.Count > 0)
            {
                inp_writer.WriteLine(SEC_STREETS + "\r\n" + SEC_STREETS_NOTE_1 + "\r\n" + SEC_STREETS_NOTE_2);
                foreach (IStreet item in _streets)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写进流口段//SEC_INLETS
            if (_inlets.Count > 0)
            {
                inp_writer.WriteLine(SEC_INLETS + "\r\n" + SEC_INLETS_NOTE_1 + "\r\n" + SEC_INLETS_NOTE_2);
                foreach (IInlet item in _inlets)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写进流口使用段//SEC_INLET_USAGE
            if (_inletUsages.Count > 0)
            {
                inp_writer.WriteLine(SEC_INLET_USAGE + "\r\n" + SEC_INLET_USAGE_NOTE_1 + "\r\n" + SEC_INLET_USAGE_NOTE_2);
                foreach (IInletUsage item in _inletUsages)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写控制规则段//SEC_CONTROLS
            if (_controls.Count > 0)
            {
                inp_writer.WriteLine(SEC_CONTROLS);
                // Variable expressions are trimmed and written once, before the rules, only when
                // there are any.
                if (_controls.VarExp.Trim() != "") { inp_writer.WriteLine(_controls.VarExp.Trim()); }
                foreach (IControl item in _controls)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写污染物段//SEC_POLLUTANTS
            if (_pollutants.Count > 0)
            {
                inp_writer.WriteLine(SEC_POLLUTANTS + "\r\n" + SEC_POLLUTANTS_NOTES_1 + "\r\n" + SEC_POLLUTANTS_NOTES_2);
                foreach (IPollutant item in _pollutants)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写土地利用段//SEC_LANDUSES
            if (_landuses.Count > 0)
            {
                inp_writer.WriteLine(SEC_LANDUSES + "\r\n" + SEC_LANDUSES_NOTE_1 + "\r\n" + SEC_LANDUSES_NOTE_2);
                foreach (ILanduse item in _landuses)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写覆盖段//SEC_COVERAGES
            if (_coverages.Count > 0)
            {
                inp_writer.WriteLine(SEC_COVERAGES + "\r\n" + SEC_COVERAGES_NOTE_1 + "\r\n" + SEC_COVERAGES_NOTE_2);
                foreach (ICoverage item in _coverages)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写负荷段//SEC_LOADINGS
            if (_loads.Count > 0)
            {
                inp_writer.WriteLine(SEC_LOADINGs + "\r\n" + SEC_LOADINGS_NOTE_1 + "\r\n" + SEC_LOADINGS_NOTE_2);
                foreach (ILoad item in _loads)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写累积段//SEC_BUILDUP
            if (_buildups.Count > 0)
            {
                inp_writer.WriteLine(SEC_BUILDUP + "\r\n" + SEC_BUILDUP_NOTE_1 + "\r\n" + SEC_BUILDUP_NOTE_2);
                foreach (IBuildup item in _buildups)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写冲刷段//SEC_WASHOFF
            if (_washoffs.Count > 0)
            {
                inp_writer.WriteLine(SEC_WASHOFF + "\r\n" + SEC_WASHOFF_NOTE_1 + "\r\n" + SEC_WASHOFF_NOTE_2);
                foreach (IWashoff item in _washoffs)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写汇流段//SEC_TREATMENT
            if (_treatments.Count > 0)
            {
                inp_writer.WriteLine(SEC_TREATMENT + "\r\n" + SEC_TREATMENT_NOTE_1 + "\r\n" + SEC_TREATMENT_NOTE_2);
                foreach (ITreatment item in _treatments)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写外源流量段//SEC_INFLOWS
            if (_inflows.Count > 0)
            {
                inp_writer.WriteLine(SEC_INFLOWS + "\r\n" + SEC_INFLOWS_NOTE_1 + "\r\n" + SEC_INFLOWS_NOTE_2);
                foreach (IInflow item in _inflows)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写干旱期流量段//SEC_DWF
            if (_dwfs.Count > 0)
            {
                inp_writer.WriteLine(SEC_DWF + "\r\n" + SEC_DWF_NOTE_1 + "\r\n" + SEC_DWF_NOTE_2);
                foreach (IDwf item in _dwfs)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写RDII单位线段//SEC_HYDROGRAPHS
            if (_hydrographs.Count > 0)
            {
                inp_writer.WriteLine(SEC_HYDROGRAPHS + "\r\n" + SEC_HYDROGRAPHS_NOTE_1 + "\r\n" + SEC_HYDROGRAPHS_NOTE_2);
                foreach (IHydrograph item in _hydrographs)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写RDII段//SEC_RDII
            if (_rdiis.Count > 0)
            {
                inp_writer.WriteLine(SEC_RDII + "\r\n" + SEC_RDII_NOTE_1 + "\r\n" + SEC_RDII_NOTE_2);
                foreach (IRdii item in _rdiis)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写曲线段//SEC_CURVES
            if (_curves.Count > 0)
            {
                inp_writer.WriteLine(SEC_CURVES + "\r\n" + SEC_CURVES_NOTE_1 + "\r\n" + SEC_CURVES_NOTE_2);
                foreach (ICurve item in _curves)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写时间序列段//SEC_TIMESERIES
            if (_timeSeries.Count > 0)
            {
                // The time series header is followed directly by the items, with no blank line
                // written after them.
                inp_writer.WriteLine(SEC_TIMESERIES + "\r\n" + SEC_TIMESERIES_NOTE_1 + "\r\n" + SEC_TIMESERIES_NOTE_2);
                foreach (ITimeSerie item in _timeSeries)
                {
                    inp_writer.WriteLine(item.ToString());
                }
            }
            //写时间模式段//SEC_PATTERNS
            if (_patterns.Count > 0)
            {
                inp_writer.WriteLine(SEC_PATTERNS + "\r\n" + SEC_PATTERNS_NOTE_1 + "\r\n" + SEC_PATTERNS_NOTE_2);
                foreach (IPattern item in _patterns)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //报告段必须存在//SEC_REPORT
            inp_writer.WriteLine(SEC_REPORT + "\r\n" + SEC_REPORT_NOTE);
            inp_writer.WriteLine(_report.ToString());
            //写气候变量调整段//SEC_ADJUSTMENTS
            if (_adjustment.ToString() != "")
            {
                // Adjustments are written only when their text is not empty.
                inp_writer.WriteLine(SEC_ADJUSTMENTS + "\r\n" + SEC_ADJUSTMENTS_NOTE + "\r\n" + _adjustment.ToString());
            }
            //写报告时段选项段//SEC_EVENTS
            if (_events.Count > 0)
            {
                inp_writer.WriteLine(SEC_EVENTS + "\r\n" + SEC_EVENTS_NOTE);
                foreach (IEvent item in _events)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写标签段
            inp_writer.WriteLine(SEC_TAGS);
            //写雨量站标签
            foreach (ITag item in _tags.GageTags)
            {
                // The four tag kinds share one [TAGS] header, which is written even when there are
                // no tags at all.
                inp_writer.WriteLine(item.ToString());
            }
            //写子汇水分区标签
            foreach (ITag item in _tags.SubcatchTags)
            {
                inp_writer.WriteLine(item.ToString());
            }
            //写节点标签
            foreach (ITag item in _tags.NodeTags)
            {
                inp_writer.WriteLine(item.ToString());
            }
            //写渠道标签
            foreach (ITag item in _tags.LinkTags)
            {
                inp_writer.WriteLine(item.ToString());
            }
            inp_writer.WriteLine();
            //写地图视图段//SEC_MAP
            inp_writer.WriteLine(SEC_MAP + "\r\n" + _map.ToString());
            //写节点坐标段//SEC_COORDINATES
            inp_writer.WriteLine(SEC_COORDINATES + "\r\n" + SEC_COORDINATES_NOTE_1 + "\r\n" + SEC_COORDINATES_NOTE_2);
            foreach (ICoordinate item in _coordinates)
            {
                inp_writer.WriteLine(item.ToString());
            }
            inp_writer.WriteLine();
            //写渠道拐点段//SEC_VERTICES
            inp_writer.WriteLine(SEC_VERTICES + "\r\n" + SEC_VERTICES_NOTE_1 + "\r\n" + SEC_VERTICES_NOTE_2);
            foreach (IVertice item in _vertices)
            {
                inp_writer.WriteLine(item.ToString());
            }
            inp_writer.WriteLine();
            //写子汇水分区段//SEC_POLYGONS
            if (_polygons.Count > 0)
            {
                // Polygons are written only when there are any.
                inp_writer.WriteLine(SEC_POLYGONS + "\r\n" + SEC_POLYGONS_NOTE_1 + "\r\n" + SEC_POLYGONS_NOTE_2);
                foreach (IPolygon item in _polygons)
                {
                    inp_writer.WriteLine(item.ToString());
                }
                inp_writer.WriteLine();
            }
            //写雨量站位置段//SEC_SYMBOL
            if (_symbols.Trim() != "")
            {
                // Raw text kept from reading is written after fresh captions; single-";" lines
                // dropped on reading do not come back.
                inp_writer.WriteLine(SEC_SYMBOL + "\r\n" + SEC_SYMBOL_NOTE_1 + "\r\n" + SEC_SYMBOL_NOTE_2 + "\r\n" + _symbols);
                inp_writer.WriteLine();
            }
            //写标签段//SEC_LABELS
            if (_labels.Trim() != "")
            {
                inp_writer.WriteLine(SEC_LABELS + "\r\n" + SEC_LABELS_NOTE + "\r\n" + _labels);
                inp_writer.WriteLine();
            }
            //写底图信息段//SEC_BACKDROP
            if (_backdrop.Trim() != "")
            {
                // The backdrop is written without a caption.
                inp_writer.WriteLine(SEC_BACKDROP + "\r\n" + _backdrop);
                inp_writer.WriteLine();
            }
            //写绘图配置段//SEC_PROFILES
            if (_profiles.Trim() != "")
            {
                // Profiles are the last section, and no blank line is written after them.
                inp_writer.WriteLine(SEC_PROFILES + "\r\n" + SEC_PROFILES_NOTE_1 + "\r\n" + SEC_PROFILES_NOTE_2 + "\r\n" + _profiles);
            }
            // Flush before Close so all buffered text reaches the file.
            inp_writer.Flush();
            inp_writer.Close();

            // Cleared before raising Saved, so handlers see the project as unedited.
            _hasEdited = false;
            //激发保存后事件，使UI移除已编辑对象的标记符号＊
            if (Saved != null){ Saved(this, new EventArgs()); }
        }

        /// <summary>
        /// Writes the model to InpPath. With IsCopy the project keeps its old path and name
        /// afterwards; without it, the project now refers to the new file.
        /// </summary>
        public void SaveAs(string InpPath, bool IsCopy = false)
        {
            //记录当前model名和路径
            string s_path = this.Path;
            // The old location is captured before the fields are overwritten, so a copy can
            // restore it.
            string s_name = this.Name;

            //设置model名与路径，输出到新的路径与名字
            _path = System.IO.Path.GetDirectoryName(InpPath);
            // Save builds the target from these two fields, so they have to point at the new file
            // before Save runs.
            _name = System.IO.Path.GetFileNameWithoutExtension(InpPath);

            // Forcing a save-as makes Save write even when nothing was edited. Save clears the
            // flag again when it finishes.
            this._hasEdited = true; Save(true);

            //最后还原回原来的model名和路径
            if (IsCopy) { _path = s_path; _name = s_name; }

        }
    }
}
