/*
 * A turret that wanders randomly, turns to track a ball inside its detection radius and fires a
 * Bullet every 0.3 seconds. Once any ball touches its switch rectangle, it stops for good. step
 * runs each frame to check the switch, rotate the turret and choose a target; MakeShot reads the
 * shooting and isActive flags kept by step.
 */
using System;
using System.Collections.Generic;
using CocosSharp;
using Microsoft.Xna.Framework;

namespace TaltaVan.Logic.LevelObjects
{
    internal class Turel : LevelObject
    {
        bool shooting = true;

        private CCPoint barrelFrom = new CCPoint(-10, 0);
        private CCPoint barrelTo = new CCPoint(10, 45);
        private Level level;
        private int detectionRadius;
        private Ball TargetBall;
        float length =45f;
        private bool isActive;
        private CCRect Togle;
        CCSprite togle;
        /// <summary>
        /// level.Balls must hold at least one ball here. The switch sprite is added to the level
        /// rather than to the turret, so it does not rotate with it.
        /// </summary>
        public Turel(CCPoint position, int DetectionRadius, Level level, CCRect ToggleLocation)
        {
            Rotation = 0;
            Position = position;
            this.detectionRadius = DetectionRadius;
            Schedule(step);

            Schedule(MakeShot, 0.3f);

            isActive = false;
            this.level = level;
            TargetBall = level.Balls[0];
            Togle = ToggleLocation;
            togle = new CCSprite("LaserSwitchOn.png");
            togle.Position = Togle.Center;
            level.AddChild(togle);
        }

        public bool Contact(Ball ball, Level level)
        {
            // While a ball overlaps the rectangle, this runs every frame and swaps in a fresh off
            // sprite each time. shooting never becomes true again.
            if (ball.BoundingBox.IntersectsRect(Togle))
            {
                isActive = false;
                level.RemoveChild(togle, true);
                 togle = new CCSprite("LaserSwitchOff.png");
                 togle.Position = Togle.Center;
                shooting = false;
                level.AddChild(togle);
                
            }
            return true;
        }

        private CCRotateBy freeAction;
        private void step(float dt)
        {
            foreach (var ball in level.Balls)
            {
                Contact(ball, level);
            }

            if (shooting)
            {
                if (!isActive)
                {
                    // A new random turn starts only after the previous one has finished, when no
                    // action is running.
                    if (freeAction == null)
                    {
                        freeAction = new CCRotateBy(CCRandom.GetRandomInt(0, 3) + CCRandom.Float_0_1(), CCRandom.GetRandomInt(-360, 360));
                        RunAction(freeAction);
                    }

                    if (NumberOfRunningActions == 0) freeAction = null;
                }
                else
                {
                    if (TargetBall != null)
                    {
                        // Both branches below reduce to 180 minus this angle. A ball straight
                        // above the turret gives atan2 of -90, so angle is -180 and Rotation is
                        // 360, pointing up; a ball to the right gives Rotation 90.
                        var angle = CCMathHelper.ToDegrees((float)Math.Atan2(Position.Y - TargetBall.PositionY, PositionX - TargetBall.PositionX)) - 90.0f;

                        if (angle < 90)
                        {
                            angle = Math.Abs(90.0f - angle) + 90.0f;
                        }
                        else if (angle > 90)
                        {
                            angle = 90 - Math.Abs(90.0f - angle);
                        }
                        Rotation = angle;
                    }
                }
            }


            // The range check runs after aiming, so aiming uses the previous frame's target. While
            // any ball stays in range, the current target is kept, even if it has left the range;
            // a new target is picked only when there was none.
            var balls = new List<Ball>();
            foreach (var ball in level.Balls)
            {
                if (CCPoint.Distance(ball.Position, Position) < detectionRadius)
                {
                    balls.Add(ball);
                }
            }

            if (balls.Count == 0)
            {
                isActive = false;
                TargetBall = null;
            }
            else
            {
                isActive = true;
                if (TargetBall == null)
                {
                    TargetBall = balls[0];
                }
            }
        }

        private void MakeShot(float dt)
        {
            if (shooting && isActive)
            {
                var bullet = new Bullet(RotationX);
                // The bullet starts 45 units along the barrel, at its tip, using the same
                // sine-to-X convention as Bullet.
                bullet.Position = Position + new CCPoint(length * (float)Math.Sin(MathHelper.ToRadians(RotationX)), length * (float)Math.Cos(MathHelper.ToRadians(RotationX)));
                level.AddChild(bullet);
                // Adding the bullet to LevelObjects lets the level's collision checks reach it;
                // Bullet.CheckCollision removes it from both places.
                level.LevelObjects.Add(bullet);
            }
        }

        protected override void Draw()
        {
            CCDrawingPrimitives.Begin();
            // The drawing shows a body circle, the detection radius and the barrel rectangle
            // pointing along local +Y.
            CCDrawingPrimitives.DrawCircle(CCPoint.Zero,20, 0, 100, false, CCColor4B.Blue);
            CCDrawingPrimitives.DrawCircle(CCPoint.Zero,detectionRadius, 0, 100, false, CCColor4B.Blue);
            CCDrawingPrimitives.DrawSolidRect(barrelFrom,barrelTo, CCColor4B.Gray);
            CCDrawingPrimitives.End();
            base.Draw();
        }
    }
}
