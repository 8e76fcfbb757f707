/*
 * Represents one inlet design, which may span one or two lines of the inlet section. Inlet owns
 * one part object for every inlet shape, created up front and never replaced. ReadLine routes each
 * line to the part named by its keyword and records which keywords it has seen, and the Type
 * derived from those flags decides which parts ToString writes. Inlets passes every line for an
 * existing name to the same Inlet, which is how a GRATE line and a CURB line combine.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 雨水口管理对象类
    /// 属性：
    ///     Name：主要用于标识。
    ///     Type:雨水口类型。0-GrateInlet,1-CurbOpeningInlet,2-GrateAndCurbInlet
    ///                                  3-SlottedDrainInlet,4-DropGrateInlet,5-DropCurbInlet,6-CustomInlet
    /// </summary>
    public class Inlet : NamedObj, IInlet
    {
        /// <summary>
        /// Stored as an int and read back by casting in ToString. It stays the grate type until a
        /// line is read.
        /// </summary>
        private object _type = (int)InletType.GRATE;
        private GrateInlet _grateInlet;
        private CurbOpeningInlet _curbOpeningInlet;
        private SlottedDrainInlet _slottedDrainInlet;
        private DropGrateInlet _dropGrateInlet;
        private DropCurbInlet _dropCurbInlet;
        private CustomInlet _customInlet;
        /// <summary>
        /// The keywords read so far for this inlet, kept across its lines, so a GRATE line and a
        /// CURB line with the same name give the combination type 2.
        /// </summary>
        private bool[] typeBools = new bool[6];

        /// <summary>
        /// Type：雨水口类型。0-GrateInlet,1-CurbOpeningInlet,2-GrateAndCurbInlet
        ///                   3-SlottedDrainInlet,4-DropGrateInlet,5-DropCurbInlet,6-CustomInlet
        /// </summary>
        public int Type
        {
            get
            { return Convert.ToInt32(_type); }
            set
            { SetProperty(ref _type, value); }
        }

        public GrateInlet GrateInlet
        {
            get { return _grateInlet; }
        }

        public CurbOpeningInlet CurbOpeningInlet
        {
            get
            {
                return _curbOpeningInlet;
            }
        }

        public SlottedDrainInlet SlottedDrainInlet
        {
            get
            {
                return _slottedDrainInlet;
            }
        }

        public DropGrateInlet DropGrateInlet
        {
            get
            {
                return _dropGrateInlet;
            }
        }

        public DropCurbInlet DropCurbInlet
        {
            get
            {
                return _dropCurbInlet;
            }
        }

        public CustomInlet CustomInlet
        {
            get
            {
                return _customInlet;
            }
        }

        /// <summary>
        /// Each part exists from construction, so the part getters never return null. An Edited
        /// event raised by any part marks this inlet edited.
        /// </summary>
        public Inlet() : base()
        {
            _grateInlet = new GrateInlet();
            _curbOpeningInlet = new CurbOpeningInlet();
            _slottedDrainInlet = new SlottedDrainInlet();
            _dropGrateInlet = new DropGrateInlet();
            _dropCurbInlet = new DropCurbInlet();
            _customInlet = new CustomInlet();
            _grateInlet.Edited += (object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            };
            _curbOpeningInlet.Edited += (object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            };
            _slottedDrainInlet.Edited += (object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            };
            _dropGrateInlet.Edited += (object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            };
            _dropCurbInlet.Edited += (object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            };
            _customInlet.Edited += (object sender, EventArgs e) =>
            {
                this.HasEdited = true;
            };
        }
        /// <summary>
        /// 指定的行格式数据数据代入对象中。
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            // Token 0 is the inlet name and token 1 the shape keyword. The whole line is passed on
            // because each part reads from token 2.
            string[] splited = Func.SplitLine(Line);
            _name = splited[0];
            switch (splited[1])
            {
                case "GRATE":
                    _grateInlet.ReadLine(Line);
                    // Flag positions are 0 grate, 1 curb, 2 slotted, 3 drop grate, 4 drop curb and
                    // 5 custom.
                    typeBools[0] = true;
                    break;
                case "CURB":
                    _curbOpeningInlet.ReadLine(Line);
                    typeBools[1] = true;
                    break;
                case "SLOTTED":
                    _slottedDrainInlet.ReadLine(Line);
                    typeBools[2] = true;
                    break;
                case "DROP_GRATE":
                    _dropGrateInlet.ReadLine(Line);
                    typeBools[3] = true;
                    break;
                case "DROP_CURB":
                    _dropCurbInlet.ReadLine(Line);
                    typeBools[4] = true;
                    break;
                case "CUSTOM":
                    _customInlet.ReadLine(Line);
                    typeBools[5] = true;
                    break;
                // An unknown keyword changes no part and sets no flag, but the type is still
                // recomputed from earlier flags.
                default:
                    break;
            }
            // The type follows a fixed priority over the flags: grate (combined with curb when
            // both are set), then curb, slotted, drop grate, drop curb and custom. For example,
            // lines GRATE then CURB give COMBINATION, while SLOTTED then CUSTOM give SLOTTED.
            if (typeBools[0])
            {
                if (typeBools[1])
                {
                    _type = (int)InletType.COMBINATION;
                }
                else
                {
                    _type = (int)InletType.GRATE;
                }
            }
            else if (typeBools[1])
            {
                _type = (int)InletType.CURB_OPENING;
            }
            else if (typeBools[2])
            {
                _type = (int)InletType.SLOTTED;
            }
            else if (typeBools[3])
            {
                _type = (int)InletType.DROP_GRATE;
            }
            else if (typeBools[4])
            {
                _type = (int)InletType.DROP_CURB;
            }
            else if (typeBools[5])
            {
                _type = (int)InletType.CUSTOM;
            }
        }
        /// <summary>
        /// 获取inp文本格式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the part or parts chosen by Type are written, each prefixed with the inlet name
            // padded to 16. The other parts keep their values but are not output.
            string str = "";
            if ((int)_type == (int)InletType.GRATE || (int)_type == (int)InletType.COMBINATION)
            {
                str += string.Format("{0,-16} {1}", _name, _grateInlet.ToString());
                // A combination inlet is written as two lines, grate first and curb opening
                // second, both under the same name.
                if ((int)_type == (int)InletType.COMBINATION)
                {
                    str += string.Format("\r\n{0, -16} {1}", _name, _curbOpeningInlet.ToString());
                }
            }
            else if ((int)_type == (int)InletType.CURB_OPENING)
            {
                str += string.Format("{0, -16} {1}", _name, _curbOpeningInlet.ToString());
            }
            else if ((int)_type == (int)InletType.SLOTTED)
            {
                str += string.Format("{0, -16} {1}", _name, _slottedDrainInlet.ToString());
            }
            else if ((int)_type == (int)InletType.DROP_GRATE)
            {
                str += string.Format("{0, -16} {1}", _name, _dropGrateInlet.ToString());
            }
            else if ((int)_type == (int)InletType.DROP_CURB)
            {
                str += string.Format("{0, -16} {1}", _name, _dropCurbInlet.ToString());
            }
            else if ((int)_type == (int)InletType.CUSTOM)
            {
                str += string.Format("{0, -16} {1}", _name, _customInlet.ToString());
            }
            // A Type value that matches none of the branches gives an empty string.
            return str;
        }
    }

    internal class Inlets : NamedObjs<Inlet>
    {
        /// <summary>
        /// 将指定的行数据代入所对应的雨水口对象中。
        /// </summary>
        /// <param name="Line"></param>
        public void ReadLine(string Line)
        {
            // Token 0 is the inlet name. When no inlet of that name exists a new one is created;
            // otherwise the line goes to the existing one, so its keyword flags accumulate.
            string[] splited = Func.SplitLine(Line);
            if (this[splited[0]] == null)
            {
                Inlet item = new Inlet();
                item.ReadLine(Line);
                this.Add(item);
            }
            else
            {
                this[splited[0]].ReadLine(Line);
            }
        }

        public Inlets() : base(true)
        {
        }
    }
}
