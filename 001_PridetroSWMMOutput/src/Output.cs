using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Text;

namespace Pridetro.SWMM.Output
{
    /// <summary>
    /// Reads a binary results file through the Visual Basic FileSystem API, whose file positions
    /// start at 1, so byte offsets from the file get +1 before Seek. Every int and float in the
    /// file is one 4-byte record.
    /// </summary>
    public class Output : IOutput
    {
        private const int SUBCATCH = (int)ObjType.Subcatchment;
        private const int NODE = (int)ObjType.Node;
        private const int LINK = (int)ObjType.Link;
        private const int SYS = (int)ObjType.System;
        /// <summary>
        /// Size in bytes of one int or float record. The 8-byte dates take two records.
        /// </summary>
        private const int RECORDSIZE = 4;

        private int SubcatchVars;
        private int NodeVars;
        private int LinkVars;
        private int SysVars;
        private int Fout;
        /// <summary>
        /// Byte offsets of the sections, read from the trailer. BytesPerPeriod is the stride
        /// between two reporting periods.
        /// </summary>
        private int IDStartPos, InputStartPos, OutputStartPos, BytesPerPeriod;
        private int SWMM_Nperiods, SWMM_FlowUnits, SWMM_Nsubcatch, SWMM_Nnodes, SWMM_Nlinks, SWMM_Npolluts;
        private double SWMM_StartDate;
        private int SWMM_ReportStep;

        /// <summary>
        /// Names in file order, so a name's position is its index for GetResultByIndex.
        /// </summary>
        private List<string> SubcatchNameList, NodeNameList, LinkNameList;

        public int NPeriods => SWMM_Nperiods;

        public int NFlowUnits => SWMM_FlowUnits;

        public int NSubcatch => SWMM_Nsubcatch;

        public int NNode => SWMM_Nnodes;

        public int NLink => SWMM_Nlinks;

        public int NPollut => SWMM_Npolluts;

        public double StartDate => SWMM_StartDate;

        public int ReportStep => SWMM_ReportStep;

