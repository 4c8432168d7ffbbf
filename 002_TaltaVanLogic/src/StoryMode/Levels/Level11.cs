/*
 * Builds story level 11: a wall band about 10 units thick running diagonally from the bottom-left
 * to the top-right corner, a block astride it, two balls, a HeavyMine, a Lazer and a goal zone at
 * (100,200). The band follows roughly y = 0.6x. The first ball at (520,380) and the goal lie above
 * it, since 0.6·520 = 312 and 0.6·100 = 60. The second ball at (640,310) and the mine at (500,160)
 * lie below it. Decorative sprites and the label come after AddAll, and Scene wraps a new instance
 * in a CCScene.
 */
using CocosSharp;
using System.Collections.Generic;
using TaltaVan;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level11: StoryLevel
    {
        public Level11()
        {
            // Walls are drawn with only a black outline.
            WallFillColor = CCColor4B.Transparent;
            WallBorderColor = CCColor4B.Black;
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[] { });
            LevelTag = 10;
            // Six points make the thin band: one edge runs from (0,10) to (790,480) and the other
            // from (10,0) to (800,470), and the short sides close it at both corners.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint>{
                    new CCPoint(800f, 480f),
                    new CCPoint(790f, 480f),
                    new CCPoint(0f, 10f),
                    new CCPoint(0f, 0f),
                    new CCPoint(10f, 0f),
                    new CCPoint(800f, 470f),
                }
            });

            Balls.Add(new Ball(new CCPoint(520f, 380f), new CCPoint(0f, 6f), dotsController, 25, new CCSprite(GetBallForZone), _world));

            // Block spanning x 490–560 and y 290–340. The diagonal passes through it, near y 294
            // at x 490 and near y 336 at x 560.
            BorderList.Add(new Polygon
            {
                points = new List<CCPoint>{
                    new CCPoint(490f, 340f),
                    new CCPoint(490f, 290f),
                    new CCPoint(560f, 290f),
                    new CCPoint(560f, 340f),
                }
            });
            Balls.Add(new Ball(new CCPoint(640f, 310f), new CCPoint(7f, 0f), dotsController, 25, new CCSprite(GetBallForZone), _world));
            this.LevelObjects.Add(new HeavyMine(new CCPoint(500f, 160f), 0, Aligment.Vertival, new CCSize(50f, 50)));
            // The last argument is a rectangle whose corner is (410,30), 50 wide and 100 high.
            this.Modificators.Add(new Lazer(new CCPoint(500f, 310f), new CCPoint(0f, 0f), new CCPoint(0f, 310f), new CCRect(410f, 30f, 50f, 100f)));
            SaveZone = new SaveZone(true, 25, 11, this)
            {
                Position = new CCPoint(100f, 200f)
            };
            AddAll();

            // Only sprites follow, and none joins BorderList, LevelObjects or Modificators.
            // Panels, lasers, cables and grass are placed around the block and along the band.
            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(565f, 311f),
                Rotation = -90f,

            });

            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(468f, 302f),
                Rotation = 150,

            });
            this.AddChild(new CCSprite("DecPanel.png")
            {
                Position = new CCPoint(152f, 116f),
                Rotation = 150,

            });

            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(418f, 237f),
                Rotation= -30,

            });

            this.AddChild(new CCSprite("DecLaser.png")
            {
                Position = new CCPoint(488f, 344f),
                Rotation=135,

            });
            this.AddChild(new CCSprite("DecCables1.png")
            {
                Position = new CCPoint(495f, 285f),
                Rotation = -30,

            });
            this.AddChild(new CCSprite("DecGrass1.png")
            {
                Position = new CCPoint(509f, 277f),

            });
            this.AddChild(new CCSprite("DecGrass1.png")
            {
                Position = new CCPoint(167f, 129f),
                Rotation = 150,

            });
            this.AddChild(new CCSprite("DecGrass2.png")
            {
                Position = new CCPoint(538f, 284f),
                Rotation = 180,

            });
            this.AddChild(new CCSprite("DecGrass2.png")
            {
                Position = new CCPoint(525f, 284f),
                Rotation = 180,

            });
            this.AddChild(new CCSprite("DecGrass2.png")
            {
                Position = new CCPoint(549f, 350f),

            });
            // Here the level label is added last, after all decoration.
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        /// <summary>
        /// Wraps a new Level11 layer in a scene for the given window; "new" hides the base member
        /// of the same name.
        /// </summary>
        new public static CCScene Scene(CCWindow mainWindow)
        {
            CCScene result = new CCScene(mainWindow);
            Level11 layer = new Level11();
            result.AddChild(layer);
            return result;
        }
    }
}
