/*
 * A projectile that moves a fixed distance each scheduled frame along a heading given in degrees.
 * It removes itself from its Level when it hits a ball or leaves the visible area. The constructor
 * turns the heading into a velocity, OnStep applies it, and CheckCollision, which receives a ball,
 * kills that ball on a hit.
 */
using System;
using System.Collections.Generic;
using CocosSharp;

namespace TaltaVan.Logic.LevelObjects
{
    public class Bullet : LevelObject
    {
        private CCPoint vel;

        public Bullet(float angle)
        {
            float speed = 5f;
            float theta = CocosSharp.CCMathHelper.ToRadians(angle);
            float angleX = (float)Math.Cos(theta);
            float angleY = (float)Math.Sin(theta);

            // Sine goes to X and cosine to Y, so 0 degrees points up and angles turn clockwise, as
            // node rotation does; 90 gives (5, 0).
            vel = new CCPoint(speed * angleY, speed * angleX);

            base.Schedule(OnStep);
        }

        private void OnStep(float dt)
        {
            // The step is not scaled by dt, so speed depends on frame rate.
            Position += vel;
        }

        public override bool CheckCollision(LevelObject ball, Level level)
        {
            if (ball is Ball)
            {
                var b = ball as Ball;
                // Only the ball's radius counts, so the bullet's centre must be inside the ball.
                bool hit = CCPoint.Distance(b.Position, Position) < b.Radius;
                if (hit || !VisibleBoundsWorldspace.ContainsPoint(Position))
                {
                    if (hit)
                        b.Dead(this);
                    try
                    {
                        var lvel = Parent as Level;
                        lvel.LevelObjects.Remove(this);
                        RemoveFromParent();
                    }
                    catch(Exception) { }
                }
            }
            return base.CheckCollision(ball, level);
        }
        protected override void Draw()
        {
            CCDrawingPrimitives.Begin();
            CCDrawingPrimitives.DrawCircle(new CCPoint(0, 0), 5, 0, 4, false, CCColor4B.Blue);
            CCDrawingPrimitives.End();
            base.Draw();
        }
    }
}
