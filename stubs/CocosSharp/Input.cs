// Stand-in for CocosSharp's input: touches, the all-at-once touch listener, the keyboard listener
// and its events (the Back key). The director dispatches them to listeners of the running scene.
using System;
using System.Collections.Generic;

namespace CocosSharp
{
    public class CCTouch
    {
        internal CCTouch(CCPoint location) { Location = location; }

        // Design points, origin at the bottom left.
        public CCPoint Location { get; internal set; }
    }

    public class CCEvent
    {
    }

    public abstract class CCEventListener
    {
        internal CCNode Node;
    }

    public class CCEventListenerTouchAllAtOnce : CCEventListener
    {
        public Action<List<CCTouch>, CCEvent> OnTouchesBegan { get; set; }
        public Action<List<CCTouch>, CCEvent> OnTouchesMoved { get; set; }
        public Action<List<CCTouch>, CCEvent> OnTouchesEnded { get; set; }
    }

    public class CCEventListenerKeyboard : CCEventListener
    {
        public Action<CCEventKeyboard> OnKeyPressed { get; set; }
        public Action<CCEventKeyboard> OnKeyReleased { get; set; }
    }

    public enum CCKeyboardEventType { KEY_PRESS, KEY_RELEASE }

    public enum CCKeys { None, Back }

    public class CCEventKeyboard : CCEvent
    {
        internal CCEventKeyboard(CCKeys key) { KeyboardState = new CCKeyboardState(key); }

        public CCKeyboardState KeyboardState { get; private set; }
    }

    // The keys held down when the event was sent.
    public struct CCKeyboardState
    {
        readonly CCKeys down;
        internal CCKeyboardState(CCKeys down) { this.down = down; }
        public bool IsKeyDown(CCKeys key) { return key != CCKeys.None && key == down; }
    }
}
