/*
 * Three text positions, and None is the default value zero.
 */
namespace TALVEBEX.User_Conrol.Single_Conrol
{
    /// <summary>
    /// 文本位置
    /// </summary>
    public enum MeterTextLocation
    {
        None,
        Top,
        Bottom
    }   

}
