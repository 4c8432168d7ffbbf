/*
 * Builds a story-mode level with three vertical walls that alternately hang from the top edge and
 * rise from the bottom edge, leaving gaps below, above and below them in turn. The ball starts on
 * the left and the save zone sits on the right. The constructor fills the inherited collections,
 * calls AddAll, adds decorative sprites and the level label, and sets the colour last. Draw adds
 * dark strokes over the wall ends after the base drawing, and Scene wraps a new instance in a
 * CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level17 : StoryLevel
    {
        public Level17()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            // LevelTag is 16 here, and the SaveZone's third argument is 17, one apart as in
            // Level16.
            LevelTag = 16;
            // The ball starts at (40, 430), left of the first wall, with velocity (6, 0), so it
            // moves right; its radius is 25, as in Level16.
            Balls.Add(new Ball(new CCPoint(40, 430), new CCPoint(6, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));

            {
                // This left wall is 10 px wide at x 200 to 210 and runs from the top edge at y 480
                // down to y 180, so the opening past it lies below y 180.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(200, 480), new CCPoint(200, 180), new CCPoint(210, 180), new CCPoint(210, 480) }
                };
                BorderList.Add(border);
            }
            {
                // This middle wall rises from the bottom edge to y 250 at x 400 to 410, so the
                // opening past it lies above y 250.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(400, 250), new CCPoint(400, 0), new CCPoint(410, 0), new CCPoint(410, 250) }
                };
                BorderList.Add(border);
            }
            {
                // This right wall repeats the left wall's shape at x 600 to 610.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(600, 480), new CCPoint(600, 180), new CCPoint(610, 180), new CCPoint(610, 480) }
                };
                BorderList.Add(border);
            }

            // The mine starts at (300, 430) and is horizontal, with Min 250 and Max 550, a range
            // that spans the middle wall at x 400.
            LevelObjects.Add(new HeavyMine(new CCPoint(300, 430), 0.6f, direction: Aligment.Horizonal, size: new CCSize(50, 50), Min: 250, Max: 550));
            // Both end points sit at y = 240. x 410 is the middle wall's right face and x 600 is
            // the right wall's left face, so the segment fills the space between them.
            Modificators.Add(new Lazer(new CCPoint(410, 240), new CCPoint(0,0), new CCPoint(600, 240), new CCRect(550, 380, 50, 100)));

            SaveZone = new SaveZone(true, 25, 17, this) { Position = new CCPoint(710, 430) };

            AddAll();
                                               
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(590, 198), Rotation = 90.0f });
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(623, 428), Rotation = -90.0f });
             AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(610, 242), Rotation = -90.0f });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(392, 242), Rotation = 90.0f });
            AddChild(new CCSprite("DecCables1.png") { Position = new CCPoint(690, 475), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass1.png") { Position = new CCPoint(586, 467), Rotation = 45.0f });
            AddChild(new CCSprite("DecGrass1.png") { Position = new CCPoint(725, 467), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(709, 473), Rotation = 180.0f });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(589, 232), Rotation = -90.0f });
            base.Draw();
            AddLevelLabel();            
     
            Color = CCColor3B.White;
        }
                
        /// <summary>
        /// Base drawing runs first, then 5-px strokes in colour (58, 58, 60) are drawn between
        /// Begin and End. Each pair shares an apex. The apex (401, 40) has legs reaching y 0 at x
        /// 361 and 441 over the middle wall's foot. The apex (201, 460) has legs reaching y 480 at
        /// x 181 and 221 over the left wall's top end.
        /// </summary>
        protected override void Draw()
        {
            base.Draw();
            CCDrawingPrimitives.Begin();
            CCDrawingPrimitives.LineWidth = 5;
            CCDrawingPrimitives.DrawLine(new CCPoint(401, 40), new CCPoint(441, 0), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(401, 40), new CCPoint(361, 0), new CCColor4B(58, 58, 60));


            CCDrawingPrimitives.DrawLine(new CCPoint(201, 460), new CCPoint(221, 480), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(201, 460), new CCPoint(181, 480), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.End();
        }

        /// <summary>
        /// Like Level16.Scene, this hides the base method with new and returns a scene holding one
        /// new Level17 layer.
        /// </summary>
        public static new CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level17();
            scene.AddChild(layer);
            return scene;
        }
    }
}
