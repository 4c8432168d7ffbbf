// Stand-in for CocosSharp's actions: an action is a reusable description; running it on a node
// starts a CCActionState that the node steps every frame (real interpolation over the duration).
using System;
using System.Linq;

namespace CocosSharp
{
    public class CCActionState
    {
        readonly Action<float> update;
        internal float Duration { get; private set; }
        internal float Elapsed { get; private set; }

        internal CCActionState(float duration, Action<float> update)
        {
            Duration = duration;
            this.update = update;
        }

        // Frame times add up with rounding errors: a hair short of the end counts as the end.
        public virtual bool IsDone { get { return Elapsed >= Duration - 1e-4f; } }

        internal virtual void Step(float dt)
        {
            Elapsed += dt;
            Update(IsDone ? 1 : Elapsed / Duration);
        }

        // t: 0..1 over the duration (eases may go past the ends).
        internal void Update(float t) { update(t); }
    }

    public abstract class CCAction
    {
        protected CCAction() { Tag = -1; }
        public int Tag { get; set; }
        internal abstract CCActionState StartAction(CCNode target);
    }

    public abstract class CCFiniteTimeAction : CCAction
    {
        internal float Duration { get; private set; }
        protected CCFiniteTimeAction(float duration) { Duration = duration; }
    }

    public class CCMoveTo : CCFiniteTimeAction
    {
        readonly CCPoint to;
        public CCMoveTo(float duration, CCPoint position) : base(duration) { to = position; }
        internal override CCActionState StartAction(CCNode n)
        {
            var from = n.Position;
            return new CCActionState(Duration, t => n.Position = from + (to - from) * t);
        }
    }

    public class CCMoveBy : CCFiniteTimeAction
    {
        readonly CCPoint delta;
        public CCMoveBy(float duration, CCPoint delta) : base(duration) { this.delta = delta; }
        internal override CCActionState StartAction(CCNode n)
        {
            float prev = 0;
            return new CCActionState(Duration, t => { n.Position += delta * (t - prev); prev = t; });
        }
    }

    public class CCJumpTo : CCFiniteTimeAction
    {
        readonly CCPoint to;
        readonly float height;
        readonly int jumps;
        public CCJumpTo(float duration, CCPoint position, float height, int jumps) : base(duration)
        {
            to = position;
            this.height = height;
            this.jumps = jumps;
        }
        internal override CCActionState StartAction(CCNode n)
        {
            var from = n.Position;
            return new CCActionState(Duration, t =>
            {
                float frac = t * jumps % 1f;
                float y = height * 4 * frac * (1 - frac);
                n.Position = from + (to - from) * t + new CCPoint(0, t >= 1 ? 0 : y);
            });
        }
    }

    public class CCRotateTo : CCFiniteTimeAction
    {
        readonly float angle;
        public CCRotateTo(float duration, float angle) : base(duration) { this.angle = angle; }
        internal override CCActionState StartAction(CCNode n)
        {
            float from = n.Rotation % 360, diff = angle - from;
            if (diff > 180) diff -= 360;
            if (diff < -180) diff += 360;
            return new CCActionState(Duration, t => n.Rotation = from + diff * t);
        }
    }

    public class CCRotateBy : CCFiniteTimeAction
    {
        readonly float angleX, angleY;
        public CCRotateBy(float duration, float deltaAngle) : this(duration, deltaAngle, deltaAngle) { }
        public CCRotateBy(float duration, float deltaAngleX, float deltaAngleY) : base(duration)
        {
            angleX = deltaAngleX;
            angleY = deltaAngleY;
        }
        internal override CCActionState StartAction(CCNode n)
        {
            float prev = 0;
            return new CCActionState(Duration, t =>
            {
                n.RotationX += angleX * (t - prev);
                n.RotationY += angleY * (t - prev);
                prev = t;
            });
        }
    }

    public class CCScaleTo : CCFiniteTimeAction
    {
        protected float EndX, EndY;
        public CCScaleTo(float duration, float scale) : this(duration, scale, scale) { }
        public CCScaleTo(float duration, float scaleX, float scaleY) : base(duration) { EndX = scaleX; EndY = scaleY; }
        internal override CCActionState StartAction(CCNode n)
        {
            float sx = n.ScaleX, sy = n.ScaleY, ex = EndX, ey = EndY;
            if (this is CCScaleBy) { ex *= sx; ey *= sy; }
            return new CCActionState(Duration, t => { n.ScaleX = sx + (ex - sx) * t; n.ScaleY = sy + (ey - sy) * t; });
        }
    }

    public class CCScaleBy : CCScaleTo
    {
        public CCScaleBy(float duration, float scale) : base(duration, scale) { }
    }

    public class CCFadeTo : CCFiniteTimeAction
    {
        protected byte ToOpacity;
        public CCFadeTo(float duration, byte opacity) : base(duration) { ToOpacity = opacity; }
        internal override CCActionState StartAction(CCNode n)
        {
            float from = n.Opacity, to = ToOpacity;
            return new CCActionState(Duration, t => n.Opacity = (byte)Math.Round(Math.Max(0, Math.Min(255, from + (to - from) * t))));
        }
    }

    public class CCFadeIn : CCFadeTo
    {
        public CCFadeIn(float duration) : base(duration, 255) { }
        internal override CCActionState StartAction(CCNode n)
        {
            n.Opacity = 0;
            return base.StartAction(n);
        }
    }

    public class CCFadeOut : CCFadeTo
    {
        public CCFadeOut(float duration) : base(duration, 0) { }
        internal override CCActionState StartAction(CCNode n)
        {
            n.Opacity = 255;
            return base.StartAction(n);
        }
    }