        public Output()
        {
            SubcatchNameList = new List<string>();
            NodeNameList = new List<string>();
            LinkNameList = new List<string>();
        }
        /// <summary>
        /// Returns 0 on success and 1 when the file is too short or its header and trailer fail the
        /// checks. An exception while opening or reading the file returns 2.
        /// </summary>
        public int Open(string Path)
        {
            //--- open output file
            int x = 0;          // no. of bytes read
            int FirstCode = 0;  // first output file code
            int EndAtCode = 0;  // ending byte code
            int firstByte = 0;  // copy of first code stored at end of output file
            int fileSize = 0;   // size of output file in bytes
            int Version = 0;    // version no. of output file
            int ret = 0;      // return value

            try
            {
                //--- open the file
                Fout = FileSystem.FreeFile();
                FileSystem.FileOpen(Fout, Path, OpenMode.Binary);

                //--- check that file contains at least 14 records
                fileSize = (int)FileSystem.LOF(Fout);
                // A file under 56 bytes (14 records) cannot hold both header and trailer.
                if (fileSize < 14 * RECORDSIZE)
                {
                    FileSystem.FileClose(Fout);
                    return 1;
                }

                //--- read ID codes, offset, and # periods from end of file
                FileSystem.Seek(Fout, FileSystem.LOF(Fout) - 6 * RECORDSIZE + 1);
                FileSystem.FileGet(Fout, ref IDStartPos); //ID starting pos
                FileSystem.FileGet(Fout, ref InputStartPos); //input starting pos
                FileSystem.FileGet(Fout, ref OutputStartPos); //output starting pos
                FileSystem.FileGet(Fout, ref SWMM_Nperiods); //period numbers
                FileSystem.FileGet(Fout, ref EndAtCode); //file ending code
                FileSystem.FileGet(Fout, ref firstByte); // file starting code
                //--- read first code and Version from beginning of file
                FileSystem.Seek(Fout, 1);
                FileSystem.FileGet(Fout, ref FirstCode);
                // The start code must match its copy in the trailer, the end code must be zero,
                // and at least one period must be stored. Otherwise the file is rejected.
                if (FirstCode != firstByte)
                {
                    ret = 1;
                }
                else if (EndAtCode != 0)
                {
                    ret = 1;
                }
                else if (SWMM_Nperiods == 0)
                {
                    ret = 1;
                }
                else
                {
                    ret = 0;
                }

                if (ret > 0)
                {
                    FileSystem.FileClose(Fout);
                    return ret;
                }

                //--- read rest of parameters from start of file
                FileSystem.FileGet(Fout, ref Version); //code
                FileSystem.FileGet(Fout, ref SWMM_FlowUnits); //flow units
                FileSystem.FileGet(Fout, ref SWMM_Nsubcatch); //# subcatchs
                FileSystem.FileGet(Fout, ref SWMM_Nnodes); //# nodes
                FileSystem.FileGet(Fout, ref SWMM_Nlinks); //# links
                FileSystem.FileGet(Fout, ref SWMM_Npolluts); //# pollutants
                                                    //--- read ID name strings from beginning of ID section
                FileSystem.Seek(Fout, IDStartPos + 1);
                // A second Open on this instance starts the name lists afresh.
                SubcatchNameList.Clear();
                NodeNameList.Clear();
                LinkNameList.Clear();

                #region 读取ID

                #region 读取子汇流ID名称
                // Each name is a 4-byte length followed by that many bytes, decoded as GBK. A zero
                // length gives an empty name. Subcatchments, nodes and links must be read in this
                // order because the names sit back to back.
                for (int i = 0; i < SWMM_Nsubcatch; i++)
                {

                    int temp_NameLength=0;
                    //--- read size of ID name string

                    FileSystem.FileGet(Fout, ref temp_NameLength);

                    //--- read the ID name string from file
                    byte[] chars = new byte[temp_NameLength];
                    for (int k = 0; k < temp_NameLength; k++)
                    {
                        FileSystem.FileGet(Fout, ref chars[k]);
                    }
                    SubcatchNameList.Add(Encoding.GetEncoding("GBK").GetString(chars));
                }
                #endregion

                #region 读取节点ID名称
                for (int i = 0; i < SWMM_Nnodes; i++)
                {
                    int temp_NameLength = 0;
                    //--- read size of ID name string

                    FileSystem.FileGet(Fout, ref temp_NameLength);

                    //--- read the ID name string from file
                    byte[] chars = new byte[temp_NameLength];
                    for (int k = 0; k < temp_NameLength; k++)
                    {
                        FileSystem.FileGet(Fout, ref chars[k]);
                    }
                    NodeNameList.Add(Encoding.GetEncoding("GBK").GetString(chars));
                }
                #endregion

                #region 读取管段ID

                for (int i = 0; i < SWMM_Nlinks; i++)
                {
                    int temp_NameLength = 0;
                    //--- read size of ID name string

                    FileSystem.FileGet(Fout, ref temp_NameLength);

                    //--- read the ID name string from file
                    byte[] chars = new byte[temp_NameLength];
                    for (int k = 0; k < temp_NameLength; k++)
                    {
                        FileSystem.FileGet(Fout, ref chars[k]);
                    }
                    LinkNameList.Add(Encoding.GetEncoding("GBK").GetString(chars));
                }
                #endregion

                #endregion

                #region 读取Out变量数

                // Skips the input section by record counts only. For 10 subcatchments this first
                // term is 48 bytes.
                x = (SWMM_Nsubcatch + 2) * RECORDSIZE; //subcatch name/area data

                //--- skip node name/invert/outfall data
                x += (3 * SWMM_Nnodes + 4) * RECORDSIZE;
                //--- skip link name/node/type/length/offset/data
                x += (5 * SWMM_Nlinks + 6) * RECORDSIZE;

                //--- skip subcatchment/node/link result codes
                x = InputStartPos + x + 1;
                // Each count is followed by that many variable-code records. The codes are
                // skipped, and only the counts are kept.
                FileSystem.Seek(Fout,x);
                FileSystem.FileGet(Fout, ref SubcatchVars);
                // Seek(Fout) returns the current position, so this moves forward by the code
                // records.
                FileSystem.Seek(Fout, FileSystem.Seek(Fout) + SubcatchVars * RECORDSIZE);

                FileSystem.FileGet(Fout, ref NodeVars);
                FileSystem.Seek(Fout, FileSystem.Seek(Fout) + NodeVars * RECORDSIZE);

                FileSystem.FileGet(Fout, ref LinkVars);
                FileSystem.Seek(Fout, FileSystem.Seek(Fout) + LinkVars * RECORDSIZE);

                // The variable counts come from the file, so pollutant results are included in
                // them.
                FileSystem.FileGet(Fout, ref SysVars);

                //--- read beginning date and report step
                FileSystem.Seek(Fout, OutputStartPos - 3 * RECORDSIZE + 1);
                FileSystem.FileGet(Fout, ref SWMM_StartDate);
                FileSystem.FileGet(Fout, ref SWMM_ReportStep);

                #region BytesPerPeriod = 2 * RECORDSIZE;
                // Each period begins with its own 2-record date stamp. With 2 subcatchments × 8
                // vars, 3 nodes × 6, 2 links × 5 and 15 system vars this gives 8 + 64 + 72 + 40 +
                // 60 = 244 bytes.
                BytesPerPeriod = 2 * RECORDSIZE;
                //--- add subcatch results
                BytesPerPeriod += RECORDSIZE * SWMM_Nsubcatch * SubcatchVars;
                //--- add node results
                BytesPerPeriod += RECORDSIZE * SWMM_Nnodes * NodeVars;
                //--- add link results
                BytesPerPeriod += RECORDSIZE * SWMM_Nlinks * LinkVars;
                //--- add system results
                BytesPerPeriod += RECORDSIZE * SysVars; 
                #endregion

                #endregion

                return ret;
            }
            catch
            {
                FileSystem.FileClose(Fout);
                return 2;
            }
        }

