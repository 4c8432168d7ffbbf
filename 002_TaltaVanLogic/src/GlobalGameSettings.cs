/*
 * Static holder for the current GameSettings; Loader reads the zone director from it.
 */
#region Using

using CocosSharp;
#endregion

namespace TaltaVan.Logic
{
	public static class GlobalGameSettings
	{
		public static GameSettings currentSettings;
	}
}
