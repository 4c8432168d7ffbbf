/*
 * Builds the next story-mode level as a layer with the same steps as Level8, but in a mirrored
 * layout. The ball starts near the top-right, the save zone sits near the bottom-left, and the
 * obstacles are ten right-pointing triangles. The save zone is assigned between polygon additions,
 * but it is still set before AddAll. AddLevelLabel runs after AddAll, and the layer color is set
 * last. Scene wraps a new instance in a CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level9 : StoryLevel
    {
        public Level9() : base()
        {
            WallFillColor = CCColor4B.Transparent;
            WallBorderColor = CCColor4B.Black;
            Statistics = new SMLevelStatistics (new[] { 2, 4, 9});

            // The tag is one below the number in the class name, as in Level8.
            LevelTag = 8;

            // The ball starts at (760,440), to the right of every triangle, since the rightmost
            // apex is at x=600. The second point matches Level8's, but 25 is passed here in place
            // of 15.
            Balls.Add(new Ball(new CCPoint(760,440),new CCPoint(0f, -8f), dotsController, 25, new CCSprite(GetBallForZone), this._world));

            // Each triangle has a vertical left edge 80 tall and an apex 40 to the right at its
            // middle height. This one runs from (560,360) to (560,440), with its apex at
            // (600,400). All of them are listed counterclockwise.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(560,440),
                    new CCPoint(560,360),
                    new CCPoint(600,400),
                }
            });
            // From here on, the vertices are listed bottom, apex, top. That is still
            // counterclockwise, like the first triangle.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(560,130),
                    new CCPoint(600,170),
                    new CCPoint(560,210),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(410,210),
                    new CCPoint(450,250),
                    new CCPoint(410,290),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(410,20),
                    new CCPoint(450,60),
                    new CCPoint(410,100),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(320,340),
                    new CCPoint(360,380),
                    new CCPoint(320,420),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(140,20),
                    new CCPoint(180,60),
                    new CCPoint(140,100),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(130,320),
                    new CCPoint(170,360),
                    new CCPoint(130,400),
                }
            });

            // The save zone sits at (50,60), in the corner opposite the ball's start. Its
            // assignment in the middle of the list does not change anything, because AddAll comes
            // after it.
            SaveZone = new SaveZone(true, 25, 9, this) {Position = new CCPoint (50,60)};

            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(300,40),
                    new CCPoint(340,80),
                    new CCPoint(300,120),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(250,140),
                    new CCPoint(290,180),
                    new CCPoint(250,220),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(190,280),
                    new CCPoint(230,320),
                    new CCPoint(190,360),
                }
            });
            // AddAll runs once, after all ten triangles, the ball and the save zone are set.
            AddAll();
            AddLevelLabel();

            this.Color = CCColor3B.White;
        }

        /// <summary>
        /// Each call creates a new CCScene holding a fresh Level9 layer as its child.
        /// </summary>
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level9();
            scene.AddChild(layer);
            return scene;
        }
    }
}
