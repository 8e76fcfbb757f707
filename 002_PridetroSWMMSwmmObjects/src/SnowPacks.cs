/*
 * Groups snow pack lines into packs by the name in their first column. The first line for a name
 * creates and adds a pack, and later lines with that name are parsed into the same pack.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    class SnowPacks : NamedObjs<SnowPack>
    {
        public SnowPacks()
            :base(true)
        {
        }

        public void ReadLine(string Line)
        {
            var SubcatchName = Func.SplitLine(Line)[0];
            if (this[SubcatchName] == null)
            {
                var SnowPack = new SnowPack();
                SnowPack.ReadLine(Line);
                Add(SnowPack);//先添加，再解析关系简单的记录对处理顺序不敏感
            }
            else
            {
                this[SubcatchName].ReadLine(Line);
            }
        }
    }
}
