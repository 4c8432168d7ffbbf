/*
 * Builds a spiral of walls around a save zone, with one ball started outside the spiral in the
 * lower left. Scene wraps a new instance in a CCScene.
 */
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level47 : StoryLevel
    {
        public Level47()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);

            LevelTag = 46;

            // The zone at (330, 200) sits in the innermost pocket, right of the post at x 230 to
            // 250 and under the bar at y 270 to 290.
            SaveZone = new SaveZone(true, 25, 47, this) {Position = new CCPoint(330, 200)};

            // From here each wall meets the one before it at a corner, winding inward: left, top,
            // right, bottom, then the inner post and bar.
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(110, 370), new CCPoint(110, 0), new CCPoint(130, 0), new CCPoint(130, 370)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(110, 390), new CCPoint(110, 370), new CCPoint(690, 370), new CCPoint(690, 390)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(670, 370), new CCPoint(670, 110), new CCPoint(690, 110), new CCPoint(690, 370)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(230, 130), new CCPoint(230, 110), new CCPoint(670, 110), new CCPoint(670, 130)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(230, 290), new CCPoint(230, 130), new CCPoint(250, 130), new CCPoint(250, 290)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(250, 290), new CCPoint(250, 270), new CCPoint(560, 270), new CCPoint(560, 290)}
            });
            // The ball at (60, 40) is left of the outer wall at x 110 to 130, with second point
            // (0, 6).
            Balls.Add(new Ball(new CCPoint(60, 40), new CCPoint(0f, 6), dotsController, 25, new CCSprite(GetBallForZone), _world));
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level47();

            scene.AddChild(layer);

            return scene;
        }
    }
}
