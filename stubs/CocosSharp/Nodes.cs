// Stand-in for CocosSharp's node tree: CCNode (children, transform, scheduler, actions, event
// listeners), CCLayer, CCLayerColor and CCScene. Nothing is rendered; Visit/Draw only walk the tree.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CocosSharp
{
    /// <summary>
    /// Nodes form a tree in which AddChild sets the parent, the ZOrder and an insertion count that
    /// orders drawing, passes the scene down through SetScene, and calls OnEnter when the parent is
    /// running, while RemoveChild calls OnExit and, with cleanup, Cleanup. Timers and actions move
    /// only when RunTimers and RunActionsStep are called with a time step, and only while the node
    /// is running. Schedule and ScheduleOnce also add the node to the static Scheduled list. Points
    /// reach world space by applying ToParent up the chain of parents, and a bounding box is the
    /// box around the four mapped corners of ContentSize.
    /// </summary>
    public class CCNode
    {
        class Timer
        {
            public Action<float> Callback;
            public float Interval, Elapsed;
            public bool Once;
        }

        class RunningAction
        {
            public CCAction Action;
            public CCActionState State;
            public bool Paused;
        }

        readonly List<CCNode> children = new List<CCNode>();
        readonly List<Timer> timers = new List<Timer>();
        readonly List<RunningAction> actions = new List<RunningAction>();
        internal readonly List<CCEventListener> Listeners = new List<CCEventListener>();
        CCScene scene;
        int insertion;
        static int insertionCounter;

        public CCNode()
        {
            Visible = true;
            ScaleX = ScaleY = 1;
            Opacity = 255;
            Color = CCColor3B.White;
        }

        public CCNode Parent { get; private set; }
        public List<CCNode> Children { get { return children; } }
        public int Tag { get; set; }
        internal int ZOrder { get; set; }
        internal bool IsRunning { get; private set; }
        public bool Visible { get; set; }
        public CCPoint Position { get; set; }
        public float PositionX { get { return Position.X; } set { Position = new CCPoint(value, Position.Y); } }
        public float PositionY { get { return Position.Y; } set { Position = new CCPoint(Position.X, value); } }
        public CCPoint AnchorPoint { get; set; }
        internal bool IgnoreAnchorPointForPosition { get; set; }
        public CCSize ContentSize { get; set; }
        public CCSize ScaledContentSize { get { return new CCSize(ContentSize.Width * ScaleX, ContentSize.Height * ScaleY); } }
        public float ScaleX { get; set; }
        public float ScaleY { get; set; }
        public float Scale { get { return ScaleX; } set { ScaleX = ScaleY = value; } }
        // Degrees, clockwise; RotationX turns the node's y axis and RotationY its x axis (equal: a plain rotation).
        public float Rotation { get { return RotationX; } set { RotationX = RotationY = value; } }
        public float RotationX { get; set; }
        public float RotationY { get; set; }
        public byte Opacity { get; set; }
        public CCColor3B Color { get; set; }
        internal bool CascadeOpacityEnabled { get; set; }

        internal byte DisplayedOpacity
        {
            get
            {
                var p = Parent;
                return p != null && p.CascadeOpacityEnabled ? (byte)(Opacity * p.DisplayedOpacity / 255) : Opacity;
            }
        }

        public virtual CCScene Scene { get { return scene; } }
        public CCWindow Window { get { return Scene == null ? null : Scene.Window; } }
        public CCApplication Application { get { return Window == null ? null : Window.Application; } }

        public CCLayer Layer
        {
            get
            {
                for (var n = this; n != null; n = n.Parent)
                    if (n is CCLayer) return (CCLayer)n;
                return null;
            }
        }

        public CCRect VisibleBoundsWorldspace
        {
            // A node that is in no scene yet has no view, so its visible bounds are empty.
            get { var s = CCScene.DefaultDesignResolution; return Scene == null ? new CCRect() : new CCRect(0, 0, s.Width, s.Height); }
        }

        // ---- tree ----

        public void AddChild(CCNode child) { AddChild(child, child.ZOrder, child.Tag); }
        public void AddChild(CCNode child, int zOrder) { AddChild(child, zOrder, child.Tag); }

        public void AddChild(CCNode child, int zOrder, int tag)
        {
            if (child == null) throw new ArgumentNullException("child");
            if (child.Parent != null) throw new InvalidOperationException("child already added to another node");
            child.ZOrder = zOrder;
            child.Tag = tag;
            child.insertion = ++insertionCounter;
            child.Parent = this;
            children.Add(child);
            if (Scene != null) child.SetScene(Scene);
            if (IsRunning) child.OnEnter();
        }

        internal void SetScene(CCScene s)
        {
            bool changed = scene != s;
            scene = s;
            if (changed) AddedToScene();
            foreach (var c in children.ToArray()) c.SetScene(s);
        }

        public void RemoveChild(CCNode child, bool cleanup = true)
        {
            if (child == null || !children.Contains(child)) return;
            if (child.IsRunning) child.OnExit();
            if (cleanup) child.Cleanup();
            children.Remove(child);
            child.Parent = null;
        }

        public void RemoveFromParent(bool cleanup = true)
        {
            if (Parent != null) Parent.RemoveChild(this, cleanup);
        }

        public void RemoveAllChildrenByTag(int tag, bool cleanup = true)
        {
            foreach (var c in children.Where(c => c.Tag == tag).ToArray()) RemoveChild(c, cleanup);
        }

        public void RemoveAllChildren(bool cleanup = true)
        {
            foreach (var c in children.ToArray()) RemoveChild(c, cleanup);
        }

        // Children in drawing order: by ZOrder, then in the order they were added.
        internal IEnumerable<CCNode> SortedChildren
        {
            get { return children.OrderBy(c => c.ZOrder).ThenBy(c => c.insertion).ToArray(); }
        }

        protected virtual void AddedToScene() { }

        public virtual void OnEnter()
        {
            IsRunning = true;
            foreach (var c in children.ToArray()) if (c.Parent == this && !c.IsRunning) c.OnEnter();
        }

        public virtual void OnExit()
        {
            foreach (var c in children.ToArray()) if (c.IsRunning) c.OnExit();
            IsRunning = false;
        }

        // Stops the node's actions, schedules and listeners, and those of its children.
        internal void Cleanup()
        {
            StopAllActions();
            UnscheduleAll();
            Listeners.Clear();
            foreach (var c in children.ToArray()) c.Cleanup();
        }

        protected virtual void Dispose(bool disposing) { }

        // ---- transform ----

        // The local transform: parent point = (a*x + c*y + tx, b*x + d*y + ty).
        void Transform(out float a, out float b, out float c, out float d, out float tx, out float ty)
        {
            float ax = AnchorPoint.X * ContentSize.Width, ay = AnchorPoint.Y * ContentSize.Height;
            double rx = -RotationX * Math.PI / 180, ry = -RotationY * Math.PI / 180;
            a = (float)Math.Cos(ry) * ScaleX;
            b = (float)Math.Sin(ry) * ScaleX;
            c = -(float)Math.Sin(rx) * ScaleY;
            d = (float)Math.Cos(rx) * ScaleY;
            tx = Position.X - a * ax - c * ay;
            ty = Position.Y - b * ax - d * ay;
            if (IgnoreAnchorPointForPosition) { tx += ax; ty += ay; }
        }

        // Maps a point of this node's space into its parent's space.
        internal CCPoint ToParent(CCPoint p)
        {
            float a, b, c, d, tx, ty;
            Transform(out a, out b, out c, out d, out tx, out ty);
            return new CCPoint(a * p.X + c * p.Y + tx, b * p.X + d * p.Y + ty);
        }

        internal CCPoint ConvertToWorldSpace(CCPoint nodePoint)
        {
            for (var n = this; n != null; n = n.Parent) nodePoint = n.ToParent(nodePoint);
            return nodePoint;
        }

        internal CCPoint WorldPosition { get { return Parent == null ? Position : Parent.ConvertToWorldSpace(Position); } }

        CCRect Bounds(Func<CCPoint, CCPoint> map)
        {
            var s = ContentSize;
            var pts = new[] { map(new CCPoint(0, 0)), map(new CCPoint(s.Width, 0)), map(new CCPoint(0, s.Height)), map(new CCPoint(s.Width, s.Height)) };
            float minX = pts.Min(p => p.X), minY = pts.Min(p => p.Y);
            return new CCRect(minX, minY, pts.Max(p => p.X) - minX, pts.Max(p => p.Y) - minY);
        }

        public CCRect BoundingBox { get { return Bounds(ToParent); } }
        internal CCRect BoundingBoxTransformedToWorld { get { return Bounds(ConvertToWorldSpace); } }

        // ---- drawing ----

        public void Visit()
        {
            if (!Visible) return;
            var sorted = SortedChildren;
            foreach (var c in sorted) if (c.ZOrder < 0) c.Visit();
            Draw();
            foreach (var c in sorted) if (c.ZOrder >= 0) c.Visit();
        }

        protected virtual void Draw() { }

        // ---- scheduler ----

        public void Schedule(Action<float> selector) { Schedule(selector, 0); }

        // As in the engine's scheduler, timers belong to the node, not to its place in the tree: a running node
        // taken out of its parent's Children list directly keeps its timers.
        internal static readonly List<CCNode> Scheduled = new List<CCNode>();
        internal bool HasTimers { get { return timers.Count > 0; } }

        public void Schedule(Action<float> selector, float interval)
        {
            Unschedule(selector);
            if (!Scheduled.Contains(this)) Scheduled.Add(this);
            timers.Add(new Timer { Callback = selector, Interval = interval });
        }

        public void ScheduleOnce(Action<float> selector, float delay)
        {
            Unschedule(selector);
            if (!Scheduled.Contains(this)) Scheduled.Add(this);
            timers.Add(new Timer { Callback = selector, Interval = delay, Once = true });
        }

        public void Unschedule(Action<float> selector) { timers.RemoveAll(t => t.Callback.Equals(selector)); }
        public void UnscheduleAll() { timers.Clear(); }

        internal void RunTimers(float dt)
        {
            foreach (var t in timers.ToArray())
            {
                if (!timers.Contains(t) || !IsRunning) continue;
                t.Elapsed += dt;
                if (t.Interval <= 0 && !t.Once) { t.Callback(dt); continue; }
                if (t.Elapsed < t.Interval - 1e-4f) continue;
                float elapsed = t.Elapsed;
                t.Elapsed = 0;
                if (t.Once) timers.Remove(t);
                t.Callback(elapsed);
            }
        }

        // ---- actions: an action added to a node outside the running scene starts when the node enters it ----

        public void RunAction(CCAction action) { AddAction(action, false); }

        public void AddAction(CCAction action, bool paused = false)
        {
            actions.Add(new RunningAction { Action = action, State = IsRunning ? action.StartAction(this) : null, Paused = paused });
        }

        public CCActionState GetActionState(int tag)
        {
            var a = actions.FirstOrDefault(r => r.Action.Tag == tag);
            return a == null ? null : a.State;
        }

        public void RunActions(params CCFiniteTimeAction[] actionList) { RunAction(new CCSequence(actionList)); }
        public void RepeatForever(params CCFiniteTimeAction[] actionList) { RunAction(new CCRepeatForever(actionList)); }
        public void StopAllActions() { actions.Clear(); }
        public int NumberOfRunningActions { get { return actions.Count; } }

        internal void RunActionsStep(float dt)
        {
            foreach (var a in actions.ToArray())
            {
                if (!actions.Contains(a) || a.Paused || !IsRunning) continue;
                if (a.State == null) a.State = a.Action.StartAction(this);
                a.State.Step(dt);
                if (a.State.IsDone) actions.Remove(a);
            }
        }

        // ---- events ----

        public void AddEventListener(CCEventListener listener) { AddEventListener(listener, this); }

        public void AddEventListener(CCEventListener listener, CCNode node)
        {
            listener.Node = node;
            node.Listeners.Add(listener);
        }
    }

    public class CCLayer : CCNode
    {
        public CCLayer()
        {
            IgnoreAnchorPointForPosition = true;
            AnchorPoint = CCPoint.AnchorMiddle;
            ContentSize = CCScene.DefaultDesignResolution;
        }
    }

    // A layer filled with its colour (transparent black if none is given).
    public class CCLayerColor : CCLayer
    {
        public CCLayerColor() : this(CCColor4B.Transparent) { }

        public CCLayerColor(CCColor4B color)
        {
            Color = new CCColor3B(color.R, color.G, color.B);
            Opacity = color.A;
        }
    }

    public class CCScene : CCNode
    {
        static CCSize defaultDesign = new CCSize(800, 480);

        internal static CCSize DefaultDesignResolution { get { return defaultDesign; } }

        /// <summary>
        /// The resolution policy argument is ignored here, unlike CocosSharp, which uses it to
        /// decide how the design resolution is fitted to the window.
        /// </summary>
        public static void SetDefaultDesignResolution(float width, float height, CCSceneResolutionPolicy policy)
        {
            defaultDesign = new CCSize(width, height);
        }

        public CCScene(CCWindow window)
        {
            Window = window;
            IgnoreAnchorPointForPosition = true;
            AnchorPoint = CCPoint.AnchorMiddle;
            ContentSize = defaultDesign;
            SetScene(this);
        }

        public override CCScene Scene { get { return this; } }
        public new CCWindow Window { get; set; }
    }

    public enum CCSceneResolutionPolicy { ShowAll }
}
