/*
 * Clock pickup that grants time and later takes some back. In a TimeModeLevel, Reaction removes
 * the pickup from the modificator list and from the level's children, adds 27 to timeleft and
 * schedules OnStep. OnStep counts its calls in timestamp; on the call where timestamp reaches 400
 * it subtracts 27 plus a value from 0 to 14. The net effect on timeleft is therefore between 0 and
 * -14.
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
    class FakeAddRandomTime : Modificator
    {
        /// <summary>
        /// A single generator per instance, used by OnStep for the extra penalty.
        /// </summary>
        private Random rand = new Random();

        public float Price;

        private CCAction act;

        public Ball Fakeball;

        private Level level;

        public int timestamp;

        public FakeAddRandomTime(CCPoint position, float price, float rad)
        {
            this.radius = rad;
            this.Position = position;
            this.Skin = new CCSprite("Clock");
            this.AddChild(this.Skin);
            this.AddAction(new CCRepeatForever(new CCRotateBy(2f, 360f)), false);
            float width = Skin.ContentSize.Width;
            float height = Skin.ContentSize.Height;
            this.Skin.ScaleX = (2f * this.radius / width);
            this.Skin.ScaleY = (2f * this.radius / height);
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

            if (level is TimeModeLevel)
            {
                TimeModeLevel timelvl = level as TimeModeLevel;
                timelvl.Modificators.Remove(this);
                timelvl.timeleft += 27;
                level.Children.Remove(this);
                this.Schedule(OnStep);
            }

            Audio.PlayModificator();
        }

        public void OnStep(float dt)
        {
            timestamp++;

            if (this.timestamp >= 400)
			{
				if (level is TimeModeLevel)
				{
					TimeModeLevel timelvl = level as TimeModeLevel;
					// The outer check lets every later call through, but only the call where
					// timestamp equals 400 subtracts, so the penalty applies once; the counter
					// keeps rising afterwards.
					if (this.timestamp == 400)
					{
						timelvl.timeleft -= 27 + rand.Next(0, 15);
					}
				}
			}
        }
    }
}
