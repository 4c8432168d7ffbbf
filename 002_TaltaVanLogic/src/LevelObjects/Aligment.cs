/*
 * Two orientation choices, Horizonal and Vertival, for code in the level objects namespace.
 */
#region Using

using Box2D.Dynamics;
using Box2D.Common;
using CocosSharp;
#endregion

namespace TaltaVan.Logic.LevelObjects
{
	public enum Aligment
	{
		Horizonal,
		Vertival
	}
}
