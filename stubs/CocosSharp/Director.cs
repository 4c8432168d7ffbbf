// Stand-in for CocosSharp's CCDirector and CCWindow: a scene stack of which only the top scene runs.
// It prints "scene: <TypeName>" whenever the running scene changes; one frame runs the schedules
// and actions of the running scene, then visits (draws) it. Input events go to its listeners.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CocosSharp
{
    public class CCWindow
    {
        internal CCWindow(CCApplication application, CCSize sizeInPixels)
        {
            Application = application;
            WindowSizeInPixels = sizeInPixels;
            DefaultDirector = new CCDirector();
        }

        public CCApplication Application { get; private set; }
        public CCDirector DefaultDirector { get; private set; }
        public CCSize WindowSizeInPixels { get; private set; }
        public CCScene RunningScene { get { return DefaultDirector.RunningScene; } }

        public void RunWithScene(CCScene scene) { DefaultDirector.RunWithScene(scene); }
    }

    public class CCDirector
    {
        readonly List<CCScene> stack = new List<CCScene>();
        CCMenu trackingMenu;

        public CCScene RunningScene { get; private set; }

        public void RunWithScene(CCScene scene)
        {
            PushScene(scene);
            ApplySceneChange();
        }

        // The stack changes at once; the running scene changes before the next frame or event.
        public void PushScene(CCScene scene) { stack.Add(scene); }

        public void ReplaceScene(CCScene scene)
        {
            if (stack.Count > 0) stack.RemoveAt(stack.Count - 1);
            stack.Add(scene);
        }

        public void PopScene()
        {
            if (stack.Count > 0) stack.RemoveAt(stack.Count - 1);
        }

        internal void ApplySceneChange()
        {
            var next = stack.LastOrDefault();
            if (next == RunningScene) return;
            var old = RunningScene;
            RunningScene = next;
            trackingMenu = null;
            if (old != null)
            {
                old.OnExit();
                // A scene left under a pushed one keeps its state; a scene taken off the stack is cleaned up.
                if (!stack.Contains(old)) old.Cleanup();
            }
            if (next != null)
            {
                Console.WriteLine("scene: " + next.GetType().Name);
                next.OnEnter();
            }
        }

        // The running scene's nodes that are running, in drawing order.
        internal List<CCNode> RunningNodes()
        {
            var list = new List<CCNode>();
            if (RunningScene != null) Collect(RunningScene, list);
            return list;
        }

        static void Collect(CCNode node, List<CCNode> list)
        {
            if (!node.IsRunning) return;
            var sorted = node.SortedChildren;
            foreach (var c in sorted) if (c.ZOrder < 0) Collect(c, list);
            list.Add(node);
            foreach (var c in sorted) if (c.ZOrder >= 0) Collect(c, list);
        }

        bool InRunningScene(CCNode node) { return node.IsRunning && node.Scene == RunningScene; }

        internal void Frame(float dt, bool paused)
        {
            ApplySceneChange();
            if (RunningScene == null) return;
            if (!paused)
            {
                var nodes = RunningNodes();
                CCNode.Scheduled.RemoveAll(n => !n.HasTimers || n.Scene != null && !stack.Contains(n.Scene));
                foreach (var n in nodes.Union(CCNode.Scheduled).ToArray()) if (InRunningScene(n)) n.RunTimers(dt);
                foreach (var n in nodes) if (InRunningScene(n)) n.RunActionsStep(dt);
            }
            if (RunningScene != null) RunningScene.Visit();
        }

        // Listeners of running nodes, the top-most (last drawn) first.
        List<T> ListenersOf<T>() where T : CCEventListener
        {
            var nodes = RunningNodes();
            nodes.Reverse();
            return nodes.SelectMany(n => n.Listeners.OfType<T>()).ToList();
        }

        internal void DispatchTouch(CCTouch touch, int phase)
        {
            ApplySceneChange();
            if (RunningScene == null) return;
            // Menus take the touches that begin on one of their items; the other listeners get the rest.
            if (phase == 0)
            {
                trackingMenu = null;
                var nodes = RunningNodes();
                nodes.Reverse();
                foreach (var menu in nodes.OfType<CCMenu>())
                    if (menu.TouchBegan(touch)) { trackingMenu = menu; return; }
            }
            else if (trackingMenu != null)
            {
                var menu = trackingMenu;
                if (phase == 2) trackingMenu = null;
                if (InRunningScene(menu))
                {
                    if (phase == 1) menu.TouchMoved(touch); else menu.TouchEnded(touch);
                }
                return;
            }
            foreach (var l in ListenersOf<CCEventListenerTouchAllAtOnce>())
            {
                if (!InRunningScene(l.Node)) continue;
                var handler = phase == 0 ? l.OnTouchesBegan : phase == 1 ? l.OnTouchesMoved : l.OnTouchesEnded;
                if (handler != null) handler(new List<CCTouch> { touch }, new CCEvent());
            }
        }

        internal void DispatchKey(CCKeys key)
        {
            ApplySceneChange();
            foreach (var l in ListenersOf<CCEventListenerKeyboard>())
                if (l.OnKeyPressed != null && InRunningScene(l.Node))
                    l.OnKeyPressed(new CCEventKeyboard(key));
            foreach (var l in ListenersOf<CCEventListenerKeyboard>())
                if (l.OnKeyReleased != null && InRunningScene(l.Node))
                    l.OnKeyReleased(new CCEventKeyboard(key));
        }
    }
}
