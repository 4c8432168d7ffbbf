/*
 * Time pickup that adds its fixed Price to the remaining time in a time-mode level. In a
 * TimeModeLevel, Reaction adds Price to timeleft, plays the pickup sound and drops the pickup from
 * the modificator list. In any level it then detaches from its parent.
 */
using System.Collections.Generic;
using CocosSharp;
using CocosDenshion;
using Microsoft.Xna.Framework;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;
using TaltaVan.Logic.TimeMode;

namespace TaltaVan.Logic.Modificators
{
	internal class AddTime : Modificator
	{
		public int Price;
		int CurrentCoins = 400;

		public AddTime(CCPoint position, int price, float rad)
		{
			this.Price = price;
			this.radius = rad;
			this.Position = position;
			this.Skin = new CCNode();
			this.Skin = new CCSprite("TimeMod");
			(this.Skin as CCSprite).BlendFunc = CCBlendFunc.NonPremultiplied;
			this.AddChild(this.Skin);
			// One full turn every 2 seconds, repeated for as long as the node runs actions.
			this.AddAction(new CCRepeatForever(new CCRotateBy(2f, 360f)), false);
		}

		public override bool Contact(Ball ball, Level level)
		{
			bool result;
			if (Lazer.Rast(ball.Position, this.Position) <= ball.Radius + this.radius)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public override void Reaction(Ball ball, Level level)
		{
			if (level is TimeModeLevel)
			{
				TimeModeLevel timelvl = level as TimeModeLevel;
				// With Price 5 and timeleft 20, timeleft becomes 25.
				timelvl.timeleft += Price;
				Audio.PlayModificator();
				timelvl.Modificators.Remove(this);
			}
			RemoveFromParent();
			base.Reaction(ball, level);
		}
	}
}
