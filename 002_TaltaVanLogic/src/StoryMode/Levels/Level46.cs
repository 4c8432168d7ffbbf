/*
 * Lays out a level of horizontal bars between a left post and a right wall, with one ball at the
 * top left and a save zone beyond the right wall. Scene wraps a new instance in a CCScene.
 */
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level46 : StoryLevel
    {
        public Level46()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);

            LevelTag = 45;

            // The ball starts at (30, 420), left of the post that spans x 120 to 140.
            Balls.Add(new Ball(new CCPoint(30, 420), new CCPoint(4, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));

            BorderList.Add(new Polygon
            {
                points = {new CCPoint(660, 290), new CCPoint(660, 0), new CCPoint(680, 0), new CCPoint(680, 290)}
            });

            // The four bars alternate between starting at x 140 and at x 240, so their open gaps
            // fall on alternate sides and form a zigzag from top to bottom.
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(140, 430), new CCPoint(140, 410), new CCPoint(560, 410), new CCPoint(560, 430)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(240, 310), new CCPoint(240, 290), new CCPoint(680, 290), new CCPoint(680, 310)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(140, 190), new CCPoint(140, 170), new CCPoint(560, 170), new CCPoint(560, 190)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(240, 70), new CCPoint(240, 50), new CCPoint(660, 50), new CCPoint(660, 70)}
            });

            BorderList.Add(new Polygon
            {
                points = {new CCPoint(120, 480), new CCPoint(120, 170), new CCPoint(140, 170), new CCPoint(140, 480)}
            });

            // At x 740 the zone lies right of the wall from x 660 to 680, and that wall rises only
            // to y 290.
            SaveZone = new SaveZone(true, 25, 46, this) {Position = new CCPoint(740, 60)};

            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);

            var layer = new Level46();

            //adding the layer as a child to the scene
            scene.AddChild(layer);

            return scene;
        }
    }
}
