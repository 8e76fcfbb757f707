/*
 * Lists the infiltration model keywords that Infiltration.ReadLine checks a line's final token
 * against.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    internal class Keywords
    {
        public Keywords()
        {
        }

        /// <summary>
        /// 入渗模型
        /// </summary>
        public static string[] Infiltration = new string[] { "HORTON", "MODIFIED_HORTON", "GREEN_AMPT", "MODIFIED_GREEN_AMPT", "CURVE_NUMBER" };
    }
}
