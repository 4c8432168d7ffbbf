/*
 * A laser whose switch turns back on by itself. Touching the toggle rectangle switches it off,
 * swaps in the off-switch sprite and schedules OnAgain after OnTime seconds. OnAgain makes the
 * laser active again, counts it in the shared active-laser total, restarts the buzz if it had
 * stopped and shows the on-switch sprite. The beam still kills only while Active, which is checked
 * after the switch.
 */
using CocosDenshion;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.Menu;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.Modificators
{
    class LazerOnInTime : Lazer
    {
        private float delay;

        public LazerOnInTime(CCPoint center, CCPoint distance, CCPoint ray, CCRect ToggleLocation, float OnTime)
            : base(center, distance, ray, ToggleLocation)
        {
            delay = OnTime;
        }

        public void OnAgain(float dt)
        {
            Active = true;
            RemoveChild(togle, true);
            togle = new CCSprite("LaserSwitchOn.png");
            GameIsPausedLayer.anylazer++;
            if (Audio.lazerplay == false)
            {
                Audio.lazerplay = true;
                Audio.LazerBzz.Play(true);
            }
            togle.Position = Togle.Center;
            AddChild(togle);
        }

        public override bool Contact(Ball ball, Level level)
        {
            // As in the base class, the square is sized by this laser's radius field and centred
            // on the ball.
            var body = new CCRect(ball.PositionX - radius, ball.PositionY - radius, 2 * radius, 2 * radius);
            if (body.IntersectsRect(Togle))
            {
                if (this.Active)
                {
                    CCSimpleAudioEngine.SharedEngine.PlayEffect("sounds/Others/LazerOff.wav", false);
                    GameIsPausedLayer.anylazer--;
                }
                // The shared buzz stops only when no other laser is active.
                if (GameIsPausedLayer.anylazer == 0)
                {
                    Audio.LazerBzz.Stop();
                    Audio.lazerplay = false;
                }

                Active = false;
                RemoveChild(togle, true);
                togle = new CCSprite("LaserSwitchOff.png");
                togle.Position = Togle.Center;
                AddChild(togle);
                // The delay is measured from this call.
                ScheduleOnce(OnAgain, delay);
      }
            if (Active && Polygon.isCross(Center, Ray, ball))
            {
                CCSimpleAudioEngine.SharedEngine.PlayEffect("sounds/LevelObjects/Lazer.wav", false);
                ball.Dead(this);
            }
            return true;
        }
    }
}
