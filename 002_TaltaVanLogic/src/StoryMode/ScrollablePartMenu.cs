using System;
using System.Collections.Generic;
using CocosSharp;

namespace TaltaVan.Logic.StoryMode
{
    /// <summary>
    /// Level-selector menu: one page of level buttons per zone, pages a screen width apart. A
    /// horizontal swipe turns the page and selects its zone; a tap without a swipe activates the
    /// button under the finger.
    /// </summary>
    class ScrollablePartMenu : CCLayer
    {
        /// <summary>
        /// Pages sit one design width (800) apart, so page p is shown at layer x = -800 * p.
        /// </summary>
        const float PageWidth = 800;
        /// <summary>
        /// A touch that moves less than this is a tap; a horizontal move of at least this turns
        /// the page.
        /// </summary>
        const float MinSwipe = 30;

        List<CCNode> Pages = new List<CCNode>();
        List<List<CCMenuItemImage>> PageItems = new List<List<CCMenuItemImage>>();
        int CurrentPage;
        CCPoint TouchStart;
        float StartX;

        /// <summary>
        /// Splits items into pages by itemsPerPage (page p takes the next itemsPerPage[p] items) and
        /// lays each page out row by row, cols buttons a row, from position down and to the right
        /// by padding; a zone of up to rows * cols levels fits its page. The menu opens on the
        /// selected zone's page.
        /// </summary>
        public void initWithArray(List<CCMenuItemImage> items, int[] itemsPerPage, int rows, int cols, CCPoint position, CCPoint padding)
        {
            int index = 0;
            for (int page = 0; page < itemsPerPage.Length; page++)
            {
                CCNode pageNode = new CCNode();
                pageNode.Position = new CCPoint(page * PageWidth, 0);
                List<CCMenuItemImage> pageItems = new List<CCMenuItemImage>();
                for (int i = 0; i < itemsPerPage[page]; i++, index++)
                {
                    CCMenuItemImage item = items[index];
                    item.Position = new CCPoint(position.X + (i % cols) * padding.X, position.Y - (i / cols) * padding.Y);
                    pageNode.AddChild(item);
                    pageItems.Add(item);
                }
                Pages.Add(pageNode);
                PageItems.Add(pageItems);
                AddChild(pageNode);
            }
            CurrentPage = GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer;
            Position = new CCPoint(-CurrentPage * PageWidth, 0);
        }

        /// <summary>
        /// Shows a newly opened zone: the menu starts on the page before it and slides over to it.
        /// </summary>
        public void OpenNewZoneAnimationRun(int page)
        {
            StopAllActions();
            Position = new CCPoint(-(page - 1) * PageWidth, 0);
            CurrentPage = page;
            GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer = page;
            RunAction(new CCSequence(new CCMoveTo(1f, Position), new CCCallFunc(PlayScroll),
                new CCEaseOut(new CCMoveTo(1f, new CCPoint(-page * PageWidth, 0)), 2f)));
        }

        /// <summary>
        /// Removes every page and button.
        /// </summary>
        public void ClearAll()
        {
            StopAllActions();
            foreach (CCNode page in Pages)
            {
                page.RemoveAllChildren(true);
            }
            RemoveAllChildren(true);
            Pages.Clear();
            PageItems.Clear();
        }

        protected override void AddedToScene()
        {
            base.AddedToScene();
            var touchListener = new CCEventListenerTouchAllAtOnce();
            touchListener.OnTouchesBegan = OnTouchesBegan;
            touchListener.OnTouchesMoved = OnTouchesMoved;
            touchListener.OnTouchesEnded = OnTouchesEnded;
            AddEventListener(touchListener, this);
        }

        void PlayScroll()
        {
            // Effects the sound switch does not reach are played only while sound is on.
            if (GameLayer.Mute > 0)
            {
                Audio.LevelSelectorScroll.Play();
            }
        }

        void OnTouchesBegan(List<CCTouch> touches, CCEvent touchEvent)
        {
            if (touches.Count > 0)
            {
                StopAllActions();
                TouchStart = touches[0].Location;
                StartX = PositionX;
            }
        }

        /// <summary>
        /// The pages follow the finger sideways while it moves.
        /// </summary>
        void OnTouchesMoved(List<CCTouch> touches, CCEvent touchEvent)
        {
            if (touches.Count > 0)
            {
                PositionX = StartX + touches[0].Location.X - TouchStart.X;
            }
        }

        /// <summary>
        /// A swipe left shows the next page and a swipe right the previous one, if there is one;
        /// the page shown becomes the selected zone. A tap activates the button it hits on the page
        /// shown.
        /// </summary>
        void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
            if (touches.Count == 0 || Pages.Count == 0)
            {
                return;
            }
            CCPoint location = touches[0].Location;
            float dx = location.X - TouchStart.X;
            if (Math.Abs(dx) >= MinSwipe)
            {
                int page = dx < 0 ? CurrentPage + 1 : CurrentPage - 1;
                if (page >= 0 && page < Pages.Count)
                {
                    CurrentPage = page;
                    GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer = page;
                    PlayScroll();
                }
            }
            else if (CCPoint.Distance(location, TouchStart) < MinSwipe)
            {
                PositionX = StartX;
                CCPoint onPage = location - Position - Pages[CurrentPage].Position;
                List<CCMenuItemImage> pageItems = PageItems[CurrentPage];
                for (int i = 0; i < pageItems.Count; i++)
                {
                    if (pageItems[i].Visible && pageItems[i].BoundingBox.ContainsPoint(onPage))
                    {
                        // The button's callback may tear this menu down, so nothing runs after it.
                        pageItems[i].Activate();
                        return;
                    }
                }
            }
            RunAction(new CCMoveTo(0.3f, new CCPoint(-CurrentPage * PageWidth, 0)));
        }
    }
}
