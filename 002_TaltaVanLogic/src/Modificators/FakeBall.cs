/*
 * Decoy pickup with a ball-like Cell sprite, scaled a little larger than its collision circle and
 * spinning continuously. Contact uses the same circle-overlap test as the other modificators.
 * Reaction only takes the pickup out of the level's modificator list and off its parent, and
 * changes neither score nor time.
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
	internal class FakeBall : Modificator
	{
		public int Price;

		public int duration;

		public int timestamp;

		public Ball Fakeball;

		private Level level;

		public FakeBall(CCPoint position, int price, float rad)
		{
			this.Price = price;
			this.radius = rad;
			this.Position = position;
			this.Skin = new CCSprite("Cell")
			{
				BlendFunc = CCBlendFunc.NonPremultiplied
			};
			float width = Skin.ContentSize.Width;
			float height = Skin.ContentSize.Height;
			CCMoveBy act = new CCMoveBy(1f, new CCPoint(10f, 0f));
			CCMoveBy act2 = new CCMoveBy(1f, new CCPoint(0f, 10f));
			CCMoveBy act3 = new CCMoveBy(1f, new CCPoint(-10f, 0f));
			CCMoveBy act4 = new CCMoveBy(1f, new CCPoint(0f, -10f));
			CCRepeatForever action = new CCRepeatForever(new CCSequence(new CCFiniteTimeAction[]{
                act,
                act2,
                act3,
                act4
            }));
			// The extra 0.2 makes the sprite larger than the hit area: radius 30 on a 120-wide
			// texture gives 0.5 + 0.2 = 0.7.
			this.Skin.ScaleX = (2f * this.radius / width + 0.2f);
			this.Skin.ScaleY = (2f * this.radius / height + 0.2f);
			this.AddChild(this.Skin);
			CCRepeatForever act5 = new CCRepeatForever(new CCRotateBy(0.1f, 0f, 5f));
			// Only the Y angle changes, by 10 degrees every 0.1 s (100 degrees a second), repeated
			// without end.
			base.RunAction(new CCRepeatForever(new CCRotateBy(0.1f, 0f, 10f)));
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
			this.level = level;
			level.Modificators.Remove(this);
			this.RemoveFromParent();
		}
	}
}
