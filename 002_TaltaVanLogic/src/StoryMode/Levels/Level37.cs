/*
 * Builds story level 37: one ball drops from the top left, and two Lazer modificators on x 680 run
 * from y 280 up to 480 and from 200 down to 0. This leaves a gap at y 200–280 toward the save zone
 * at (750,240). The constructor adds decorative sprites after AddAll and AddLevelLabel. Draw adds
 * bracket lines at both beam ends.
 */
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level37 : StoryLevel
    {
        public Level37()
            : base()
        {
            Statistics = new SMLevelStatistics(new int[3] { 2, 4, 9 }, new int[0]);
            LevelTag = 36;


				// The second point (0,-27) is the only non-zero one among this file's ball and
				// lasers.
				Balls.Add(new Ball(new CCPoint(40,450), new CCPoint(0,-27), dotsController, 25, new CCSprite(GetBallForZone), _world ));
            SaveZone = new SaveZone(true, 25, 37, this)
            {
                Position = new CCPoint(20+700+30, 50+190)
            };

			// The rect's origin (-50,500) lies above y 480, where this beam ends.
			Modificators.Add(new Lazer(new CCPoint(20 + 660, 280), new CCPoint(0, 0), new CCPoint(20 + 660, 480), new CCRect(20 - 70, 20 + 480, 50, 50)));

			// The rect's origin (830,-60) lies right of x 800 and below y 0.
			Modificators.Add(new Lazer(new CCPoint(20 + 660, 200), new CCPoint(0, 0), new CCPoint(20 + 660, 0), new CCRect(20 + 810, 20 - 80, 50, 50)));

            AddAll();
            AddLevelLabel();

            Color = CCColor3B.White;

			// Украшения вокруг границы
			CCSprite spr;

			//выхоодная зона
			spr = new CCSprite ("DecPanel.png");
			spr.AnchorPoint = CCPoint.AnchorMiddle;
			spr.Position = new CCPoint(20+700+27, 170-158);
			spr.Rotation = 180;
			AddChild (spr);

			spr = new CCSprite ("DecPanel.png");
			spr.Position = new CCPoint(20+700+27, 170+298);
			spr.Rotation = 0;
			AddChild (spr);

			spr = new CCSprite ("DecLaser.png");
			spr.Position = new CCPoint(700+37+60, 170+108);
			spr.Rotation = 0;
			AddChild (spr);

			spr = new CCSprite ("DecLaser.png");
			spr.Position = new CCPoint(700+97, 170+29);
			spr.Rotation = 90;
			AddChild (spr);

			spr = new CCSprite ("DecCables1.png");
			spr.Position = new CCPoint(20+700+19, 170+304);
			spr.Rotation = 0;
			AddChild (spr);
        }

        protected override void Draw()
        {
            base.Draw();

            // Begin and End enclose the line calls, and the width of 3 applies to all six lines.
            CCDrawingPrimitives.Begin();
            CCDrawingPrimitives.LineWidth = 3;
            // Two uprights at x 671 and 691 and a crossbar at y 473 frame the beam at x 680
            // between y 460 and 480.
            CCDrawingPrimitives.DrawLine(new CCPoint(691, 460), new CCPoint(691, 480), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(671, 460), new CCPoint(671, 480), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(671, 473), new CCPoint(691, 473), new CCColor4B(58, 58, 60));

            // The same shape mirrored at the bottom, with its crossbar at y 7.
            CCDrawingPrimitives.DrawLine(new CCPoint(691, 20), new CCPoint(691, 0), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(671, 20), new CCPoint(671, 0), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(671, 7), new CCPoint(691, 7), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.End();
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level37();
            scene.AddChild(layer);
            return scene;
        }

    }
}
