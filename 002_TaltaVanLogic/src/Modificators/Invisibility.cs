/*
 * A pickup that, in a time-mode level, hides the level's first ball for a while. Reaction removes
 * the pickup from the level's modificator list and child collection, hides the ball and schedules
 * OnStep. OnStep counts its own calls and shows the ball again on the 400th.
 */
using System.Collections.Generic;
using CocosSharp;
using CocosDenshion;
using TaltaVan.Logic;
using TaltaVan.Logic.TimeMode;
using TaltaVan.Logic.Menu;

namespace TaltaVan.Logic.Modificators
{
    class Invisibility : Modificator
    {
        public float Price;
        private CCAction act;
        public Ball Fakeball;
        private Level level;
        public int timestamp;
        public Invisibility(CCPoint position, float price, float rad)
        {
            this.radius = rad;
            this.Position = position;
            Skin = new CCSprite("ball-standard.png");
            AddChild(Skin);
            this.AddAction(new CCRepeatForever(new CCRotateBy(3, 360)));
            float width = Skin.ContentSize.Width;
            float height = Skin.ContentSize.Height;
            // Sizes the skin so its width and height equal the pickup's diameter.
            Skin.ScaleX = (2 * radius) / width;
            Skin.ScaleY = (2 * radius) / height;
        }

        public override bool Contact(Ball ball, Level level)
        {
            if (Lazer.Rast(ball.Position, this.Position) <= (ball.Radius + radius))
            {
                return true;
            }
            else
                return false;
        }

        public override void Reaction(Ball ball, Level level)
        {
            this.level = level;
            if (level is TimeModeLevel)
            {
                var lev = level as TimeModeLevel;
                lev.Modificators.Remove(this);
                level.Balls[0].Visible = false;
                level.Children.Remove(this);
                this.Schedule(OnStep);
            }
            // The sound plays on every Reaction, while the hiding happens only in a time-mode
            // level.
            Audio.PlayModificator();
        }
        public void OnStep(float dt)
        {
            timestamp++;
            // The delay is counted in scheduler calls, not in seconds.
            if (timestamp >= 400)
            {
                // The equality check makes the ball visible exactly once, even though OnStep keeps
                // running; once the time has run out the level holds no ball.
                if (level is TimeModeLevel && timestamp == 400 && level.Balls.Count > 0)
                {
                    level.Balls[0].Visible = true;
                }
            }
        }
    }
}
