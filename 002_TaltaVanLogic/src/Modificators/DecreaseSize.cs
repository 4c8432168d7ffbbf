/*
 * Pickup that temporarily halves the ball. Reaction removes the pickup from the level and runs a
 * sequence on the first ball in the level's Balls list. The ball is scaled by 0.5 over 2 s, then
 * the collision Radius of the ball passed to Reaction is halved. After a 100 s tint the scale
 * returns to 1 over 1 s, and the radius is doubled back. Both constructors build the same scaled,
 * rotating Cell sprite; the second one also stores price.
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
    class DecreaseSize : Modificator
    {
        public int duration;

        public int price;

        private CCFiniteTimeAction act;

        private Level level;

        public DecreaseSize(CCPoint position, int duration, float rad)
        {
            this.duration = duration;
            this.radius = rad;
            this.Position = position;
            this.Skin = new CCSprite("Cell");
            float width = Skin.ContentSize.Width;
            float height = Skin.ContentSize.Height;
            this.Skin.ScaleX = (2f * this.radius / width);
            this.Skin.ScaleY = (2f * this.radius / height);
            this.AddChild(this.Skin);
            this.AddAction(new CCRepeatForever(new CCRotateBy(2f, 360f)), false);
        }

        public DecreaseSize(CCPoint position, int duration, float rad, int price)
        {
            this.price = price;
            this.duration = duration;
            this.radius = rad;
            this.Position = position;
            this.Skin = new CCSprite("Cell");
            float width = Skin.ContentSize.Width;
            float height = Skin.ContentSize.Height;
            this.Skin.ScaleX = (2f * this.radius / width);
            this.Skin.ScaleY = (2f * this.radius / height);
            this.AddChild(this.Skin);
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
			this.level = level;
            level.Modificators.Remove(this);
            this.RemoveFromParent();
            // The collision radius changes only in the callbacks: radius 20 becomes 10 once the 2
            // s shrink ends, and goes back to 20 after the tint and the rescale, about 103 s after
            // contact.
            act = new CCScaleBy(2f, 0.5f);
			level.Balls[0].RunAction(
				new CCSequence(
					act,
					new CCCallFunc(delegate {
						ball.Radius = ball.Radius / 2;
					}),
					new CCTintTo(100f, Color.R, Color.G, Color.B),
					new CCScaleTo(1f, 1f),
					new CCCallFunc(delegate {
						ball.Radius = ball.Radius * 2;
					})
				)
			);
            level.Children.Remove(this);
        }
    }
}
