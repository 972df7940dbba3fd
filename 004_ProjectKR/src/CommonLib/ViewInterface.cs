/*
 * Defines a single call that views use to show or hide themselves.
 */
namespace CommonLib
{
	public interface ViewInterface
	{
		void _Show(bool show);
	}
}
