// Stand-in for CocosSharp's CCApplication/CCApplicationDelegate, the Android view that hosts the game
// (CCAndroidContentView, driven by the example: frames, touches, Back, Show) and MonoGame's
// Microsoft.Xna.Framework.AndroidGameActivity.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace CocosSharp
{
    public class CCApplicationDelegate
    {
        public virtual void ApplicationDidFinishLaunching(CCApplication application, CCWindow mainWindow) { }
        public virtual void ApplicationDidEnterBackground(CCApplication application) { }
        public virtual void ApplicationWillEnterForeground(CCApplication application) { }
    }

    public class CCApplication : IDisposable
    {
        public CCApplication()
        {
            ContentSearchPaths = new List<string>();
            AndroidContentView = new CCAndroidContentView(this);
            MainWindow = new CCWindow(this, AndroidContentView.SizeInPixels);
        }

        public CCApplicationDelegate ApplicationDelegate { get; set; }
        internal CCWindow MainWindow { get; private set; }
        public CCAndroidContentView AndroidContentView { get; private set; }
        public string ContentRootDirectory { get; set; }
        public List<string> ContentSearchPaths { get; private set; }
        public bool Paused { get; set; }
        public bool PreferMultiSampling { get; set; }

        internal readonly GameLoopTasks Tasks = new GameLoopTasks();

        public void StartGame()
        {
            if (ApplicationDelegate != null) Tasks.Run(() => ApplicationDelegate.ApplicationDidFinishLaunching(this, MainWindow));
        }

        public void Dispose()
        {
            Console.WriteLine("application: exit");
            AndroidContentView.Ended = true;
        }
    }

    // The game's code runs as tasks of this scheduler, so a task that the game starts (Task.Start uses
    // the current scheduler) runs at the start of the next frame, not on another thread: loading ends
    // at a fixed frame.
    class GameLoopTasks : TaskScheduler
    {
        readonly List<Task> queued = new List<Task>();

        protected override void QueueTask(Task task) { lock (queued) queued.Add(task); }
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) { return TryExecuteTask(task); }
        protected override IEnumerable<Task> GetScheduledTasks() { lock (queued) return queued.ToArray(); }

        internal void Run(Action action)
        {
            var task = new Task(action);
            task.RunSynchronously(this);
            if (task.IsFaulted) ExceptionDispatchInfo.Capture(task.Exception.InnerException).Throw();
        }

        internal void RunQueued()
        {
            Task[] tasks;
            lock (queued)
            {
                tasks = queued.ToArray();
                queued.Clear();
            }
            foreach (var t in tasks) TryExecuteTask(t);
        }
    }

    // The view that shows the game; here it is driven by calls instead of a screen.
    public class CCAndroidContentView : Android.Views.View
    {
        readonly CCApplication application;
        CCTouch touch;

        internal CCAndroidContentView(CCApplication application)
        {
            this.application = application;
            SizeInPixels = new CCSize(800, 480);
        }

        internal CCSize SizeInPixels { get; private set; }
        CCDirector Director { get { return application.MainWindow.DefaultDirector; } }

        // True once the application was disposed (the game ended).
        public bool Ended { get; internal set; }

        // Runs frames of 1/60 s.
        public void RunFrames(int count)
        {
            application.Tasks.Run(() =>
            {
                for (int i = 0; i < count && !Ended; i++)
                {
                    application.Tasks.RunQueued();
                    Director.Frame(1 / 60f, application.Paused);
                }
            });
        }

        // Touches at design points, origin at the bottom left.
        public void TouchBegan(float x, float y)
        {
            if (Ended) return;
            touch = new CCTouch(new CCPoint(x, y));
            application.Tasks.Run(() => Director.DispatchTouch(touch, 0));
        }

        public void TouchMoved(float x, float y)
        {
            if (touch == null || Ended) return;
            touch.Location = new CCPoint(x, y);
            application.Tasks.Run(() => Director.DispatchTouch(touch, 1));
        }

        public void TouchEnded(float x, float y)
        {
            if (touch == null || Ended) return;
            touch.Location = new CCPoint(x, y);
            var t = touch;
            touch = null;
            application.Tasks.Run(() => Director.DispatchTouch(t, 2));
        }

        // Touch began at the first point, moves of at most 5 px a frame, ended at the second point.
        public void Drag(float x1, float y1, float x2, float y2)
        {
            TouchBegan(x1, y1);
            RunFrames(1);
            int steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)) / 5));
            for (int i = 1; i <= steps; i++)
            {
                TouchMoved(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
                RunFrames(1);
            }
            TouchEnded(x2, y2);
            RunFrames(1);
        }

        public void PressBack()
        {
            if (!Ended) application.Tasks.Run(() => Director.DispatchKey(CCKeys.Back));
        }

        // The scene on show: the top of the director's stack.
        public CCScene RunningScene
        {
            get { Director.ApplySceneChange(); return Director.RunningScene; }
        }

        // Prints the running scene: one line for each visible node, depth first.
        public void Show()
        {
            var scene = RunningScene;
            if (scene != null) Show(scene);
        }

        static void Show(CCNode node)
        {
            if (!node.Visible) return;
            var p = node.WorldPosition;
            float sx = 1, sy = 1;
            for (var n = node; n != null; n = n.Parent) { sx *= n.ScaleX; sy *= n.ScaleY; }
            var size = new CCSize(Math.Abs(node.ContentSize.Width * sx), Math.Abs(node.ContentSize.Height * sy));
            string line = "  " + node.GetType().Name + " at " + p + " size " + size + " opacity " + node.DisplayedOpacity;
            string what = Describe(node);
            Console.WriteLine(what == null ? line : line + " " + what);
            foreach (var c in node.SortedChildren) Show(c);
        }

        static string Describe(CCNode node)
        {
            if (node is CCLabelTtf) return "text \"" + ((CCLabelTtf)node).Text + "\"";
            if (node is CCMenuItemLabelTTF && ((CCMenuItemLabelTTF)node).Label != null) return "text \"" + ((CCMenuItemLabelTTF)node).Label.Text + "\"";
            if (node is CCMenuItemImage && ((CCMenuItemImage)node).NormalImage != null) return Describe(((CCMenuItemImage)node).NormalImage);
            if (node is CCSprite && ((CCSprite)node).SpriteName != null) return "sprite " + ((CCSprite)node).SpriteName;
            return null;
        }
    }
}

namespace Microsoft.Xna.Framework
{
    // MonoGame's Android activity, the base of the game's MainActivity.
    public class AndroidGameActivity : Android.App.Activity
    {
    }
}
