/*
 * Four wall material kinds: Wood, Stone, Plastic and Steel.
 */
#region Using

using CocosSharp;
using TaltaVan.Logic.Walls;
#endregion

namespace TaltaVan.Logic.Walls
{
	public enum Matereal
	{
		Wood,
		Stone,
		Plastic,
		Steel
	}
}
