namespace Pridetro.SWMM.SwmmObjects
{
    public interface IFile
    {
        /// <summary>
        /// 保存或运行
        /// </summary>
        string SaveorUse { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// 路径
        /// </summary>
        string Path { get; set; }

    }
}
