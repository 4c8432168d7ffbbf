// Stand-in for CocosSharp's menus: CCMenu hit-tests its visible items by their bounding box in
// world space and activates the touched one; CCMenuItemImage and CCMenuItemLabelTTF call their callback.
using System;
using System.Linq;

namespace CocosSharp
{
    public class CCMenu : CCNode
    {
        CCMenuItem selected;

        // A menu fills the screen; one whose position is still unset when it joins a scene is placed
        // at the centre of the visible bounds, and its items are placed from there.
        public CCMenu(params CCMenuItem[] items)
        {
            IgnoreAnchorPointForPosition = true;
            AnchorPoint = CCPoint.AnchorMiddle;
            ContentSize = CCScene.DefaultDesignResolution;
            CascadeOpacityEnabled = true;
            foreach (var item in items) AddChild(item);
        }

        protected override void AddedToScene()
        {
            base.AddedToScene();
            if (Position == CCPoint.Zero) Position = VisibleBoundsWorldspace.Size.Center;
        }

        CCMenuItem ItemAt(CCPoint location)
        {
            return Children.OfType<CCMenuItem>().Reverse()
                .FirstOrDefault(i => i.Visible && i.BoundingBoxTransformedToWorld.ContainsPoint(location));
        }

        // A touch that begins on an item is the menu's until it ends; it activates the item under it then.
        internal bool TouchBegan(CCTouch touch)
        {
            for (CCNode n = this; n != null; n = n.Parent) if (!n.Visible) return false;
            selected = ItemAt(touch.Location);
            return selected != null;
        }

        internal void TouchMoved(CCTouch touch) { selected = ItemAt(touch.Location); }

        internal void TouchEnded(CCTouch touch)
        {
            var item = selected;
            selected = null;
            if (item != null) item.Activate();
        }
    }

    public class CCMenuItem : CCNode
    {
        readonly Action<object> target;

        public CCMenuItem(Action<object> target)
        {
            this.target = target;
            AnchorPoint = CCPoint.AnchorMiddle;
            CascadeOpacityEnabled = true;
        }

        public bool ZoomBehaviorOnTouch { get; set; }

        public void Activate()
        {
            if (target != null) target(this);
        }
    }

    // Its images are shown in its place; they are not children.
    public class CCMenuItemImage : CCMenuItem
    {
        CCSprite normal;

        public CCMenuItemImage(CCSprite normalSprite, Action<object> target) : this(normalSprite, null, target) { }

        public CCMenuItemImage(CCSprite normalSprite, CCSprite selectedSprite, Action<object> target) : base(target)
        {
            NormalImage = normalSprite;
            SelectedImage = selectedSprite;
        }

        public CCSprite NormalImage
        {
            get { return normal; }
            set { normal = value; if (value != null) ContentSize = value.ContentSize; }
        }

        public CCSprite SelectedImage { get; set; }
    }

    public class CCMenuItemLabelTTF : CCMenuItem
    {
        public CCMenuItemLabelTTF(CCLabelTtf label, Action<object> target) : base(target)
        {
            Label = label;
            ContentSize = label.ContentSize;
        }

        internal CCLabelTtf Label { get; private set; }
    }
}
