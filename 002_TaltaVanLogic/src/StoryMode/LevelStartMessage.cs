/*
 * Shows a level-start banner with the level number and, if a result is stored, the best time and
 * stars. The banner slides in from above to just over the screen centre, drifts slightly left,
 * then leaves past the left edge, drawn over a translucent black 300 by 100 box.
 */
using CocosSharp;
using Microsoft.Xna.Framework;

using CocosDenshion;

namespace TaltaVan.Logic.StoryMode
{
    class LevelStartMessage: CCNode
    {
        CCSize Size;
        CCColor4B FillColor;
        public LevelStartMessage(Level level)
        {
            FillColor = new CCColor4B(0, 0, 0, 150);
            Size = new CCSize(300, 100);
            // Starts at y 580 (480 plus the 100-unit height), so the banner comes in from above.
            Position = new CCPoint(MainActivity.BufferWidth/2, 480 + Size.Height);
            AnchorPoint = CCPoint.AnchorMiddle;
            
            AddChild(new CCLabelTtf("Level "+level.LevelTag.ToString(),"MarkerFelt",22){	AnchorPoint = CCPoint.AnchorMiddle,
			Position = Size.Center,});


            var lvls = GlobalGameSettings.currentSettings.LevelResults;
            if (lvls.ContainsKey(level.LevelTag)) 
            {
                AddChild(new CCLabelTtf(string.Format("Best Time: {0}; Score: {1}",lvls[level.LevelTag].MinTime,lvls[level.LevelTag].Stars),"MarkerFelt",22));
                
            }
           

            AnchorPoint = new CCPoint(0.5f, 0.5f);
            // One second easing in, two seconds drifting 10 units left, then one second out to x
            // -310, fully past the left edge.
            RunAction(new CCSequence( 
                new CCEaseOut(new CCMoveTo(1, new CCPoint(MainActivity.BufferWidth / 2, MainActivity.BufferHeight / 2 + 20)), 0.5f),
                new CCMoveBy(2,new CCPoint(-10,0)),
                new CCEaseIn(new CCMoveTo(1, new CCPoint(-Size.Width -10, MainActivity.BufferHeight / 2 + 20)), 0.5f)));

        }

        protected override void Draw()
        {
            base.Draw();

            CCDrawingPrimitives.Begin();
            // Fills the box with black at alpha 150 of 255 after the base drawing.
            CCDrawingPrimitives.DrawSolidRect(CCPoint.Zero, new CCPoint(Size.Width,Size.Height),FillColor);
            CCDrawingPrimitives.End();
        }
    }
}
