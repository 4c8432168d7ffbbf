/*
 * Destinations a Loader can switch to; Loader maps each one to a load method and a scene.
 */
#region Using

using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.Menu;
#endregion

namespace TaltaVan.Logic.Effects
{
	public enum WhereToGo
	{
		ToLevelSelector,
		ToSomeLevel,
		ToMainMenu,
		ToLevelSelectorNewZone
	}
}
