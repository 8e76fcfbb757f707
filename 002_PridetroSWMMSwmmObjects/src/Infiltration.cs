/*
 * Stores one subcatchment's infiltration parameters for the model in force and converts them to
 * and from one line of the infiltration section. A record keeps a value for every model but reads
 * and writes only the fields of its current mode. The Horton forms use max rate, min rate, decay,
 * dry time and max volume. The Green-Ampt forms use suction, conductivity and initial deficit.
 * Curve number uses curve number, conductivity and dry time. Infiltrations creates each record
 * with the mode it holds, follows subcatchment renames and removals, and pushes a new mode from
 * Options into every record.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 入渗数据对象类。
    /// 属性：
    ///     Parent:父对象。
    ///     Name：名称，对应的子汇水区名称。
    ///     MaxRate: 最大入渗速率（mm/h）
    ///     MinRate: 最小入渗速率（mm/h）
    ///     Decay: 衰减常数（1/h）
    ///     DryTime: 土壤完全饱和至完全干燥的时间（d）
    ///     MaxInfil: 入渗体积（mm）最大潜在入渗量（mm）
    ///     Suction: 毛细作用（总吸力从土壤顶层向湿润锋面传递）水平（mm）
    ///     Conduct: 导水率（mm/h）
    ///     InitDefic: 初始不饱和度 = 1 - 初始体积湿度
    ///     CurveNum: 用于SCS方法的曲线编号（无量纲）
    ///     InfilMode: 入渗模型（HORTON，MODIFIED_HORTON，GREEN_AMPT，MODIFIED_GREEN_AMPT,CURVE_NUMBER）
    /// </summary>
    public class Infiltration : NamedObj, IInfiltration
    {
        /// <summary>
        /// This model keyword decides which fields ReadLine parses and ToString writes. The
        /// constructor sets it, and a model keyword at the end of a line overrides it.
        /// </summary>
        private object _infilMode;
        /// <summary>
        /// 最大入渗速率
        /// </summary>
        public double MaxRate
        {
            get
            { return Convert.ToDouble(_maxRate); }
            set
            { SetProperty(ref _maxRate, "MaxRate", value); }
        }

        /// <summary>
        /// 最小入渗速率
        /// </summary>
        public double MinRate
        {
            get
            { return Convert.ToDouble(_minRate); }
            set
            { SetProperty(ref _minRate, "MinRate", value); }
        }

        /// <summary>
        /// 衰减常数
        /// </summary>
        public double Decay
        {
            get
            { return Convert.ToDouble(_decay); }
            set
            { SetProperty(ref _decay, "Decay", value); }
        }

        /// <summary>
        /// 土壤完全饱和至完全干燥的时间
        /// </summary>
        public double DryTime
        {
            get
            { return Convert.ToDouble(_dryTime); }
            set
            { SetProperty(ref _dryTime, "DryTime", value); }
        }

        /// <summary>
        /// 入渗体积
        /// </summary>
        public double MaxInfil
        {
            get
            { return Convert.ToDouble(_maxInfil); }
            set
            { SetProperty(ref _maxInfil, "MaxInfil", value); }
        }

        /// <summary>
        /// 毛细吸力
        /// </summary>
        public double Suction
        {
            get
            { return Convert.ToDouble(_suction); }
            set
            { SetProperty(ref _suction, "Suction", value); }
        }

        /// <summary>
        /// 导水率
        /// </summary>
        public double Conduct
        {
            get
            { return Convert.ToDouble(_conduct); }
            set
            { SetProperty(ref _conduct, "Conduct", value); }
        }
        /// <summary>
        /// 初始不饱和度
        /// </summary>
        public double InitDefic
        {
            get
            { return Convert.ToDouble(_initDefic); }
            set
            { SetProperty(ref _initDefic, "InitDefic", value); }
        }
        /// <summary>
        /// 曲线编号
        /// </summary>
        public double CurveNum
        {
            get
            { return Convert.ToDouble(_curveNum); }
            set
            { SetProperty(ref _curveNum, "CurveNum", value); }
        }
        /// <summary>
        /// 入渗模型
        /// </summary>
        public string InfilMode
        {
            get
            { return Convert.ToString(_infilMode); }
            set
            { SetProperty(ref _infilMode, "InfilMode", value); }
        }
        /// <summary>
        /// Defaults for every model are kept at the same time, so switching mode leaves each
        /// written field with a value.
        /// </summary>
        private object _maxRate = 3.0;
        private object _minRate = 0.5;
        private object _decay = 4.0;
        private object _dryTime = 7.0;
        private object _maxInfil = 0.0;
        private object _suction = 3.5;
        private object _conduct = 0.5;
        private object _initDefic = 0.25;
        private object _curveNum = (double)80;
        /// <summary>
        /// 模型Horton 或Modified_Horton
        /// </summary>
        /// <param name="InfilMode"></param>
        public Infiltration(string InfilMode)
        {
            _infilMode = InfilMode;
        }
        /// <summary>
        /// The name is padded to 16 characters and each value to 8, with single spaces between
        /// them. For example, a HORTON record with the defaults gives the name, then 3, 0.5, 4, 7
        /// and 0. An unknown or null mode yields an empty string.
        /// </summary>
        public override string ToString()
        {
            switch (_infilMode)
            {
                case "HORTON":
                    return _name.PadRight(16) + " " + _maxRate.ToString().PadRight(8) + " " + _minRate.ToString().PadRight(8) + " "
                        + _decay.ToString().PadRight(8) + " " + _dryTime.ToString().PadRight(8) + " " + _maxInfil.ToString().PadRight(8);
                case "MODIFIED_HORTON":
                    return _name.PadRight(16) + " " + _maxRate.ToString().PadRight(8) + " " + _minRate.ToString().PadRight(8) + " "
                        + _decay.ToString().PadRight(8) + " " + _dryTime.ToString().PadRight(8) + " " + _maxInfil.ToString().PadRight(8);
                case "GREEN_AMPT":
                    return _name.PadRight(16) + " " + _suction.ToString().PadRight(8) + " " + _conduct.ToString().PadRight(8) + " " + _initDefic.ToString().PadRight(8);
                case "MODIFIED_GREEN_AMPT":
                    return _name.PadRight(16) + " " + _suction.ToString().PadRight(8) + " " + _conduct.ToString().PadRight(8) + " " + _initDefic.ToString().PadRight(8);
                case "CURVE_NUMBER":
                    return _name.PadRight(16) + " " + _curveNum.ToString().PadRight(8) + " " + _conduct.ToString().PadRight(8) + " " + _dryTime.ToString().PadRight(8);
                default:
                    return "";

            }
        }
        internal override void ReadLine(string Line)
        {
            string[] splited = Func.SplitLine(Line);
            // Token 0 is the subcatchment name that identifies the record.
            _name = splited[0];
            // A line may end with its own model keyword, which then replaces the current mode. A
            // FindMatch result of -1 is taken as no match, so the last token is treated as a
            // parameter and the mode is kept.
            if (Func.FindMatch(Keywords.Infiltration, splited[splited.Length - 1]) != -1)
            {
                _infilMode = splited[splited.Length - 1];
            }
            // Parameters start at token 1 in the order ToString writes them. A mode that matches
            // no case leaves every field unchanged, and a line with too few tokens throws.
            switch (_infilMode)
            {
                case "HORTON":
                    _maxRate = double.Parse(splited[1]);
                    _minRate = double.Parse(splited[2]);
                    _decay = double.Parse(splited[3]);
                    _dryTime = double.Parse(splited[4]);
                    _maxInfil = double.Parse(splited[5]);
                    break;
                case "MODIFIED_HORTON":
                    _maxRate = double.Parse(splited[1]);
                    _minRate = double.Parse(splited[2]);
                    _decay = double.Parse(splited[3]);
                    _dryTime = double.Parse(splited[4]);
                    _maxInfil = double.Parse(splited[5]);
                    break;
                case "GREEN_AMPT":
                    _suction = double.Parse(splited[1]);
                    _conduct = double.Parse(splited[2]);
                    _initDefic = double.Parse(splited[3]);
                    break;
                case "MODIFIED_GREEN_AMPT":
                    _suction = double.Parse(splited[1]);
                    _conduct = double.Parse(splited[2]);
                    _initDefic = double.Parse(splited[3]);
                    break;
                case "CURVE_NUMBER":
                    _curveNum = double.Parse(splited[1]);
                    _conduct = double.Parse(splited[2]);
                    _dryTime = double.Parse(splited[3]);
                    break;
                default:
                    break;
            }
        }
    }
    internal class Infiltrations : NamedObjs<Infiltration>
    {
        /// <summary>
        /// This is the mode given to each record that ReadLine creates. It has no getter and is set
        /// either from outside or by OnInfilModeChanged.
        /// </summary>
        private string _infilMode;
        public Infiltrations() : base(false)
        {
        }

        internal string InfilMode
        {
            set
            {
                _infilMode = value;
            }
        }

        /// <summary>
        /// A record is renamed when its name matches the old subcatchment name without regard to
        /// case.
        /// </summary>
        public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Infiltration infiltration in this)
            {
                if (infiltration.Name.ToLower() == e.OldName.ToLower())
                {
                    infiltration.Name = e.NewName;
                }
            }
        }
        /// <summary>
        /// Removes the record named after the removed subcatchment, which arrives as the sender.
        /// </summary>
        public void OnSubcatchmentRemoved(object sender, EventArgs e)
        {
            Remove((sender as NamedObj).Name);
        }
        /// <summary>
        /// The sender is the list of removed subcatchment names.
        /// </summary>
        public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
        {
            Remove(sender as List<string>);
        }

        /// <summary>
        /// The sender must be the Options object. Its Infil value is stored for later reads and
        /// copied into every record, and the collection is marked edited, so the next write uses
        /// the new model's fields.
        /// </summary>
        public void OnInfilModeChanged(object sender, EventArgs e)
        {
            this._infilMode = (sender as Options).Infil;
            this.HasEdited = true;
            foreach (Infiltration infiltration in this)
            {
                infiltration.InfilMode = this._infilMode;
            }
        }
        /// <summary>
        /// Each line makes a new record with the current mode, so InfilMode must be set before the
        /// lines are read.
        /// </summary>
        public void ReadLine(string Line)
        {
            Infiltration infiltration = new Infiltration(_infilMode);
            infiltration.ReadLine(Line);
            Add(infiltration);
        }
    }
}
