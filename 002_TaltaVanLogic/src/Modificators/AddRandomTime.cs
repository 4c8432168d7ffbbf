/*
 * Clock pickup for time mode that changes the remaining time by a random amount. Contact tests for
 * overlap between the ball's circle and the pickup's circle. In a TimeModeLevel, Reaction removes
 * the pickup from the modificator list and from the level's children, then adds a value from -20
 * to 29 to timeleft, so it can also take time away.
 */
using System;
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
	internal class AddRandomTime : Modificator
	{
		public float Price;
		private CCAction act;
		public Ball Fakeball;
		private Level level;
		public int timestamp;

		public AddRandomTime(CCPoint position, float price, float rad) 
		{
			this.radius = rad;
			this.Position = position;
			this.Skin = new CCSprite("Clock");
			(this.Skin as CCSprite).BlendFunc = CCBlendFunc.NonPremultiplied;
			this.AddChild(this.Skin);
			this.AddAction(new CCRepeatForever(new CCRotateBy(0.1f, 0f, 10f)), false);
			float contentSizeX = this.Skin.ContentSize.Width;
			float contentSizeY = this.Skin.ContentSize.Height;
			// Fits the sprite to the collision circle: radius 30 on a 120-wide texture gives
			// ScaleX 2·30/120 = 0.5.
			this.Skin.ScaleX = 2f * this.radius / contentSizeX;
			this.Skin.ScaleY = 2f * this.radius / contentSizeY;
		}

		public override bool Contact(Ball ball, Level level)
		{
			bool result;
			// Contact holds when the distance between centres is at most the sum of the radii;
			// with radii 20 and 30, a distance of 50 still counts.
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
			Random rand = new Random();
			this.level = level;

			if (level is TimeModeLevel)
			{
				TimeModeLevel timelvl = level as TimeModeLevel;
				timelvl.Modificators.Remove(this);
				level.Children.Remove(this);
				// Next's upper bound is exclusive, so the change ranges from -20 to +29.
				timelvl.timeleft += rand.Next(-20, 30);
			}

			Audio.PlayModificator();
		}
	}
}
