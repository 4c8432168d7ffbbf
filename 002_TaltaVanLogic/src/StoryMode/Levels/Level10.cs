/*
 * Builds story level 10 in its constructor: one ball at (770,430), a goal zone at (50,410), six
 * rectangular walls, a HeavyMine, and sprites and lines that only decorate. The walls form two
 * 30-unit-wide columns, at x 380–410 and x 540–570, each open between y 180 and 310. They also
 * form an L from a bar along y 310–340, running from x 170 to 380, and a post at x 170–200
 * reaching from y 310 down to 120. Draw paints four gray lines after the base drawing each time
 * the layer draws, and Scene wraps a new instance in a CCScene.
 */
using CocosSharp;
using System.Collections.Generic;
using TaltaVan;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level10: StoryLevel
    {
        public Level10()
        {
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[] { });
            LevelTag = 9;
            Balls.Add(new Ball(new CCPoint(770f, 430f), new CCPoint(-9f, 0f), dotsController, 30, new CCSprite(GetBallForZone), _world));
            SaveZone = new SaveZone(true, 40, 10, this)
            {
                Position = new CCPoint(50f, 410f)
            };
            // Upper part of the right column; together with the next polygon it leaves a 130-unit
            // gap from y 180 to 310.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> { 
                    new CCPoint(540f, 480f),
                    new CCPoint(540f, 310f),
                    new CCPoint(570f, 310f),
                    new CCPoint(570f, 480f),
                }
            });

            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(540f, 180f),
                    new CCPoint(540f, 0f),
                    new CCPoint(570f, 0f),
                    new CCPoint(570f, 180f),
                }
            });

            // Lower part of the left column, leaving the same gap as the right one.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(380f, 180f),
                    new CCPoint(380f, 0f),
                    new CCPoint(410f, 0f),
                    new CCPoint(410f, 180f),
                }
            });

            
            
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(380f, 480f),
                    new CCPoint(380f, 310f),
                    new CCPoint(410f, 310f),
                    new CCPoint(410f, 480f),
                }
            });

            // Horizontal bar from x 170 to x 380, where it meets the upper part of the left
            // column; its top is at y 340.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(170f, 340f),
                    new CCPoint(170f, 310f),
                    new CCPoint(380f, 310f),
                    new CCPoint(380f, 340f),
                }
            });

      
            // Post hanging down from the left end of that bar to y 120.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(170f, 310f),
                    new CCPoint(170f, 120f),
                    new CCPoint(200f, 120f),
                    new CCPoint(200f, 310f),
                }
            });

            AddLevelLabel();

            // Placed midway between the two columns (475 is the centre of 410 and 540) and at y
            // 250, inside the height of the gaps.
            this.LevelObjects.Add(new HeavyMine(new CCPoint(475f, 250f), 0.3f, Aligment.Vertival, new CCSize(50, 50)));
            AddAll();

            // Only CCSprite children follow, and none joins BorderList. Pairs of panels sit on
            // both faces of the left column, at y 380 above the gap and at y 140 below it.
            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(419f, 380f),
                Rotation = -90f,

            });
            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(368f, 380f),
                Rotation = 90f,

            });

            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(419f, 140f),
                Rotation = -90f,

            });

            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(368f, 140f),
                Rotation = 90f,

            });

            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(332f, 355f),
                Rotation = 180f,

            });
            // Laser sprites sit on wall ends and corners. For example, (554,187) sits at the top
            // of the right column's lower part, (170,340) at the top-left corner of the bar, and
            // (183,115) just under the post's lower end.
            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(554f, 187f),
                Rotation = 180f,
            });
            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(534f, 380f),
                Rotation = 90,
            });
            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(408f, 312f),
                Rotation = -45,
            });
            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(301f, 347f),
                Rotation = 180f,
            });
            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(170f, 340f),
                Rotation = 135f,
            });

            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(183f, 115f),
            });
            this.AddChild(new CCSprite("DecCables1.png")
            {
                Position = new CCPoint(290f, 303f),
            });
            this.AddChild(new CCSprite("DecCables2.png")
            {
                Position = new CCPoint(505f, 35f),
                Rotation = 90f,
            });
            Color = CCColor3B.White;
        }

        /// <summary>
        /// The lines are drawn after base.Draw, between Begin and End, with width 3, each time the
        /// layer draws.
        /// </summary>
        protected override void Draw()
        {
            
            base.Draw();

            CCDrawingPrimitives.Begin();
            CCDrawingPrimitives.LineWidth = 3.0f;
            // Two 45-degree strokes near the bar. The pair below share the point (393,40), inside
            // the left column's lower part, and fan down to y 0 as an inverted V.
            CCDrawingPrimitives.DrawLine(new CCPoint(390f, 374f), new CCPoint(350f, 334f), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(231f, 320f), new CCPoint(191f, 280f), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(393f, 40f), new CCPoint(433f, 0f), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(393f, 40f), new CCPoint(353f, 0f), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.End();
        }

        /// <summary>
        /// Wraps a new Level10 layer in a scene for the given window; "new" hides the base member
        /// of the same name.
        /// </summary>
        new public static CCScene Scene(CCWindow mainWindow)
        {
            CCScene result = new CCScene(mainWindow);
            Level10 layer = new Level10();
            result.AddChild(layer);
            return result;
        }
    }
}
