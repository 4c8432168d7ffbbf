/*
 * Builds story level 43. Two balls, one heavy mine, three lasers, ten wall rectangles and a save
 * zone are set in the constructor, which ends with AddAll and AddLevelLabel. Several walls join
 * into connected shapes by sharing edges, and one laser spans exactly between two of those edges.
 * Scene wraps a new instance in a new CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level43	: StoryLevel
	{
        public Level43()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);
            LevelTag = 42;
            // The save zone at (750, 450) and the first ball at (760, 80) both lie right of b5 (x
            // 650 to 670). Between them, b10 spans x 730 to 800 at y 150 to 170, leaving a gap
            // from x 670 to 730.
            SaveZone = new SaveZone(true, 25, 43, this) {Position = new CCPoint(750, 450)};

            Balls.Add(new Ball(new CCPoint(760, 80), new CCPoint(0, 3),
                dotsController, 25, new CCSprite(GetBallForZone), _world));

            // The other mines in these levels get 0 for the second argument, but this one gets
            // -0.4f.
            LevelObjects.Add(new HeavyMine(new CCPoint(60, 60), -0.4f,
                Aligment.Vertival, new CCSize(50, 50)));

            Balls.Add(new Ball(new CCPoint(60, 440), new CCPoint(0, -3),
                dotsController, 25, new CCSprite(GetBallForZone), _world));

            // Runs vertically along x 120 from y 400 down to y 0.
            Modificators.Add(new Lazer(new CCPoint(120, 400), new CCPoint(0, 0), new CCPoint(120, 0), new CCRect(-50, -60, 50, 50)));

            var b1 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(340, 420),
                    new CCPoint(340, 400),
                    new CCPoint(490, 400),
                    new CCPoint(490, 420)
                }
            };

            var b2 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(430, 340),
                    new CCPoint(430, 320),
                    new CCPoint(550, 320),
                    new CCPoint(550, 340)
                }
            };

            var b3 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(230, 90),
                    new CCPoint(230, 70),
                    new CCPoint(590, 70),
                    new CCPoint(590, 90)
                }
            };

            // b4 stands on b3: its bottom edge at y 90 is b3's top edge, and both start at x 230.
            var b4 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(230, 480),
                    new CCPoint(230, 90),
                    new CCPoint(250, 90),
                    new CCPoint(250, 480)
                }
            };

            var b5 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(650, 480),
                    new CCPoint(650, 0),
                    new CCPoint(670, 0),
                    new CCPoint(670, 480)
                }
            };

            var b6 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(340, 170),
                    new CCPoint(340, 150),
                    new CCPoint(650, 150),
                    new CCPoint(650, 170)
                }
            };

            // b7 starts at y 320, the bottom edge of b2, and shares b2's left edge at x 430.
            var b7 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(430, 320),
                    new CCPoint(430, 230),
                    new CCPoint(450, 230),
                    new CCPoint(450, 320)
                }
            };

            var b8 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(550, 480),
                    new CCPoint(550, 230),
                    new CCPoint(570, 230),
                    new CCPoint(570, 480)
                }
            };

            // b9 links b6 and b1, running from b6's top at y 170 to b1's bottom at y 400 along
            // their shared left edge at x 340.
            var b9 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(340, 400),
                    new CCPoint(340, 170),
                    new CCPoint(360, 170),
                    new CCPoint(360, 400)
                }
            };

            // Spans exactly from b7's right edge (x 450) to b8's left edge (x 550) at y 240, which
            // is 10 above both walls' lower ends at 230.
            Modificators.Add(new Lazer(new CCPoint(450, 240), new CCPoint(0, 0), new CCPoint(550, 240), new CCRect(590, 380, 50, 50)));

            var b10 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(730, 170),
                    new CCPoint(730, 150),
                    new CCPoint(800, 150),
                    new CCPoint(800, 170)
                }
            };

            BorderList.Add(b1);
            BorderList.Add(b2);
            BorderList.Add(b3);
            BorderList.Add(b4);
            BorderList.Add(b5);
            BorderList.Add(b6);
            BorderList.Add(b7);
            BorderList.Add(b8);
            BorderList.Add(b9);
            BorderList.Add(b10);

            // Vertical at x 690, starting 10 above the top wall line at y 480 and ending 10 below
            // y 0, in the column between b5's right edge (670) and b10's left end (730).
            Modificators.Add(new Lazer(new CCPoint(690, 490), new CCPoint(0, 0), new CCPoint(690, -10), new CCRect(480, 240, 50, 50)));

            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level43();
            scene.AddChild(layer);
            return scene;
        }
	}
}
