/*
 * Builds one story-mode level as a layer: it sets the wall colors, a statistics object, a level
 * tag and the level label, then adds one ball, a save zone and twenty-one square obstacles. Every
 * obstacle is placed in BorderList before the single AddAll call, and the layer color is set last.
 * The static Scene method wraps a new instance of the level in a CCScene, so each call builds a
 * fresh layout. The ball starts near the top-left and the save zone sits near the bottom-right.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level8 : StoryLevel
    {
        public Level8() : base()
        {
            // Both wall colors are set before any polygon is added to BorderList: a transparent
            // fill and a black border.
            WallFillColor = CCColor4B.Transparent;
            WallBorderColor = CCColor4B.Black;

            // Level9 passes the same three values, so both levels share these statistics settings.
            Statistics = new SMLevelStatistics (new[] { 2, 4, 9 });
            // The tag is one below the number in the class name, and Level9 keeps that pattern
            // with 8.
            LevelTag = 7;

            // Here the label is added before the obstacles, while Level9 adds it after AddAll.
            AddLevelLabel();

            // The ball starts at (40,450), left of every obstacle, since the nearest square begins
            // at x=130. The second point has no x part and a y of -8. It shares this level's
            // _world.
            Balls.Add(new Ball(new CCPoint(40,450),new CCPoint(0f, -8f), dotsController, 15, new CCSprite(GetBallForZone), this._world));

            // The save zone is placed at (740,60), in the corner opposite the ball's start.
            SaveZone = new SaveZone(true, 35, 8, this) {Position = new CCPoint(740, 60)};

            // Every obstacle here is a 40-by-40 square, listed counterclockwise with y upward:
            // left-top, left-bottom, right-bottom, right-top. For example, this one spans x
            // 140–180 and y 410–450. A new square must keep that order to match the rest.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(140,450),
                    new CCPoint(140,410),
                    new CCPoint(180,410),
                    new CCPoint(180,450),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(160,380),
                    new CCPoint(160,340),
                    new CCPoint(200,340),
                    new CCPoint(200,380),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(130,290),
                    new CCPoint(130,250),
                    new CCPoint(170,250),
                    new CCPoint(170,290),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(190,170),
                    new CCPoint(190,130),
                    new CCPoint(230,130),
                    new CCPoint(230,170),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(140,100),
                    new CCPoint(140,60),
                    new CCPoint(180,60),
                    new CCPoint(180,100),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(220,240),
                    new CCPoint(220,200),
                    new CCPoint(260,200),
                    new CCPoint(260,240),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(260,440),
                    new CCPoint(260,400),
                    new CCPoint(300,400),
                    new CCPoint(300,440),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(320,330),
                    new CCPoint(320,290),
                    new CCPoint(360,290),
                    new CCPoint(360,330),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(310,150),
                    new CCPoint(310,110),
                    new CCPoint(350,110),
                    new CCPoint(350,150),
                }
            });
            // This square's lower edge lies on y=0, so it spans y 0–40. The square added next at x
            // 510–550 does the same.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(250,40),
                    new CCPoint(250,0),
                    new CCPoint(290,0),
                    new CCPoint(290,40),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(390,240),
                    new CCPoint(390,200),
                    new CCPoint(430,200),
                    new CCPoint(430,240),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(370,420),
                    new CCPoint(370,380),
                    new CCPoint(410,380),
                    new CCPoint(410,420),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(440,470),
                    new CCPoint(440,430),
                    new CCPoint(480,430),
                    new CCPoint(480,470),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(460,330),
                    new CCPoint(460,290),
                    new CCPoint(500,290),
                    new CCPoint(500,330),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(380,110),
                    new CCPoint(380,70),
                    new CCPoint(420,70),
                    new CCPoint(420,110),
                }
            });
            // This is the second square whose lower edge sits at y=0.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(510,40),
                    new CCPoint(510,0),
                    new CCPoint(550,0),
                    new CCPoint(550,40),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(490,180),
                    new CCPoint(490,140),
                    new CCPoint(530,140),
                    new CCPoint(530,180),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(510,410),
                    new CCPoint(510,370),
                    new CCPoint(550,370),
                    new CCPoint(550,410),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(580,280),
                    new CCPoint(580,240),
                    new CCPoint(620,240),
                    new CCPoint(620,280),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(630,460),
                    new CCPoint(630,420),
                    new CCPoint(670,420),
                    new CCPoint(670,460),
                }
            });
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint> {
                    new CCPoint(640,70),
                    new CCPoint(640,30),
                    new CCPoint(680,30),
                    new CCPoint(680,70),
                }
            });
            // AddAll is called once, after the ball, the save zone and all twenty-one squares are
            // in place.
            AddAll();

            // The layer color is set after AddAll, as the last step of construction.
            this.Color = CCColor3B.White;
        }

        /// <summary>
        /// Each call creates a new CCScene and a new Level8 layer, adds the layer as the scene's
        /// child and returns the scene, so the level restarts from its constructor every time.
        /// </summary>
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level8();
            scene.AddChild(layer);
            return scene;
        }
    }
}
