/*
 * A pickup that, in a time-mode level, temporarily doubles the player's ball. Contact stores the
 * touching ball. Reaction removes the pickup from the level's modificators and runs a timed grow,
 * tint and shrink sequence on the level's first ball. OnStep and BackSize form a separate
 * frame-counted path: on the 500th call the first ball is scaled back, and the touched ball's
 * radius is halved. The done flag keeps OnStep from halving it again once BackSize has.
 */
using System;
using System.Collections.Generic;
using CocosDenshion;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.TimeMode;
using TaltaVan.Logic.Menu;



namespace TaltaVan.Logic.Modificators
{
    class IncreaseSize : Modificator
    {
        public float Price;
        private CCFiniteTimeAction act;
        Ball touchedBall;
        public Ball Fakeball;
        private Level level;
        public int timestamp;
        public IncreaseSize(CCPoint position, float price, float rad)
        {
            this.radius = rad;
            this.Position = position;
            Skin = new CCSprite("Cell");
            float width = Skin.ContentSize.Width;
            float height = Skin.ContentSize.Height;
            // Makes the drawn width and height equal the diameter; radius 20 on a 40-pixel texture
            // gives scale 1.
            Skin.ScaleX = (2 * radius) / width;
            Skin.ScaleY = (2 * radius) / height;
            this.AddChild(Skin);
            this.AddAction(new CCRepeatForever(new CCRotateBy(2, 360)));
        }

        public override bool Contact(Ball ball, Level level)
        {
            if (Lazer.Rast(ball.Position, this.Position) <= (ball.Radius + radius))
            {
                touchedBall = ball;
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
                act = new CCScaleBy(2, 2f);
                act.Tag = 0;
                var Player = level.Balls[0];
                // Over 2 s the sprite doubles and then the collision radius doubles to match. The
                // tint runs 4 s, the sprite returns to scale 1 over 1 s, and the radius is halved
                // back. The radius changes act on the touching ball while the animation runs on
                // Balls[0].
                Player.RunAction(new CCSequence(act, new CCCallFunc(()=>{ball.Radius *= 2;}), new CCTintTo(4,Color.R,Color.G,Color.B), new CCScaleTo(1,1), new CCCallFunc(() => { ball.Radius /=2; })));
                RemoveFromParent(true);
            }
            Audio.PlayModificator();
        }
        void BackSize(float dt)
        {
            this.done = true;
            touchedBall.Radius = touchedBall.Radius / 2;
        }
        bool done;
        public void OnStep(float dt)
        {
            timestamp++;
            if (timestamp >= 500)
            {
                if (level is TimeModeLevel && timestamp == 500)
                {
                    try { 
                    act = new CCScaleTo(2, 1f);
                    level.Balls[0].AddAction(act, false);
                    this.level.ScheduleOnce(BackSize,2);
                    }catch (Exception)
                    {

                    }
                }
                if (this.level.GetActionState(0) != null)
                    if (this.level.GetActionState(0).IsDone && done != true)
                    {
                        done = true;
                        touchedBall.Radius /= 2;
                        RemoveFromParent(true);
                    }
            }
        }
    }
}
