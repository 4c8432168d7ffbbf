/*
 * Builds a story-mode level from six wall rectangles, two lasers, one mine, a ball on the left and
 * a save zone near the right edge. The constructor adds the level label before the save zone is
 * created, then calls AddAll, places decorative sprites and sets the colour. Draw runs the base
 * drawing and then adds dark diagonal strokes where walls meet the screen edges or each other. The
 * static Scene method wraps a new instance in a CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level18 : StoryLevel
    {
        public Level18()
        {
            // LevelTag 17 and the SaveZone number 18 keep the one-apart pattern of Level16 and
            // Level17.
            LevelTag = 17;
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            {
                // This wall spans x 100 to 110 from the bottom edge up to y 400, leaving the space
                // above it open.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(100, 0), new CCPoint(110, 0), new CCPoint(110, 400), new CCPoint(100, 400) }
                };
                BorderList.Add(border);
            }
            {
                // This wall spans x 200 to 210 from y 100 to 400, leaving a 100 px gap above the
                // bottom edge. Its top end meets the horizontal bar defined next.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(200, 100), new CCPoint(210, 100), new CCPoint(210, 400), new CCPoint(200, 400) }
                };
                BorderList.Add(border);
            }
            {
                // This wall spans x 400 to 410 from the bottom edge up to y 300.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(400, 0), new CCPoint(410, 0), new CCPoint(410, 300), new CCPoint(400, 300) }
                };
                BorderList.Add(border);
            }
            {
                // This bar spans x 200 to 410 at y 390 to 400. Since the wall at x 400 stops at y
                // 300, a 90 px opening remains under the bar there.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(200, 390), new CCPoint(410, 390), new CCPoint(410, 400), new CCPoint(200, 400) }
                };
                BorderList.Add(border);
            }
            {
                // This bar spans x 500 to the right edge at 800, at y 390 to 400. The 90 px gap
                // between x 410 and 500 joins the lower area to the strip above y 400.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(500, 390), new CCPoint(800, 390), new CCPoint(800, 400), new CCPoint(500, 400)}
                };
                BorderList.Add(border);
            }
            {
                // This short wall at x 400 to 410 runs from y 390 up to the top edge, dividing the
                // strip above the bars.
                var border = new Polygon
                {
                    points = new List<CCPoint> { new CCPoint(400, 390), new CCPoint(410, 390), new CCPoint(410, 480), new CCPoint(400, 480) }
                };
                BorderList.Add(border);
            }

            // The ball has radius 20 where the other levels use 25, and starts at (50, 100),
            // between the screen's left edge and the left wall, moving right.
            Balls.Add(new Ball(new CCPoint(50, 100), new CCPoint(8, 0), dotsController, 20, new CCSprite(GetBallForZone), _world));            
                       
            // The mine is vertical and sits at (500, 420), in the strip above the right bar. It is
            // 70 by 70, where Level16 and Level17 use 50 by 50.
            LevelObjects.Add(new HeavyMine(new CCPoint(500, 420), 0.3f, direction: Aligment.Vertival, size: new CCSize(70, 70)));

            
            // The first and third points both lie on y = 390, at the left faces of the walls at x
            // 100 and x 200, so the segment crosses the channel between them.
            Modificators.Add(new Lazer(new CCPoint(100, 390), new CCPoint(500, 300), new CCPoint(200, 390), new CCRect(300, 420, 50, 100)));
            // The first and third points lie on x = 600, running from the right bar's underside at
            // y 390 down to y 0. Both lasers here take (500, 300) as their second point, where
            // Level16 and Level17 pass (0, 0).
            Modificators.Add(new Lazer(new CCPoint(600, 390), new CCPoint(500, 300), new CCPoint(600, 0), new CCRect(700, 420, 50, 100)));

            // Unlike Level17, the label is added before the save zone and AddAll, not after the
            // decorations.
            AddLevelLabel();

            // The save zone sits at (750, 320), under the right bar and to the right of the laser
            // at x 600.
            SaveZone = new SaveZone(true, 40, 18, this) { Position = new CCPoint(750, 320) };
            
            AddAll();
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(303, 380), Rotation = 0});
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(519, 380), Rotation = 0 });
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(417, 82), Rotation = -90.0f });
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(752, 383), Rotation = 0 });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(100, 393), Rotation = 90.0f });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(212, 388), Rotation = -45 });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(410, 393), Rotation = -45.0f });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(602, 406), Rotation = 180 });
            AddChild(new CCSprite("DecCables1.png") { Position = new CCPoint(645, 470), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass1.png") { Position = new CCPoint(112, 16), Rotation = 180 });
            AddChild(new CCSprite("DecGrass1.png") { Position = new CCPoint(683, 465), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass1.png") { Position = new CCPoint(773, 379), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(94, 2), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(393, 408), Rotation = 0.0f });       
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(418, 2), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(618, 408), Rotation = 0.0f });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(714, 383), Rotation = 180.0f });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(770, 383), Rotation = 180.0f });
            Color = CCColor3B.White;
        }

        /// <summary>
        /// Base drawing runs first, then 5-px strokes in colour (58, 58, 60) are drawn between
        /// Begin and End. Inverted V shapes sit over the feet of the walls at x 100 and x 400, with
        /// apexes at y 30 and legs spreading 30 px to each side. Single 45-degree strokes mark the
        /// joint of the x 200 wall and its bar, cross the top wall at x 400, and run from the right
        /// edge down to the right bar.
        /// </summary>
        protected override void Draw()
        {
            base.Draw();
            CCDrawingPrimitives.Begin();
            CCDrawingPrimitives.LineWidth = 5;
            CCDrawingPrimitives.DrawLine(new CCPoint(107, 30), new CCPoint(77, 0), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(107, 30), new CCPoint(137, 0), new CCColor4B(58, 58, 60));

            CCDrawingPrimitives.DrawLine(new CCPoint(206, 356), new CCPoint(246, 396), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(447, 480), new CCPoint(367, 400), new CCColor4B(58, 58, 60));

            CCDrawingPrimitives.DrawLine(new CCPoint(404, 30), new CCPoint(374, 0), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(404, 30), new CCPoint(434, 0), new CCColor4B(58, 58, 60));

            CCDrawingPrimitives.DrawLine(new CCPoint(800, 440), new CCPoint(760, 400), new CCColor4B(58, 58, 60));

            CCDrawingPrimitives.End();
        }

        /// <summary>
        /// This builds a CCScene for the given window and adds one new Level18 as its only child;
        /// declared with new, it hides the base Scene.
        /// </summary>
        public static new CCScene Scene(CCWindow window)
        {
            var scene = new CCScene(window);
            var layer = new Level18();
            scene.AddChild(layer);
            return scene;
        }
    }
}
