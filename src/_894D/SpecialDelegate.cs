/*
 * Declares a parameterless void callback type for this namespace.
 */
namespace TALVEBEX._894D
{
    public delegate void SpecialDelegate();
}