        /// <summary>
        /// Returns -1 when the name is not found. Otherwise it returns the result of the index
        /// lookup.
        /// </summary>
        public int GetResultByName(long IType, string Name,long VIndex, long Period, ref float Value)
        {
            if (IType == SYS)
            {
                //--- no XXXName() function for system object
                return GetResultByIndex(SYS, 0, VIndex, Period, ref Value);
            }
            else
            {
                if (IType == SUBCATCH)
                {
                    // Exact, case-sensitive match. With duplicate names the first one wins.
                    int index = SubcatchNameList.FindIndex(name => name == Name);
                    if (index < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return GetResultByIndex(SUBCATCH, index, VIndex, Period, ref Value);
                    }
                }
                else if (IType == NODE)
                {
                    int index = NodeNameList.FindIndex(name => name == Name);
                    if (index < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return GetResultByIndex(NODE, index, VIndex, Period, ref Value);
                    }
                }
                else if (IType == LINK)
                {
                    int index = LinkNameList.FindIndex(name => name == Name);
                    if (index < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return GetResultByIndex(LINK, index, VIndex, Period, ref Value);
                    }
                }
            }
            // An IType matching none of the four object codes ends here without reading anything.
            return (1);
        }
        /// <summary>
        /// Period counts from 1, while IIndex and VIndex count from 0. They are not range-checked,
        /// so the caller must keep them within NPeriods, the object counts and the variable counts.
        /// Open must have succeeded first.
        /// </summary>
        public int GetResultByIndex(long IType, long IIndex, long VIndex, long Period, ref float Value)
        {
            int ErrCode; // error code
            long x; // No. of bytes saved on output file
            long z, y; // file position
            Value = 0;
            ErrCode = 0;

            //--- find file position where output parammeters end & results begin
            x = OutputStartPos + (Period - 1) * BytesPerPeriod + 2 * RECORDSIZE + 1; // Calculate location where result data starts
            y = 0; // 默认值
                   //--- offset to time period of interest
            if (IType == SUBCATCH) // 如果是子汇流区
            {
                // Within a period, all subcatchment values come first, then nodes, links and
                // system, each object holding all its variables together.
                y = IIndex * SubcatchVars + VIndex; // Offset for this variable (including property before the parameter)
            }
            else if (IType == NODE)// 如果是节点
            {
                // With 2 subcatchments × 8 vars and 6 node vars, node 1 variable 2 is record 16 +
                // 6 + 2 = 24.
                y = SWMM_Nsubcatch * SubcatchVars + IIndex * NodeVars + VIndex;
            }
            else if (IType == LINK)// 如果是管段
            {
                y = SWMM_Nsubcatch * SubcatchVars + SWMM_Nnodes * NodeVars + IIndex * LinkVars + VIndex;
            }
            else if (IType == SYS)//如果是系统变量
            {
                y = SWMM_Nsubcatch * SubcatchVars + SWMM_Nnodes * NodeVars + SWMM_Nlinks * LinkVars + VIndex;
            }
            else
            {
                // An unknown object type returns 0 with Value set to 0.
                return ErrCode; // 退出
            }

            // Continuing the example, record 24 is at 5497 + 96 = 5593.
            z = x + RECORDSIZE * y;

            FileSystem.Seek(Fout, z);
            //--- read requested parameter value from file
            FileSystem.FileGet(Fout, ref Value);
            // 1 is returned whenever a value was read.
            return (1);
        }

