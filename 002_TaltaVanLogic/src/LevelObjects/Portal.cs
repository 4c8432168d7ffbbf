/*
 * Defines a linked pair of portals drawn as red and blue circle outlines; a Ball that touches one
 * is moved to just outside the other. CheckCollision picks the exit side from where the ball stood
 * relative to the entry portal, so the ball comes out on the far side as if it had passed through.
 * The method returns false in every case, including after a move.
 */
using System;
using CocosSharp;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using CocosDenshion;

namespace TaltaVan.Logic.LevelObjects
{
    class Portal : LevelObject
    {
        public CCPoint portalBlue { get; set; }
        public CCPoint portalRed { get; set; }
        public int Radius { get; set; }
        private bool isActive;
        /// <summary>
        /// The red centre comes first in the parameter list and the blue centre second.
        /// </summary>
        public Portal(CCPoint RedPortal, CCPoint BluePortal, int Radius)
        {
            this.portalBlue = BluePortal;
            this.portalRed = RedPortal;
            this.Radius = Radius;
            this.isActive = true;
            Draw();
            Schedule(OnStep);
        }
        LevelObject Meta;
        private void OnStep(float dt)
        {
        }
        public override bool CheckCollision(LevelObject ball, Level level)
        {
            if (ball is Ball)
            {
                // Blue is tested first; red is tested only when the ball is not touching blue.
                if (CCPoint.Distance(ball.Position, portalBlue) <= ball.Radius + Radius)
                {
                    // Both axes follow the same rule: a ball below or left of the entry portal
                    // leaves above or right of the exit, and the reverse, offset by Radius +
                    // ball.Radius on each axis.
                    if (portalBlue.Y > ball.PositionY)
                    {
                        if (portalBlue.X > ball.PositionX)
                        {
                            (ball as Ball).SetNewPosition(portalRed.X + Radius + ball.Radius,
                                portalRed.Y + Radius + ball.Radius);
                        }
                        else
                        {
                            (ball as Ball).SetNewPosition(portalRed.X - Radius - ball.Radius,
                                portalRed.Y + Radius + ball.Radius);
                        }
                    }
                    else
                    {
                        // Example: Radius 20 and ball radius 10 put the ball 30 units off on each
                        // axis, about 42 from the exit centre, outside that portal's 30-unit
                        // trigger distance on the next check.
                        if (portalBlue.X > ball.PositionX)
                        {
                            (ball as Ball).SetNewPosition(portalRed.X + Radius + ball.Radius,
                                portalRed.Y - Radius - ball.Radius);
                        }
                        else
                        {
                            (ball as Ball).SetNewPosition(portalRed.X - Radius - ball.Radius,
                                portalRed.Y - Radius - ball.Radius);
                        }
                    }
                }
                else if (CCPoint.Distance(ball.Position, portalRed) <= ball.Radius + Radius)
                {
                    // Mirrors the blue branch with the portals swapped, so the ball is placed
                    // beside blue.
                    if (portalRed.Y > ball.PositionY)
                    {
                        if (portalRed.X > ball.PositionX)
                        {
                            (ball as Ball).SetNewPosition(portalBlue.X + ball.Radius + Radius,
                                portalBlue.Y + ball.Radius + Radius);
                        }
                        else
                        {
                            (ball as Ball).SetNewPosition(portalBlue.X - (ball.Radius + Radius),
                                portalBlue.Y + ball.Radius + Radius);
                        }
                    }
                    else
                    {
                        if (portalRed.X > ball.PositionX)
                        {
                            (ball as Ball).SetNewPosition(portalBlue.X + ball.Radius + Radius,
                                portalBlue.Y - (ball.Radius + Radius));
                        }
                        else
                        {
                            (ball as Ball).SetNewPosition(portalBlue.X - (ball.Radius + Radius),
                                portalBlue.Y - (ball.Radius + Radius));
                        }
                    }
                }
            }
            // The caller gets false whether or not the ball was moved.
            return false;
        }

        protected override void Draw()
        {
            CCDrawingPrimitives.Begin();
            // Draws outlines only, 100 segments each, at the portal centres in this node's space.
            CCDrawingPrimitives.DrawCircle(portalRed, Radius, 0, 100, false, CCColor4B.Red);
            CCDrawingPrimitives.DrawCircle(portalBlue, Radius, 0, 100, false, CCColor4B.Blue);
            CCDrawingPrimitives.End();
            base.Draw();
        }


    }
}
