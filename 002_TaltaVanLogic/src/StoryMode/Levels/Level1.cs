/*
 * Sets up the first story level: two triangular walls in the left corners, one ball at (410,50), a
 * goal zone on the right, text sprites and a hand-animation hint (eduNode). Every frame, OnStep
 * turns an empty node attached to the ball toward the goal, and hides it while the ball overlaps
 * the goal. The touch handlers drive a second hint, the "hold" sprite. TouchesBegan records the
 * start point. TouchesMoved hides the hand hint and, after each stroke longer than 60 units,
 * slides the hold sprite away from the stroke. TouchesEnded fades the hold sprite out and brings
 * the hand animation back after 3 seconds.
 */
using CocosSharp;
using TaltaVan.Logic.Effects;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;
using System;
using System.Collections.Generic;

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level1: StoryLevel
    {
        /// <summary>
        /// Empty node parented to Balls[0], so it moves with the ball; OnStep only sets its
        /// rotation and visibility.
        /// </summary>
        private CCNode arrow;
        /// <summary>
        /// Hint sprite that follows the finger's strokes; it starts at opacity 0 and is faded in on
        /// the first qualifying stroke of each touch.
        /// </summary>
        private CCSprite hold;
        /// <summary>
        /// True once hold has been faded in during the current touch, so CCFadeIn is queued only
        /// once per touch; TouchesEnded clears it.
        /// </summary>
        private bool startedtouch = false;
        /// <summary>
        /// Angle in radians of the last stroke against the x axis, always between 0 and pi/2
        /// because it is taken from absolute differences, and that stroke's length.
        /// </summary>
        private double alfa, strokeLength;
        /// <summary>
        /// Distance of the finger from prev, as recorded on the previous move event.
        /// </summary>
        private float distance;
        private CCPoint prev = new CCPoint(0,0);
        private float koef = -5f;
        
        public Level1()
        {
            hold = new CCSprite("TEXThold.png"); 
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[] {  10 });
            WallFillColor = CCColor4B.Transparent;
            WallBorderColor = new CCColor4B(59, 82, 164, 255);
            hold.Position = new CCPoint(400f, 240f);
            hold.Scale = 2;
            hold.Opacity = 0;
            LevelTag = 0;
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(0f, 480f),
                    new CCPoint(0f, 240f),
                    new CCPoint(240f, 480f),
                }
            });

            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(0f, 240f),
                    new CCPoint(0f, 0f),
                    new CCPoint(240f, 0f),
                }
            });
            eduNode = new EduNode(new CCPoint(150, 150), new CCPoint(450, 450), CCColor4B.Blue, 6);
            eduNode.SetLineOpacity(100);
            AddChild(eduNode, 1);
            Balls.Add(new Ball(new CCPoint(410, 50), new CCPoint(0, -9f), dotsController, 35, new CCSprite(GetBallForZone), _world));
            SaveZone = new SaveZone(true, 35, 1, this) { Position = new CCPoint(710f, 240f) };
            this.AddChild(new CCSprite("TEXTwall.png")
            {
                Position = new CCPoint(93f, 100f),
                Rotation = -135f,
            });
            this.AddChild(new CCSprite("TEXTwall.png")
            {
                Position = new CCPoint(98f, 396f),
                Rotation = -45f,
            });
            this.AddChild(new CCSprite("TEXTdrawtheline.png")
            {
                Position = new CCPoint(200f, 284f),
                Rotation = -45f,
            });
            this.AddChild(new CCSprite("TEXTgethere.png")
            {
                Position = new CCPoint(698f, 215f),
                AnchorPoint = CCPoint.AnchorMiddleBottom
            });
            this.AddChild(hold,1);
            arrow = new CCNode();
            // OnStep runs every frame from now on and reads Balls[0] and SaveZone, so both must be
            // set before the first frame.
            Schedule(OnStep);
            Balls[0].AddChild(arrow);
            // This assignment replaces the zone at (710,240) above, so OnStep measures against
            // this one at (700,240).
            SaveZone = new SaveZone(true, 50, 1, this)
            {
                Position = new CCPoint(700f, 240f)
            }; AddLevelLabel();
            AddAll();
            Color = CCColor3B.White;
        }

        void OnStep(float obj)
        {
            // Degrees of the direction from the goal to the ball, in the range (-180, 180].
            float angle =  CCMathHelper.ToDegrees((float)Math.Atan2(Balls[0].PositionY-SaveZone.PositionY, Balls[0].PositionX-SaveZone.PositionX));
            // Both branches reduce to 180 minus the angle, and at exactly 90 that formula also
            // gives 90, so the result is 180 - angle in [0, 360). Example: a ball directly left of
            // the goal gives 180, so 0; a ball directly below gives -90, so 270.
            if(angle < 90)
            {
                angle = Math.Abs(90 - angle) + 90;
            }else if (angle > 90)
            {
                angle = 90 - Math.Abs(90 - angle);
            }
            // Hidden while the ball and goal circles overlap, that is, while their centres are
            // closer than the sum of the radii.
            if (CCPoint.Distance(SaveZone.Position, Balls[0].Position) < Balls[0].Radius + SaveZone.Radius)
            {
                arrow.Visible = false;
            }
            else
            {
                arrow.Visible = true;
            }
            arrow.RotationX = angle;
            arrow.RotationY = angle;
        }

        public override void TouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
            base.TouchesEnded(touches, touchEvent);
            hold.AddAction(new CCFadeOut(0.2f));
            hold.Opacity = 0;
            // Cleared so the first stroke of the next touch fades hold in again.
            startedtouch = false;
            // Three seconds after the finger lifts, the hand hint reappears.
            ScheduleOnce(ResetAnimation, 3f);
        }

        /// <summary>
        /// Shows the hand-animation hint again; TouchesMoved hides and resets it on every move.
        /// </summary>
        public void ResetAnimation(float dt)
        {
            eduNode.RunHandAnimation();
            eduNode.Visible = true;
        }

        public override void TouchesMoved(System.Collections.Generic.List<CCTouch> touches, CCEvent touchEvent)
        {
            base.TouchesMoved(touches, touchEvent); 
            // The hint is moved again only once the finger is more than 60 units from where it last
            // moved it; until then only that distance is recorded.
            if (distance > 60)
            {
                // Absolute differences keep alfa in [0, pi/2]; the branches below restore the
                // signs. A purely vertical stroke divides by zero, which yields infinity and so an
                // alfa of pi/2.
                alfa = Math.Atan(Math.Abs(touches[0].Location.Y - prev.Y) / Math.Abs(touches[0].Location.X - prev.X));
                strokeLength = Math.Abs(CCPoint.Distance(prev, touches[0].Location));
                CCMoveTo move;
                // Stays (0,0) only when the touch is exactly at prev, since then no branch
                // matches; the clamps then move it to the bottom-left limit.
                CCPoint dest = new CCPoint(0, 0);
                // koef is -5, so dest lies five times the last stroke length from prev, opposite
                // to the direction the finger moved. A stroke that is exactly horizontal or
                // vertical falls in the one case whose bound includes equality.
                if (prev.X < touches[0].Location.X && prev.Y <= touches[0].Location.Y)
                {
                    // Finger moved right and up, so dest lies down and left of prev. Example: prev
                    // (300,200) and touch at (360,280) give a stroke of 100, cos 0.6 and sin 0.8,
                    // so dest is (0,-200), which the clamps raise to the bottom-left limit.
                    dest = new CCPoint((float)(koef * strokeLength * Math.Cos(alfa) + prev.X), (float)(koef * strokeLength * Math.Sin(alfa) + prev.Y));
                }
                if (prev.X <= touches[0].Location.X && prev.Y > touches[0].Location.Y)
                {
                    dest = new CCPoint((float)(koef * strokeLength * Math.Cos(alfa) + prev.X), (float)(-koef * strokeLength * Math.Sin(alfa) + prev.Y));
                }
                if (prev.X > touches[0].Location.X && prev.Y >= touches[0].Location.Y)
                {
                    dest = new CCPoint((float)(-koef * strokeLength * Math.Cos(alfa) + prev.X), (float)(-koef * strokeLength * Math.Sin(alfa) + prev.Y));
                }
                if (prev.X >= touches[0].Location.X && prev.Y < touches[0].Location.Y)
                {
                    dest = new CCPoint((float)(-koef * strokeLength * Math.Cos(alfa) + prev.X), (float)(koef * strokeLength * Math.Sin(alfa) + prev.Y));
                }
                // These clamps keep hold's centre at least half its scaled width or height inside
                // each edge of the 800 by 480 area.
                if (dest.X > 800 - hold.ScaledContentSize.Width / 2)
                {
                    dest.X = 800 - hold.ScaledContentSize.Width / 2;
                }
                if (dest.Y > 480 - hold.ScaledContentSize.Height / 2)
                {
                    dest.Y = 480 - hold.ScaledContentSize.Height / 2;
                }
                if (dest.X < hold.ScaledContentSize.Width / 2)
                {
                    dest.X = hold.ScaledContentSize.Width / 2;
                }
                if (dest.Y < hold.ScaledContentSize.Height / 2)
                {
                    dest.Y = hold.ScaledContentSize.Height / 2;
                }
                // Each qualifying stroke queues a new 1.8 second move toward dest.
                move = new CCMoveTo(1.8f, dest);
                hold.AddAction(move);
                if (!startedtouch)
                {
                    hold.AddAction(new CCFadeIn(0.2f));
                    startedtouch = true;
                }
                // Distance is measured again from here, starting at zero.
                prev = touches[0].Location;
                distance = 0;
            }
            else
            {
                // Recorded here and checked on the next event, so the move happens one event after
                // the finger passes 60 units.
                distance = CCPoint.Distance(prev, touches[0].Location);
            }
            // Any movement hides and resets the hand hint; ResetAnimation brings it back after the
            // touch ends.
            eduNode.Visible = false;
            eduNode.Reset();
        }
        public override void TouchesBegan(List<CCTouch> touches, CCEvent touchEvent)
        {
            base.TouchesBegan(touches, touchEvent);
            // The first stroke's distance is measured from where the touch starts.
            prev=touches[0].Location;
        }

        /// <summary>
        /// Builds a scene holding a fresh Level1 layer; "new" hides the inherited member of the
        /// same name.
        /// </summary>
        new public static CCScene GameScene(CCWindow mainWindow)
        {
            CCScene scene = new CCScene(mainWindow);
            var layer = new Level1();
            scene.AddChild(layer);
            return scene;
        }
    }
}