        /// <summary>
        /// Releases the file number taken in Open. Call it once for each successful Open.
        /// </summary>
        public void Close()
        {
            FileSystem.FileClose(Fout);
        }

    }

    /// <summary>
    /// Display labels and unit strings for the result variables. The units are fixed metric strings
    /// and do not change with NFlowUnits.
    /// </summary>
    public static class DEFAULTS
    {
        public const string SUBCATCH_RAINFALL = "Rainfall";
        public const string SUBCATCH_SNOW_DEPTH = "Snow Depth";
        public const string SUBCATCH_EVAPORATION = "Evaporation";
        public const string SUBCATCH_INFILTRATION = "Infiltration";
        public const string SUBCATCH_RUNOFF = "Runoff";
        public const string SUBCATCH_GW_FLOW = "GW Flow";
        public const string SUBCATCH_GW_ELEV = "GW Elev.";
        public const string SUBCATCH_SOIL_MOISTURE = "Soil Moisture";

        public const string SUBCATCH_RAINFALL_UNIT = "mm/hr";
        public const string SUBCATCH_SNOW_DEPTH_UNIT = "mm";
        public const string SUBCATCH_EVAPORATION_UNIT = "mm/day";
        public const string SUBCATCH_INFILTRATION_UNIT = "mm/hr";
        public const string SUBCATCH_RUNOFF_UNIT = "CMS";
        public const string SUBCATCH_GW_FLOW_UNIT = "CMS";
        public const string SUBCATCH_GW_ELEV_UNIT = "m";
        public const string SUBCATCH_SOIL_MOISTURE_UNIT = "";

        public const string NODE_DEPTH = "Depth";
        public const string NODE_HEAD = "Head";
        public const string NODE_VOLUME = "Volume";
        public const string NODE_LATERAL_INFLOW = "Lateral Inflow";
        public const string NODE_TOTAL_INFLOW = "Total Inflow";
        public const string NODE_FLOODING = "Flooding";

        public const string NODE_DEPTH_UNIT = "m";
        public const string NODE_HEAD_UNIT = "m";
        public const string NODE_VOLUME_UNIT = "m3";
        public const string NODE_LATERAL_INFLOW_UNIT = "CMS";
        public const string NODE_TOTAL_INFLOW_UNIT = "CMS";
        public const string NODE_FLOODING_UNIT = "CMS";

        public const string LINK_FLOW = "Flow";
        public const string LINK_DEPTH = "Depth";
        public const string LINK_VELOCITY = "Velocity";
        public const string LINK_VOLUME = "Volume";
        public const string LINK_CAPACITY = "Capacity";

        public const string LINK_FLOW_UNIT = "CMS";
        public const string LINK_DEPTH_UNIT = "m";
        public const string LINK_VELOCITY_UNIT = "m/s";
        public const string LINK_VOLUME_UNIT = "m3";
        public const string LINK_CAPACITY_UNIT = "";

