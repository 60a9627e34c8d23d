namespace TALVEBEX._751
{
    /// <summary>LAN751's parameter data; the shell names it only in its delegates.</summary>
    public class LAN751Class1
    {
    }
}
