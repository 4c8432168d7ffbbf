/*
 * Pause scene for time mode: it shows the captured frame passed in as a render texture behind
 * everything else, stops the level music, and adds the TimeModePauseString layer that handles
 * resuming and leaving.
 */
using Microsoft.Xna.Framework;
using CocosSharp;
using CocosDenshion;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;


namespace TaltaVan.Logic.Menu
{
	internal class TimeModePause : CCScene
	{
		private CCRenderTexture target;

		private int LvlTag;

		private Level LVL;

		public TimeModePause(CCWindow window, CCRenderTexture target) : base(window)
		{
			this.target = target;
			var size = new CCSize(800f, 480f);
			// Centres the captured frame in the 800×480 design space; z-order -1 keeps it behind
			// the pause layer.
			target.Position = new CCPoint(size.Width / 2f, size.Height / 2f);
			base.AddChild(target, -1);
			Audio.levelMusic.Stop();
			base.AddChild(new TimeModePauseString());
		}
	}
}