        public const string SYSTEM_TEMPERATURE = "Temperature";
        public const string SYSTEM_PRECIPITATION = "Precipitation";
        public const string SYSTEM_SNOW_DEPTH = "Snow Depth";
        public const string SYSTEM_INFILTRATION = "Infiltration";
        public const string SYSTEM_RUNOFF_FLOW = "Runoff Flow";
        public const string SYSTEM_DW_INFLOW = "DW Inflow";
        public const string SYSTEM_GW_INFLOW = "GW Inflow";
        public const string SYSTEM_RDII_INFLOW = "RDII Inflow";
        public const string SYSTEM_DIRECT_INFLOW = "Direct Inflow";
        public const string SYSTEM_TOTAL_INFLOW = "Total Inflow";
        public const string SYSTEM_FLOODING = "Flooding";
        public const string SYSTEM_OUTFLOW = "Outflow";
        public const string SYSTEM_STORAGE = "Storage";
        public const string SYSTEM_EVAPORATION = "Evaporation";
        public const string SYSTEM_PET = "PET";

        public const string SYSTEM_TEMPERATURE_UNIT = "deg C";
        public const string SYSTEM_PRECIPITATION_UNIT = "mm/hr";
        public const string SYSTEM_SNOW_DEPTH_UNIT = "mm";
        public const string SYSTEM_INFILTRATION_UNIT = "mm/hr";
        public const string SYSTEM_RUNOFF_FLOW_UNIT = "CMS";
        public const string SYSTEM_DW_INFLOW_UNIT = "CMS";
        public const string SYSTEM_GW_INFLOW_UNIT = "CMS";
        public const string SYSTEM_RDII_INFLOW_UNIT = "CMS";
        public const string SYSTEM_DIRECT_INFLOW_UNIT = "CMS";
        public const string SYSTEM_TOTAL_INFLOW_UNIT = "CMS";
        public const string SYSTEM_FLOODING_UNIT = "CMS";
        public const string SYSTEM_OUTFLOW_UNIT = "CMS";
        public const string SYSTEM_STORAGE_UNIT = "m3";
        public const string SYSTEM_EVAPORATION_UNIT = "mm/day";
        public const string SYSTEM_PET_UNIT = "mm/day";
    }

    /// <summary>
    /// Values are the 0-based VIndex positions within one subcatchment's results. Pollutant
    /// results, when present, continue from FirstPollutant onward.
    /// </summary>
    public enum SubcatchParam //Code numbers for subcatchment variables
    {
        Rainfall, // rainfall depth/intensity
        SnowDepth, // snow depth
        Evaporation, // evap + infil losses
        Infiltration, // infiltration
        Runoff, // runoff flow
        GW_Flow, // GW flow
        GW_Elev, // GW elev.
        SoilMoisture, // soil moisture
        FirstPollutant // 1st pollutant conc.
    }

    /// <summary>
    /// 0-based VIndex positions within one node's results. Pollutants continue from FirstPollutant.
    /// </summary>
    public enum NodeParam //Code numbers for node variables
    {
        Depth,
        Head,
        Volume,
        LateralInflow,
        TotalInflow,
        Flooding,
        FirstPollutant
    }

    /// <summary>
    /// 0-based VIndex positions within one link's results. Pollutants continue from FirstPollutant.
    /// </summary>
    public enum LinkParam //Code numbers for link variables
    {
        Flow,
        Depth,
        Velocity,
        Volume,
        Capacity,
        FirstPollutant
    }

    /// <summary>
    /// 0-based VIndex positions within the system results.
    /// </summary>
    public enum SystemParam //Code number for system variables
    {
        Temperature,
        Precipitation,
        SnowDepth,
        Infiltration,
        RunoffFlow,
        DW_Inflow,
        GW_Inflow,
        RDIIInflow,
        DirectInflow,
        TotalInflow,
        Flooding,
        Outflow,
        Storage,
        Evaporation,
        PET
    }
    /// <summary>
    /// These values back the SUBCATCH, NODE, LINK and SYS constants, which are compared against
    /// IType.
    /// </summary>
    public enum ObjType//Object codes
    {
        Subcatchment, // subcatchment object
        Node, // node object
        Link, // link object
        System// system
    }

}
