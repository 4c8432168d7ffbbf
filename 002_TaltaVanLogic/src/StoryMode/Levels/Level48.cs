/*
 * Lays out a maze of walls 10 units thick, with one slanted bar and a save zone in a pocket near
 * the middle. A single ball starts just right of that pocket. Scene wraps a new instance in a
 * CCScene.
 */
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level48 : StoryLevel
    {
        public Level48()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);

            LevelTag = 47;

            // This is the only slanted wall. Its corners rise 50 in x and 50 in y, linking the end
            // of the bar at y 100 to 110 near x 250 to the bar at y 150 to 160 that starts at x
            // 290.
            BorderList.Add(new Polygon
            {
                points =
                {
                    new CCPoint(242, 110), new CCPoint(248, 100), new CCPoint(298, 150), new CCPoint(292, 160)
                }
            });

            // The zone at (350, 240) lies in the pocket bounded by the post at x 290 to 300, the
            // tall wall at x 400 to 410 and the floor at y 150 to 160.
            SaveZone = new SaveZone(true, 25, 48, this) {Position = new CCPoint(350, 240)};

            BorderList.Add(new Polygon
            {
                points = {new CCPoint(400, 480), new CCPoint(400, 100), new CCPoint(410, 100), new CCPoint(410, 480)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(700, 380), new CCPoint(700, 100), new CCPoint(710, 100), new CCPoint(710, 380)}
            });
            // The ball at (460, 240) starts right of the tall wall at x 400 to 410, with second
            // point (-7, 0).
            Balls.Add(new Ball(new CCPoint(460, 240), new CCPoint(-7f, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(510, 330), new CCPoint(510, 320), new CCPoint(700, 320), new CCPoint(700, 330)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(550, 50), new CCPoint(550, 0), new CCPoint(560, 0), new CCPoint(560, 50)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(410, 160), new CCPoint(410, 150), new CCPoint(700, 150), new CCPoint(700, 160)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(290, 160), new CCPoint(290, 150), new CCPoint(400, 150), new CCPoint(400, 160)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(290, 330), new CCPoint(290, 160), new CCPoint(300, 160), new CCPoint(300, 330)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(100, 330), new CCPoint(100, 320), new CCPoint(290, 320), new CCPoint(290, 330)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(200, 390), new CCPoint(200, 330), new CCPoint(210, 330), new CCPoint(210, 390)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(0, 220), new CCPoint(0, 210), new CCPoint(190, 210), new CCPoint(190, 220)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(110, 110), new CCPoint(110, 100), new CCPoint(250, 100), new CCPoint(250, 110)}
            });
            // These two, like the stub at x 550 to 560 from y 0 to 50, are short pieces that touch
            // the edge at y 480 or y 0.
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(550, 480), new CCPoint(550, 430), new CCPoint(560, 430), new CCPoint(560, 480)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(100, 480), new CCPoint(100, 430), new CCPoint(110, 430), new CCPoint(110, 480)}
            });


            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            // Each call builds a new Level48, so no walls or balls are shared between scenes.
            var scene = new CCScene(mainWindow);

            var layer = new Level48();

            //adding the layer as a child to the scene
            scene.AddChild(layer);

            return scene;
        }
    }
}
