/*
 * Builds story level 40. A full-width wall from y 350 to 380 splits the field, nine heavy mines
 * sit in a row above it, and five pillars below it stand between the ball at (40, 50) and the save
 * zone at (740, 40). The pillars alternate between rising from the floor and hanging from the
 * divider, so the openings switch between top and bottom as x grows. Every wall, mine, the ball
 * and the save zone are set before AddAll and AddLevelLabel run, and Scene wraps a new instance in
 * a CCScene.
 */
using System.Collections.Generic;
using TaltaVan.Logic.LevelObjects;
using CocosSharp;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level40 : StoryLevel
	{
		public Level40 ()
		{
			Statistics = new SMLevelStatistics (new int[]{ 2, 4, 9 });
			LevelTag = (int)Tags.Level40;

			// The divider spans the whole width from x 0 to 800 and is 30 units thick.
			Polygon w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(0, 380),
				new CCPoint(0, 350),
				new CCPoint(800, 350), 
				new CCPoint(800, 380)
			};
			BorderList.Add(w);

			// The mines are spaced 90 apart from x 50 to 770, all at y 450 with the same trailing
			// arguments 100 and 480. Only the float argument changes, falling from 0.25 to 0.05
			// along the row.
			LevelObjects.Add(new HeavyMine (new CCPoint (50, 450), 0.25f, Aligment.Vertival, new CCSize(50, 50),100, 480));
			LevelObjects.Add(new HeavyMine (new CCPoint (140, 450), 0.25f, Aligment.Vertival, new CCSize(50, 50),100, 480));
			LevelObjects.Add(new HeavyMine (new CCPoint (230, 450), 0.25f, Aligment.Vertival, new CCSize(50, 50),100, 480));
			LevelObjects.Add(new HeavyMine (new CCPoint (320, 450), 0.25f, Aligment.Vertival, new CCSize(50, 50),100, 480));
			LevelObjects.Add(new HeavyMine (new CCPoint (410, 450), 0.2f, Aligment.Vertival, new CCSize(50, 50),100, 480));
			LevelObjects.Add(new HeavyMine (new CCPoint (500, 450), 0.15f, Aligment.Vertival, new CCSize(50, 50),100, 480));
			LevelObjects.Add(new HeavyMine (new CCPoint (590, 450), 0.12f, Aligment.Vertival, new CCSize(50, 50), 100,480));
			LevelObjects.Add(new HeavyMine (new CCPoint (680, 450), 0.1f, Aligment.Vertival, new CCSize(50, 50),100, 480));
			LevelObjects.Add(new HeavyMine (new CCPoint (770, 450), 0.05f, Aligment.Vertival, new CCSize(50, 50),100, 480));



			// This floor pillar rises to y 270, leaving an 80-unit opening up to the divider at
			// 350.
			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(100, 270),
				new CCPoint(100, 0),
				new CCPoint(130, 0), 
				new CCPoint(130, 270)
			};
			BorderList.Add(w);

			// This pillar hangs from the divider down to y 130. With the stub below it reaching y
			// 40, the opening under it runs from 40 to 130, which is 90 units.
			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(250, 350),
				new CCPoint(250, 130),
				new CCPoint(280, 130), 
				new CCPoint(280, 350)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(250, 40),
				new CCPoint(250, 0),
				new CCPoint(280, 0), 
				new CCPoint(280, 40)
			};
			BorderList.Add(w);
			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(390, 280),
				new CCPoint(390, 0),
				new CCPoint(420, 0), 
				new CCPoint(420, 280)
			};
			BorderList.Add(w);

			// This pillar hangs down to y 80 with nothing beneath it, so its opening runs from the
			// floor at 0 up to 80.
			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(530, 350),
				new CCPoint(530, 80),
				new CCPoint(560, 80), 
				new CCPoint(560, 350)
			};
			BorderList.Add(w);

			// The last floor pillar ends at x 670, and the save zone at x 740 lies beyond it.
			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(640, 270),
				new CCPoint(640, 0),
				new CCPoint(670, 0), 
				new CCPoint(670, 270)
			};
			BorderList.Add(w);

			// The ball starts left of the first pillar, which begins at x 100.
			Balls.Add(new Ball(new CCPoint(40, 50), new CCPoint(0f, 6), dotsController, 25, new CCSprite(GetBallForZone), _world));

			SaveZone = new SaveZone (true, 25, 40, this)
			{Position = new CCPoint (740, 40)};

			AddAll ();
			AddLevelLabel ();


			Color = CCColor3B.White;
		}


		public static CCScene Scene (CCWindow mainWindow)
		{

			CCScene scene = new CCScene (mainWindow);
			Level40 layer = new Level40 ();
			scene.AddChild (layer);
			return scene;
		}
	}
}
