/*
 * Builds one story-mode level by filling the inherited lists in the constructor: wall polygons in
 * BorderList, three balls in Balls, three HeavyMine objects in LevelObjects and six Lazer entries
 * in Modificators, plus a SaveZone. Every item is added before AddAll runs, and the level label
 * and white color are set after it. The static Scene method creates a fresh Level23 and wraps it
 * in a CCScene for the given window.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level23 : StoryLevel
    {
        public Level23()
        {
            // Statistics gets the numbers 2, 4 and 9 and an empty second array; Level24 uses the
            // same values.
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);
            // LevelTag is 22 here, one below the number in the class name; Level24 follows the
            // same offset with 23.
            LevelTag = 22;
            // Each wall is an axis-aligned rectangle listed corner by corner: top-left,
            // bottom-left, bottom-right, top-right. This one spans x 350–370 and y 350–480, a
            // 20-wide post hanging down from y 480.
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(350, 480), new CCPoint(350, 350), new CCPoint(370, 350), new CCPoint(370, 480) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(450, 480), new CCPoint(450, 350), new CCPoint(470, 350), new CCPoint(470, 480) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(270, 480), new CCPoint(270, 400), new CCPoint(280, 400), new CCPoint(280, 480) } });
            
            // These lower posts use the same x ranges as the upper ones but rise from the bottom;
            // the second reaches down to y -10, below the zero edge.
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(350, 130), new CCPoint(350, 0), new CCPoint(370, 0), new CCPoint(370, 130) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(450, 130), new CCPoint(450, -10), new CCPoint(470, -10), new CCPoint(470, 130) } });

            // Ball arguments are a starting point, a second point ((-4, 0) here), the shared
            // dotsController, the number 20, a sprite built from GetBallForZone and _world.
            Balls.Add(new Ball(new CCPoint(310,40), new CCPoint(-4, 0), dotsController, 20, new CCSprite(GetBallForZone), _world));

            Balls.Add(new Ball(new CCPoint(410,240), new CCPoint(0, 3), dotsController, 20, new CCSprite(GetBallForZone), _world));
            
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(70, 410), new CCPoint(70, 340), new CCPoint(80, 340), new CCPoint(80, 410) } });
            // This block fills the top-left corner from x 0 to 80 and y 410 to 480, sitting on top
            // of the thin post added just before it.
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(0, 480), new CCPoint(0, 410), new CCPoint(80, 410), new CCPoint(80, 480) } });

            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(150, 420), new CCPoint(150, 290), new CCPoint(160, 290), new CCPoint(160, 420) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(160, 350), new CCPoint(160, 340), new CCPoint(240, 340), new CCPoint(240, 350) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(220, 400), new CCPoint(220, 390), new CCPoint(280, 390), new CCPoint(280, 400) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(270, 480), new CCPoint(270, 400), new CCPoint(280, 400), new CCPoint(280, 480) } });
            // Two long horizontal bars at y 280–290 and y 190–200 run from the left edge to x 300,
            // splitting the left side into bands.
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(0, 290), new CCPoint(0, 280), new CCPoint(300, 280), new CCPoint(300, 290) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(0, 200), new CCPoint(0, 190), new CCPoint(300, 190), new CCPoint(300, 200) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(300, 350), new CCPoint(300, 280), new CCPoint(320, 280), new CCPoint(320, 350) } });
            // A bar from x 320 to 720 at y 130–150 and another from x 320 to 800 at y 330–350
            // enclose a middle band that the posts below divide further.
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(320, 150), new CCPoint(320, 130), new CCPoint(720, 130), new CCPoint(720, 150) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(670, 240), new CCPoint(670, 150), new CCPoint(690, 150), new CCPoint(690, 240) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(590, 330), new CCPoint(590, 220), new CCPoint(610, 220), new CCPoint(610, 330) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(320, 350), new CCPoint(320, 330), new CCPoint(800, 330), new CCPoint(800, 350) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(750, 330), new CCPoint(750, 250), new CCPoint(800, 250), new CCPoint(800, 330) } });

            // The posts at x 480–500 leave a gap between y 210 and 270; the first Lazer below runs
            // through that gap from (490, 270) to (490, 210).
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(300, 200), new CCPoint(300, 130), new CCPoint(320, 130), new CCPoint(320, 200) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(480, 210), new CCPoint(480, 150), new CCPoint(500, 150), new CCPoint(500, 210) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(480, 330), new CCPoint(480, 270), new CCPoint(500, 270), new CCPoint(500, 330) } });

            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(190, 70), new CCPoint(190, -10), new CCPoint(210, -10), new CCPoint(210, 70) } });

            // Balls
            Balls.Add(new Ball(new CCPoint(30, 380), new CCPoint(0, -3), dotsController, 15, new CCSprite(GetBallForZone), _world));

            // HeavyMine takes a position, a signed float (0.1 here, -0.5 for the third), an
            // alignment and a 50×50 size.
            LevelObjects.Add(new HeavyMine(new CCPoint(20, 240), .1f, Aligment.Horizonal, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(410, 450), .1f, Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(760, 450), -.5f, Aligment.Horizonal, new CCSize(50, 50)));
            
            // Each Lazer gets a start point, a default CCPoint, an end point and a 50×50 rect;
            // several rects sit at x 850, right of the x 800 the walls reach.
            Modificators.Add(new Lazer(new CCPoint(490, 270),
                new CCPoint(), new CCPoint(490, 210), new CCRect(300, 400, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(600, 220),
                new CCPoint(), new CCPoint(600, 150), new CCRect(70, 20, 50, 50)));

            // These two form an L along the right and bottom: one from (790, 250) down to (790,
            // 0), the other from (460, 10) across to (800, 10).
            Modificators.Add(new Lazer(new CCPoint(790, 250),
                new CCPoint(), new CCPoint(790, 0), new CCRect(850, 80, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(460, 10),
                new CCPoint(), new CCPoint(800, 10), new CCRect(850, 80, 50, 50)));

            // SaveZone is given true, 25, 23 and this level, then placed at (510, 80), right of
            // the lower post at x 450–470 and under the bar at y 130–150.
            SaveZone = new SaveZone(true, 25, 23, this) { Position = new CCPoint(510, 80) };
            

            // These two form a matching L on the left: (300, 180) to (0, 180) just below the bar
            // at y 190, then (10, 190) down to (10, 0).
            Modificators.Add(new Lazer(new CCPoint(300, 180),
                new CCPoint(), new CCPoint(0, 180), new CCRect(850, 80, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(10, 190),
                new CCPoint(), new CCPoint(10, 0), new CCRect(850, 80, 50, 50)));
            // AddAll runs only after every wall, ball, mine and Lazer is in its list and the
            // SaveZone is set, so it sees the finished layout.
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        /// <summary>
        /// Each call builds a new Level23, rebuilding the whole layout, and returns it as the only
        /// child of a new CCScene for mainWindow.
        /// </summary>
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level23();
            scene.AddChild(layer);

            return scene;
        }
    }
}
