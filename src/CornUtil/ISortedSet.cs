/*
 * Adds index access, First and TailSet on top of the standard set interfaces.
 */
namespace TALVEBEX.CornUtil
{
	public interface ISortedSet<T> : System.Collections.Generic.ISet<T>, System.Collections.Generic.ICollection<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable
	{
		TALVEBEX.CornUtil.ISortedSet<T> TailSet(T limit);
		T this[int index]
		{
			get;
		}
		T First();
	}
}
