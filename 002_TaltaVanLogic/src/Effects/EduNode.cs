/*
 * Plays a looping tutorial gesture: a dashed line from Origin to Destination, a hand sprite that
 * presses at Origin and slides to Destination, and a solid stroke that grows from Origin to the
 * hand while it slides. The constructor only builds the two draw nodes and the hand. Run, or
 * onstep when Level.LetItGo is set, adds them as children, draws the dashes once and starts the
 * hand's repeating action, which schedules and unschedules DrawLineToHand on each loop. Reset
 * stops that loop and puts the hand back at Origin with its starting scale.
 */
using CocosSharp;
using System;

namespace TaltaVan.Logic.Effects
{
    public class EduNode : CCLayer
    {
        public CCPoint Origin { get; set; }
        public CCPoint Destination { get; set; }

        public CCColor4B LineColor { get; set; }
        /// <summary>
        /// Half the stroke thickness: every quad is offset this far on each side of its centre
        /// line.
        /// </summary>
        private float BrushWidth { get; set; }

        private CCSprite Hand;
        private CCDrawNode solidLineDrawNode;
        private CCDrawNode LineNode;

        public EduNode(CCPoint StartPoint, CCPoint EndPoint, CCColor4B LineColor, float LineWidth)
        {
            Origin = StartPoint;
            Destination = EndPoint;
            BrushWidth = LineWidth;
            this.LineColor = LineColor;

            LineNode = new CCDrawNode();
            // Both draw nodes blend with premultiplied alpha (source factor one), which is why
            // SetLineOpacity scales the RGB channels by the alpha.
            LineNode.BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);

            solidLineDrawNode = new CCDrawNode();
            solidLineDrawNode.BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);

