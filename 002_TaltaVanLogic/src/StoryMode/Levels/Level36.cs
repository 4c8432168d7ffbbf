/*
 * Builds story level 36 in the constructor: four wall bars form left and right channels at y
 * 200–300, a ball starts between them, and six Lazer modificators bar the way. The save zone sits
 * in the right channel. AddAll and AddLevelLabel run after all of these are set, and decorative
 * sprites are added after that. Scene wraps a fresh instance.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level36 : StoryLevel
    {
        public Level36()
            : base()
        {
            Statistics = new SMLevelStatistics(new int[3] { 2, 4, 9 }, new int[0]);
            // LevelTag is one less than the class number, as in Level37 and Level38, while
            // SaveZone below receives 36.
            LevelTag = 35;

            // Stenka 1
            // 1
            Walls.Polygon _border;
			// The single _border variable is reused; each polygon is already in BorderList before
			// it is replaced.
			_border = new Walls.Polygon ();
			_border.points = new List<CCPoint>
			{
				new CCPoint(0, 300),
				new CCPoint(0,290),
				new CCPoint(90,290),
				new CCPoint(90,300),
			};
			BorderList.Add (_border);

			// 2
			_border = new Walls.Polygon ();
			// The bars at y 290–300 and y 200–210 leave an opening from 210 to 290 on each side.
			_border.points = new List<CCPoint>
			{
				new CCPoint(0, 210),
				new CCPoint(0,200),
				new CCPoint(90,200),
				new CCPoint(90,210),
			};
			BorderList.Add (_border);

			// 3
			_border = new Walls.Polygon ();
			_border.points = new List<CCPoint>
			{
				new CCPoint(720, 300),
				new CCPoint(720,290),
				new CCPoint(800,290),
				new CCPoint(800,300),
			};
			BorderList.Add (_border);

			// 4
			_border = new Walls.Polygon ();
			_border.points = new List<CCPoint>
			{
				new CCPoint(720, 210),
				new CCPoint(720,200),
				new CCPoint(800,200),
				new CCPoint(800,210),
			};
			BorderList.Add (_border);

       
            // The ball starts at y 250, midway in that opening.
            Balls.Add(new Ball(new CCPoint(140, 250), new CCPoint(6, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));

            // Beam from (720,300) to (720,200) crosses the right opening; its rect works out to
            // (20,220,50,50).
            Modificators.Add(new Lazer(new CCPoint(720, 300), new CCPoint(0, 0), new CCPoint(720, 200), new CCRect(20 + 0, 20 + 200, 50, 50)));

            // (20+700+40, 50+200) is (760,250), inside the right channel at x 720–800.
            SaveZone = new SaveZone(true, 25, 36, this)
            {
                Position = new CCPoint(20 + 700 + 40, 50 + 200)
            };

            Modificators.Add(new Lazer(new CCPoint(90, 300), new CCPoint(0, 0), new CCPoint(90, 200), new CCRect(20 + 640, 20 + 200, 50, 50)));

            // Together with the next three, these are full-height beams from y 480 to 0 at x 620,
            // 520, 420 and 320.
            Modificators.Add(new Lazer(new CCPoint(620, 480), new CCPoint(0, 0), new CCPoint(620, 0), new CCRect(20 + 540, 20 + 200, 50, 50)));

            Modificators.Add(new Lazer(new CCPoint(520, 480), new CCPoint(0, 0), new CCPoint(520, 0), new CCRect(20 + 440, 20 + 200, 50, 50)));

            Modificators.Add(new Lazer(new CCPoint(420, 480), new CCPoint(0, 0), new CCPoint(420, 0), new CCRect(20 + 340, 20 + 200, 50, 50)));

            Modificators.Add(new Lazer(new CCPoint(320, 480), new CCPoint(0, 0), new CCPoint(320, 0), new CCRect(20 + 250, 20 + 200, 50, 50)));


            AddAll();
            AddLevelLabel();

            Color = CCColor3B.White;

			// Украшения вокруг границы
			CCSprite spr;

			//выхоодная зона
			spr = new CCSprite ("DecPanel.png");
			spr.AnchorPoint = CCPoint.AnchorMiddle;
			// The panels go at (760,191) and (760,318), below and above the save zone.
			spr.Position = new CCPoint(20+700+40, 50+150-9);
			AddChild (spr);

			spr = new CCSprite ("DecPanel.png");
			spr.AnchorPoint = CCPoint.AnchorMiddle;
			spr.Position = new CCPoint(20+700+40, 50+150+118);
			spr.Rotation = 180;
			AddChild (spr);

			spr = new CCSprite ("DecLaser.png");
			// The laser sprites at (714,296) and (714,203) sit by the ends of the beam at x 720.
			spr.Position = new CCPoint(700+14, 50+150+96);
			spr.Rotation = 135;
			AddChild (spr);

			spr = new CCSprite ("DecLaser.png");
			spr.Position = new CCPoint(700+14, 50+150+3);
			spr.Rotation = 45;
			AddChild (spr);

			// левая сторона
			spr = new CCSprite ("DecLaser.png");
			// These mirror the laser sprites at x 91, next to the beam at x 90.
			spr.Position = new CCPoint(79+12, 50+150+95);
			spr.Rotation = -135;
			AddChild (spr);

			spr = new CCSprite ("DecLaser.png");
			spr.Position = new CCPoint(79+12, 50+150+13);
			spr.Rotation = -45;
			AddChild (spr);

			spr = new CCSprite ("DecCables1.png");
			spr.Position = new CCPoint(40+3, 50+150-6);
			spr.Rotation = 0;
			AddChild (spr);

			spr = new CCSprite ("DecCables2.png");
			spr.Position = new CCPoint(29+3, 50+150+60);
			spr.Rotation = -90;
			AddChild (spr);

        }

        /// <summary>
        /// Builds a new level each call and makes it the scene's only child here.
        /// </summary>
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level36();          
            scene.AddChild(layer);
            return scene;
        }


     


    }
}
