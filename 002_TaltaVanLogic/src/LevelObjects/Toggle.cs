/*
 * A lever that turns off one or more ISwitcheble targets when a ball touches it, and animates its
 * stick and light the first time. CheckCollision does the switching and tells whether the ball
 * overlaps. Reset re-arms the visuals and the sound for the next attempt.
 */
using CocosSharp;
using Microsoft.Xna.Framework;

namespace TaltaVan.Logic.LevelObjects
{
    class Toggle : LevelObject
    {
        ISwitcheble[] _toSwitch;
        CCSprite togle;
        CCSprite stick;
        CCSprite Light;
        private bool active = true;
        /// <summary>
        /// The single-target form wraps its target in a one-element array. It uses a different base
        /// sprite and scale than the array form.
        /// </summary>
        public Toggle(CCPoint Position, int radius, ISwitcheble ToSwitch)
        {
            this.active = true;
            this.Position = Position;
            this.Radius = radius;
            this._toSwitch = new ISwitcheble[] { ToSwitch };
            stick = new CCSprite("Switch2.png");
            stick.AnchorPoint = new CCPoint(0.5f, 0.5f);
            togle = new CCSprite("Switch1.png");
            Light = new CCSprite("Switch3.png");
            // The light is placed using togle's height read before its Scale is set, so the
            // unscaled height is used.
            Light.Position = new CCPoint(0, togle.ScaledContentSize.Height);
            base.AddChild(Light);
            // z-order 1 keeps the stick drawn above the base and the light.
            base.AddChild(stick, 1);

            togle.Scale = 0.75f;
            stick.Scale = 0.7f;
            base.AddChild(togle);
        }
        public Toggle(CCPoint Position, int radius, ISwitcheble[] ToSwitch)
        {
            
            this.active = true;
            this.Position = Position;
            this.Radius = radius;
            this._toSwitch = ToSwitch;
            stick = new CCSprite("Switch2.png");
            stick.AnchorPoint = new CCPoint(0.5f, 0.5f);
            togle = new CCSprite("Switch.png");
            Light = new CCSprite("Switch3.png");
            Light.Position = new CCPoint(0, togle.ScaledContentSize.Height);
            base.AddChild(Light);
            base.AddChild(stick, 1);
            togle.Scale =  0.7f;
            stick.Scale =  0.7f;
            base.AddChild(togle);
        }
        public override void Reset()
        {
            
            active = true;
            // Removing and re-adding the base sprite keeps it in the child list. The stick bounces
            // back upright and the light is shown again at full opacity.
            this.RemoveChild(togle,true);
           
            stick.RunAction(new CCEaseBounceIn(new CCRotateTo(0.5f, 0)));
            base.AddChild(togle);
            Light.Opacity = 255;
        }

        public override bool CheckCollision(TaltaVan.Logic.LevelObjects.LevelObject ball, Level level)
        {
            
            
            // The ball touches the lever when the distance between centres is less than the sum of
            // both radii.
            if (CCPoint.Distance(ball.Position, this.Position) < this.Radius + ball.Radius)
            {
                // Targets are deactivated on every overlapping check, not only the first, so
                // Deactivate must tolerate repeated calls.
                foreach (var i in _toSwitch)
                {
                    i.Deactivate();
                    
                }
                // Sound and animation play only on the first contact since construction or Reset.
                if (active)
                {
                    Audio.LazerOff.Play(false);
                    active = false;
                    stick.RunAction(new CCEaseBounceIn(new CCRotateTo(0.5f, -90)));
                    Light.RunAction(new CCEaseBounceIn(new CCFadeOut(0.5f)));
                }
                active = false;
                
                return true;
            }
            return false;
        }
        public override void CollisionReaction(LevelObject ball, Level level)
        {
            base.CollisionReaction(ball, level);
        }
    }
}
