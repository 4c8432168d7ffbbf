/*
 * A laser beam drawn from Center to Ray that kills any ball crossing it while Active; a ball
 * switches it off by touching the toggle rectangle. All lasers share one looping buzz.
 * GameIsPausedLayer.anylazer counts active lasers and Audio.lazerplay marks whether the buzz runs.
 * The constructor and Reset add to the count and start the buzz, while switching off subtracts and
 * stops it at zero. The static Rast and H give point distance and point-to-line distance for
 * contact tests.
 */
namespace TaltaVan.Logic.Modificators
{
    using System;
    using TaltaVan.Logic;
    using CocosSharp;
    using CocosDenshion;
    using TaltaVan.Logic.Walls;
    using TaltaVan.Logic.Menu;

    public class Lazer : Modificator
    {
        public CCPoint Ray;
        public CCPoint Center;
        public CCRect Togle;
        public CCSprite togle;
        public CCSprite stick;
        private CCSprite Light;
        public bool Active = true;
        CCColor4B color = new CCColor4B(255, 0, 0, 100);
        public Lazer(CCPoint center, CCPoint distance, CCPoint ray, CCRect ToggleLocation)
        {
            // Starting only when the flag is clear keeps a single buzz for any number of lasers.
            if (Audio.lazerplay == false)
            {
                Audio.lazerplay = true;
                Audio.LazerBzz.Play(true);
            }
            GameIsPausedLayer.anylazer++;
            Center = center;
            Ray = ray;
            Togle = ToggleLocation;
            stick = new CCSprite("Switch2.png");

            stick.Position = Togle.Center;
            stick.AnchorPoint = new CCPoint(0.5F, 0.5F);
            togle = new CCSprite("Switch1.png");
            togle.Position = Togle.Center;
            // The switch sprite takes half the rectangle's width: a 100-wide rectangle and a
            // 100-wide texture give scale 0.5.
            float toScale = 0.5f*(ToggleLocation.MaxX - ToggleLocation.MinX)/ togle.ContentSize.Width;
            stick.Scale = toScale;
            togle.Scale = toScale;
            this.AddChild(stick, 1);

            Light = new CCSprite("Switch3.png");
            Light.Position = Togle.Center + new CCPoint(0, togle.ScaledContentSize.Height);
            this.AddChild(Light);
            this.AddChild(togle);
            
            var raySprite = new CCSprite("Laser.png");
            raySprite.BlendFunc = CCBlendFunc.NonPremultiplied;
            raySprite.AnchorPoint = new CCPoint(0.3f,0.5f);
            raySprite.Position = new CCPoint(Ray);
            // Both branches work out to 180 minus the atan2 angle, and 90 is left as it is, which
            // is the same. With Center (100,100) and Ray (0,0), atan2 gives 45 and the sprite is
            // rotated 135.
            Double angle = CCMathHelper.ToDegrees((float) Math.Atan2(Center.Y - Ray.Y, Center.X - Ray.X));
            if (angle < 90)
            {
                angle = Math.Abs(90 - angle) + 90;
            }
            else
            {
                if (angle > 90)
                {
                    angle = 90 - Math.Abs(90 - angle);
                }
            }
            raySprite.RotationX = (float)angle;
            raySprite.RotationY = (float)angle;

            var centerSprite = new CCSprite("Laser.png");
            centerSprite.BlendFunc = CCBlendFunc.NonPremultiplied;
            centerSprite.AnchorPoint = new CCPoint(0.5f, 0.5f);
            centerSprite.Position = new CCPoint(Center);
            centerSprite.RotationX = raySprite.RotationX - 180;
            centerSprite.RotationY = raySprite.RotationX - 180;

            this.AddChild(raySprite);
            this.AddChild(centerSprite);
        }

        public void UpdateLightning()
        {
        }

        public override bool Contact(Ball ball, Level level)
        {
            
            // The test square is sized by this laser's own radius field, not the ball's, and
            // centred on the ball.
            var body = new CCRect(ball.PositionX - this.radius,ball.PositionY - this.radius, 2 * this.radius, 2 * this.radius);
            if (body.IntersectsRect(Togle))
            {
                if (Active)
                {
                    Audio.LazerOff.Play(false);
                    GameIsPausedLayer.anylazer--;
                    stick.RunAction(new CCEaseBounceIn(new CCRotateTo(0.5f, -90)));
                    Light.RunAction(new CCEaseBounceIn(new CCFadeOut(0.5f)));
                }
                Active = false;
                this.RemoveChild(togle,true);
                if (GameIsPausedLayer.anylazer==0)
                {
                    Audio.LazerBzz.Stop();
                    Audio.lazerplay = false;
                }

                togle.Position = Togle.Center;
                this.AddChild(togle);
            }
            // The toggle is handled first, so a ball that reaches the switch in the same call is
            // spared by the beam.
            if (Active && Polygon.isCross(Center, Ray, ball))
            {
                Audio.DeathByLazer.Play(false);
                ball.Dead(this);
            }
            return true;
        }

        public override void Reset()
        {
            // A laser that was switched off counts as active again, and restarts the buzz if it
            // stopped.
            if (!Active)
            {
                GameIsPausedLayer.anylazer++;
                if (Audio.lazerplay == false)
                {
                    Audio.lazerplay = true;
                    Audio.LazerBzz.Play(true);
                }
            }
            Active = true;
            this.RemoveChild(togle, true);
            Light.Opacity = 255;
            stick.RunAction(new CCEaseBounceIn( new CCRotateTo(0.5f,0)));
            togle.Position = Togle.Center;
            this.AddChild(togle);
        }

        protected override void Draw()
        {
            base.Draw();
            if (Active)
            {
                CCDrawingPrimitives.Begin();
                CCDrawingPrimitives.LineWidth = 2;
                CCDrawingPrimitives.DrawLine(Center, Ray, color);
                CCDrawingPrimitives.End();
            }
        }

        public static Double H(CCPoint x, CCPoint a, CCPoint b)
        {
            // Heron's formula gives the triangle's area, and twice the area over the base c is the
            // height, the distance from x to the line through a and b. For a=(0,0), b=(4,0),
            // x=(0,3): c=4, the sides are 3 and 5, p=6, the area is 6 and the height is 3. When a
            // equals b, c is 0 and the result is NaN.
            Double c = Rast(a, b);
            Double a1 = Rast(a, x);
            Double b1 = Rast(b, x);
            Double p = (c + a1 + b1) / 2;
            return 2 / c * Math.Sqrt(p * (p - c) * (p - a1) * (p - b1));
        }

        public static Double Rast(CCPoint a, CCPoint b)
        {
           return Math.Sqrt((a.X - b.X)*(a.X - b.X) + (a.Y - b.Y)*(a.Y - b.Y));
        }
    }
}
