/*
 * Contract for objects that are switched on by Activate and off by Deactivate.
 */
namespace TaltaVan.Logic
{
	public interface ISwitcheble
	{
		void Activate();
		void Deactivate();
	}
}
