/*
 * Builds story level 41 in its constructor. One ball, four 20-unit-wide wall rectangles, four
 * heavy mines and a save zone go into the inherited collections, and AddAll and AddLevelLabel run
 * once everything is in place. Scene wraps a newly built instance as the only child of a new
 * CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level41   : StoryLevel
    {
        public Level41()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);
            // LevelTag is 40 while the SaveZone below is given 41; each level in this set keeps
            // that one-apart pairing.
            LevelTag = 40;
            Balls.Add(new Ball(new CCPoint(40, 450), new CCPoint(0, -4),
                dotsController, 25, new CCSprite(GetBallForZone), _world));

            // Each wall lists its corners top-left, bottom-left, bottom-right, top-right. The
            // walls alternate: b1 and b3 hang from y 480 down to 150 and 120, while b2 and b4 rise
            // from y 0 up to 360 and 350, leaving an opening at the other end of each.
            var b1 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(110, 480),
                    new CCPoint(110, 150),
                    new CCPoint(130, 150),
                    new CCPoint(130, 480)
                }
            };

            var b2 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(280, 360),
                    new CCPoint(280, 0),
                    new CCPoint(300, 0),
                    new CCPoint(300, 360)
                }
            };

            var b3 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(470, 480),
                    new CCPoint(470, 120),
                    new CCPoint(490, 120),
                    new CCPoint(490, 480)
                }
            };

            var b4 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(640, 350),
                    new CCPoint(640, 0),
                    new CCPoint(660, 0),
                    new CCPoint(660, 350)
                }
            };

            BorderList.Add(b1);
            BorderList.Add(b2);
            BorderList.Add(b3);
            BorderList.Add(b4);

            // Each mine's x is its wall's midline and its y lies in that wall's opening. For
            // example, 120 is midway between b1's x 110 and 130, and y 120 is just under b1's
            // bottom edge at 150.
            LevelObjects.Add(new HeavyMine(new CCPoint(120, 120), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(290, 390), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(480, 90), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(650, 380), 0,
                Aligment.Vertival, new CCSize(50, 50)));

            SaveZone = new SaveZone(true, 25, 41, this) {Position = new CCPoint(740, 40)};
            
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        /// <summary>
        /// Every call builds a new Level41, so each scene starts from the constructor's layout.
        /// </summary>
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level41();
            scene.AddChild(layer);
            return scene;
        }
    }
}