            Hand = new CCSprite("TutorialHand.png");
            // With this anchor, Position refers to a point near the sprite's top-right corner
            // rather than its centre.
            Hand.AnchorPoint = new CCPoint(0.9f, 0.9f);
            Hand.Scale = 0.6f;
            // Atan2 gets the X difference first, so the angle is measured from the vertical axis
            // for the vector from Destination to Origin, and 45 degrees is added; giving RotationY
            // the same value keeps the rotation free of skew.
            Hand.RotationX = CCMathHelper.ToDegrees((float)Math.Atan2(Origin.X - Destination.X, Origin.Y - Destination.Y)) + 45;
            Hand.RotationY = Hand.RotationX;
            Hand.Position = Origin;
        }
        public void Run()
        {
            this.AddChild(LineNode);
            this.AddChild(solidLineDrawNode);
            LineMergeOn();
            this.AddChild(Hand);
            // 40 is the dash length, and drawLine leaves gaps of the same length between dashes.
            drawLine(40);
            RunHandAnimation();
        }
        private void onstep(float dt)
        {
            // Does the same setup as Run only when the level flag is raised, and clears the flag
            // so the setup happens once.
            if (Level.LetItGo == true)
            {
                Level.LetItGo = false;
                this.AddChild(LineNode);
                this.AddChild(solidLineDrawNode);
                LineMergeOn();
                this.AddChild(Hand);
                drawLine(40);
                RunHandAnimation();
            }
            // Unscheduled after its first call, whether or not the flag was set.
            Unschedule(onstep);
        }
        /// <summary>
        /// The colour is premultiplied by the new alpha, as the blending expects, and the dashed
        /// line is redrawn to pick it up.
        /// </summary>
        public void SetLineOpacity(byte A)
        {
            // Example: R = 200 with A = 128 gives 200 * 128 / 255 = 100 after integer division.
            LineColor = new CCColor4B((byte)(LineColor.R * A / 255), (byte)(LineColor.G * A / 255), (byte)(LineColor.B * A / 255), A);
            Hand.BlendFunc = CCBlendFunc.NonPremultiplied;
            Hand.Opacity = 200;
            drawLine(40);
        }
        private void DrawLineToHand(float obj)
        {
            // Cleared every frame so only the stroke to the hand's current position remains.
            solidLineDrawNode.Clear();

            CCPoint p1, p2, p3, p4;
            var orig = Origin;
            var dest = Hand.Position;

            {
                var p20x = orig.X;
                var p20y = orig.Y;

                var p21x = dest.X;
                var p21y = dest.Y;

                // With angle = π/2 − θ, the offset (−cos angle, sin angle) equals (−sin θ, cos θ),
                // the unit normal of the segment; p1 to p4 are its two ends pushed BrushWidth to
                // either side.
                var angle = Math.PI / 2 - Math.Atan2(dest.Y - orig.Y, dest.X - orig.X);

                p1 = new CCPoint((float)(p20x - BrushWidth * Math.Cos(angle)), (float)(p20y + BrushWidth * Math.Sin(angle)));
                p2 = new CCPoint((float)(p20x + BrushWidth * Math.Cos(angle)), (float)(p20y - BrushWidth * Math.Sin(angle)));

                p3 = new CCPoint((float)(p21x - BrushWidth * Math.Cos(angle)), (float)(p21y + BrushWidth * Math.Sin(angle)));
                p4 = new CCPoint((float)(p21x + BrushWidth * Math.Cos(angle)), (float)(p21y - BrushWidth * Math.Sin(angle)));

                // The order p1, p2, p4, p3 runs round the quad so the outline does not cross
                // itself.
                this.solidLineDrawNode.DrawPolygon(new[] { p1, p2, p4, p3 }, 4, LineColor, 0, LineColor);
            }
        }
        public void LineMergeOn()
        {
        }
        public void RunHandAnimation()
        {
            // Scale is captured when the call is made; with the constructor's 0.6, the press
            // shrinks the hand to 0.4 and the later CCScaleTo restores 0.6.
            var prevScale = Hand.ScaleX;
            // Each loop: redraw the solid stroke every frame, move to Origin in 1 s, press, slide
            // to Destination in 1 s, hold 2 s with a move to the current spot, stop and clear the
            // stroke, release while fading out, jump back to Origin and fade in to 200.
            Hand.RunAction(new CCRepeatForever(new CCSequence(
                new CCCallFunc(() => Schedule(DrawLineToHand)),
                new CCMoveTo(1, Origin),
                new CCScaleTo(0.3f, prevScale - 0.2f),
                new CCMoveTo(1, Destination),
                new CCMoveTo(2, Destination),
                new CCCallFunc(() => Unschedule(DrawLineToHand)),
                new CCCallFunc(() => solidLineDrawNode.Clear()),
                new CCSpawn(new CCScaleTo(0.3f, prevScale), new CCFadeTo(0.3f, 0)),
                new CCCallFunc(() => Hand.Position = Origin),
                new CCFadeTo(0.5f, 200))));
        }

        private void drawLine(float dashLength)
        {
            LineNode.Clear();
            var p0x = Origin.X;
            var p0y = Origin.Y;
            var to = new CCPoint(p0x, p0y);
            var length = CCPoint.Distance(Origin, Destination);
            var delta = new CCPoint((Destination - to));
            // The unit direction is multiplied by dashLength, so each dash is dashLength long.
            var increment = delta.X / length * dashLength;
            var increment_y = delta.Y / length * dashLength;

            float alpha = 0.5f;

            var prev = Origin;
            // prev advances by increment / alpha, which is two dash lengths, on each pass.
            // Example: length 200 and dash 40 give i = 0, 1, 2 and dashes at 0–40, 80–120 and
            // 160–200.
            for (var i = 0f; i <= length / dashLength * alpha; i++)
            {
                var next = new CCPoint(prev.X + increment, prev.Y + increment_y);

                var angle = Math.PI / 2 - Math.Atan2(next.Y - prev.Y, next.X - prev.X);

                var p20x = prev.X;
                var p20y = prev.Y;

                var p21x = next.X;
                var p21y = next.Y;

                CCPoint p1, p2, p3, p4;

                p1 = new CCPoint((float)(p20x - BrushWidth * Math.Cos(angle)), (float)(p20y + BrushWidth * Math.Sin(angle)));
                p2 = new CCPoint((float)(p20x + BrushWidth * Math.Cos(angle)), (float)(p20y - BrushWidth * Math.Sin(angle)));

                p3 = new CCPoint((float)(p21x - BrushWidth * Math.Cos(angle)), (float)(p21y + BrushWidth * Math.Sin(angle)));
                p4 = new CCPoint((float)(p21x + BrushWidth * Math.Cos(angle)), (float)(p21y - BrushWidth * Math.Sin(angle)));

                this.LineNode.DrawPolygon(new[] { p1, p2, p4, p3 }, 4, LineColor, 0, LineColor);
                prev = new CCPoint(prev.X + (increment / alpha), prev.Y + (increment_y / alpha));
            }

        }
        internal void Reset()
        {
            Hand.Position = Origin;
            // Restores the constructor's scale directly rather than the value captured by
            // RunHandAnimation.
            Hand.ScaleX = 0.6f;
            Hand.ScaleY = 0.6f;
            Hand.StopAllActions();
            // Stops the per-frame DrawLineToHand callback, which the stopped action would
            // otherwise never unschedule.
            this.UnscheduleAll();
            solidLineDrawNode.Clear();
        }
    }
}
