/*
 * Represents file-usage entries, each a save-or-use keyword, a file type and a path. Each entry is
 * parsed from one line and written back as one column-aligned line. AFiles creates one AFile per
 * input line and appends it in read order.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class AFile : SwmmObj, IFile
    {
        #region 成员变量
        private object _saveorUse = string.Empty;
        private object _type = string.Empty;
        private object _path = string.Empty;
        #endregion 成员变量

        #region 属性
        public string SaveorUse
        {
            get { return Convert.ToString(_saveorUse); }
            set { SetProperty(ref _saveorUse, value); }
        }

        public string Type
        {
            get { return Convert.ToString(_type); }
            set { SetProperty(ref _type, value); }
        }

        public string Path
        {
            get { return Convert.ToString(_path); }
            set { SetProperty(ref _path, value); }
        }
        #endregion 属性

        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The first two columns are padded to 16 characters so rows line up. The path is
            // written last and unpadded.
            return _saveorUse.ToString().PadRight(16) + " " + _type.ToString().PadRight(16) + " " + _path.ToString();
        }

        internal override void ReadLine(string Line)
        {
            // Takes the first three tokens by position, so a line with fewer than three tokens
            // throws IndexOutOfRangeException.
            string[] arr = Func.SplitLine(Line);
            _saveorUse = arr[0];
            _type = arr[1];
            _path = arr[2];
        }
    }

    internal class AFiles : UnnamedObjs<AFile>
    {
        public void ReadLine(string Line)
        {
            AFile obj = new AFile();
            obj.ReadLine(Line);
            this.Add(obj);
        }
    }
}