    public class CCTintTo : CCFiniteTimeAction
    {
        readonly CCColor3B to;
        public CCTintTo(float duration, byte red, byte green, byte blue) : base(duration) { to = new CCColor3B(red, green, blue); }
        internal override CCActionState StartAction(CCNode n)
        {
            var from = n.Color;
            Func<byte, byte, float, byte> mix = (a, b, t) => (byte)Math.Round(Math.Max(0, Math.Min(255, a + (b - a) * t)));
            return new CCActionState(Duration, t => n.Color = new CCColor3B(mix(from.R, to.R, t), mix(from.G, to.G, t), mix(from.B, to.B, t)));
        }
    }

    public class CCCallFunc : CCFiniteTimeAction
    {
        readonly Action func;
        public CCCallFunc(Action selector) : base(0) { func = selector; }
        internal override CCActionState StartAction(CCNode n)
        {
            bool called = false;
            return new CCActionState(0, t => { if (!called && t >= 1) { called = true; func(); } });
        }
    }

    public class CCSequence : CCFiniteTimeAction
    {
        readonly CCFiniteTimeAction[] actions;

        public CCSequence(params CCFiniteTimeAction[] actions) : base(actions.Sum(a => a.Duration)) { this.actions = actions; }

        internal override CCActionState StartAction(CCNode n)
        {
            var states = new CCActionState[actions.Length];
            int current = 0;
            float start = 0;
            return new CCActionState(Duration, t =>
            {
                float time = t * Duration;
                while (current < actions.Length && (t >= 1 || time >= start))
                {
                    var a = actions[current];
                    if (states[current] == null) states[current] = a.StartAction(n);
                    float local = t >= 1 || a.Duration <= 0 ? 1 : Math.Min(1, (time - start) / a.Duration);
                    states[current].Update(local);
                    if (local < 1) break;
                    start += a.Duration;
                    current++;
                }
            });
        }
    }

    public class CCSpawn : CCFiniteTimeAction
    {
        readonly CCFiniteTimeAction[] actions;

        public CCSpawn(params CCFiniteTimeAction[] actions) : base(actions.Max(a => a.Duration)) { this.actions = actions; }

        internal override CCActionState StartAction(CCNode n)
        {
            var states = actions.Select(a => a.StartAction(n)).ToArray();
            var finished = new bool[actions.Length];
            return new CCActionState(Duration, t =>
            {
                for (int i = 0; i < actions.Length; i++)
                {
                    if (finished[i]) continue;
                    float local = t >= 1 || actions[i].Duration <= 0 ? 1 : Math.Min(1, t * Duration / actions[i].Duration);
                    states[i].Update(local);
                    finished[i] = local >= 1;
                }
            });
        }
    }

    public class CCRepeatForever : CCAction
    {
        readonly CCFiniteTimeAction inner;

        public CCRepeatForever(params CCFiniteTimeAction[] actions)
        {
            inner = actions.Length == 1 ? actions[0] : new CCSequence(actions);
        }

        internal override CCActionState StartAction(CCNode n) { return new RepeatState(inner, n); }

        class RepeatState : CCActionState
        {
            readonly CCFiniteTimeAction action;
            readonly CCNode target;
            CCActionState current;

            public RepeatState(CCFiniteTimeAction action, CCNode target) : base(0, null)
            {
                this.action = action;
                this.target = target;
                current = action.StartAction(target);
            }

            public override bool IsDone { get { return false; } }

            internal override void Step(float dt)
            {
                current.Step(dt);
                if (!current.IsDone) return;
                float left = current.Elapsed - current.Duration;
                current = action.StartAction(target);
                if (left > 0 && action.Duration > 0) current.Step(left);
            }
        }
    }

    // Eases: the inner action runs with its time mapped through an easing curve.
    public abstract class CCActionEase : CCFiniteTimeAction
    {
        readonly CCFiniteTimeAction inner;
        protected CCActionEase(CCFiniteTimeAction action) : base(action.Duration) { inner = action; }
        protected abstract float Ease(float t);
        internal override CCActionState StartAction(CCNode n)
        {
            var state = inner.StartAction(n);
            return new CCActionState(Duration, t => state.Update(Ease(t)));
        }

        internal static float BounceOut(float t)
        {
            if (t < 1 / 2.75f) return 7.5625f * t * t;
            if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }

    public class CCEaseBounceIn : CCActionEase
    {
        public CCEaseBounceIn(CCFiniteTimeAction action) : base(action) { }
        protected override float Ease(float t) { return 1 - BounceOut(1 - t); }
    }

    public class CCEaseElasticOut : CCActionEase
    {
        readonly float period;
        public CCEaseElasticOut(CCFiniteTimeAction action, float period = 0.3f) : base(action) { this.period = period; }
        protected override float Ease(float t)
        {
            if (t <= 0 || t >= 1) return t;
            float s = period / 4;
            return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - s) * Math.PI * 2 / period) + 1);
        }
    }

    public class CCEaseIn : CCActionEase
    {
        readonly float rate;
        public CCEaseIn(CCFiniteTimeAction action, float rate) : base(action) { this.rate = rate; }
        protected override float Ease(float t) { return (float)Math.Pow(t, rate); }
    }

    public class CCEaseOut : CCActionEase
    {
        readonly float rate;
        public CCEaseOut(CCFiniteTimeAction action, float rate) : base(action) { this.rate = rate; }
        protected override float Ease(float t) { return (float)Math.Pow(t, 1 / rate); }
    }
}
