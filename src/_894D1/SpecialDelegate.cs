/*
 * Declares a separate parameterless void callback type in this namespace.
 */
namespace TALVEBEX._894D1
{
    public delegate void SpecialDelegate();
}
