/*
 * Builds a story level made of two stacked horizontal bars, vertical posts, a row of lasers under
 * the lower bar, three heavy mines, a ball and a save zone. The constructor fills the inherited
 * BorderList, Balls, Modificators and LevelObjects collections with literal coordinates and calls
 * AddAll only after all of them are filled. Scene wraps a fresh instance in a CocosSharp scene for
 * the given window.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level25: StoryLevel
	{
		public Level25 ()
		{
			Statistics = new SMLevelStatistics (new int[]{ 2, 4, 9}, new int[]{ });

			LevelTag = 24;

			// Lower bar, 10 units thick (y 170–180), spanning x 100–800; every laser below hangs
			// from its underside.
			Polygon wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (100, 180),
				new CCPoint (100, 170),
				new CCPoint (800, 170),
				new CCPoint (800, 180)
			};
			BorderList.Add (wall);

			// Post hanging under the lower bar at x 700–710, down to y 80, closing off the pocket
			// on its right where the save zone sits.
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (700, 170),
				new CCPoint (700, 80),
				new CCPoint (710, 80),
				new CCPoint (710, 170)
			};
			BorderList.Add (wall);


			// Centre (760, 130) lies between the post's right side (x 710) and the lower bar's
			// right end (x 800), under the bar.
			SaveZone = new SaveZone (true, 25, 25, this) {Position = new CCPoint (760, 130)};

			// Starts at (50, 460), left of every upper post and above the upper bar at y 270–280.
			Balls.Add (new Ball (new CCPoint (50, 460), new CCPoint (7, 0), dotsController, 25, new CCSprite (),_world));

			// Each laser is given a top point on the lower bar's underside (y 170) and an end
			// point at y 80, stepping left by 100 from x 600 to x 100, plus one rectangle per
			// laser.
			Modificators.Add (new Lazer (new CCPoint (600, 170), new CCPoint (0, 0), new CCPoint (600, 80), new CCRect (540, 100, 50, 50)));
			Modificators.Add (new Lazer (new CCPoint (500, 170), new CCPoint (0, 0), new CCPoint (500, 80), new CCRect (640, 100, 50, 50)));
			// Continues the hanging post downward, from its bottom end at (710, 80) to y 0.
			Modificators.Add (new Lazer (new CCPoint (710, 80), new CCPoint (0, 0), new CCPoint (710, 0), new CCRect (540, 100, 50, 50)));
			Modificators.Add (new Lazer (new CCPoint (400, 170), new CCPoint (0, 0), new CCPoint (400, 80), new CCRect (440, 100, 50, 50)));
			Modificators.Add (new Lazer (new CCPoint (300, 170), new CCPoint (0, 0), new CCPoint (300, 80), new CCRect (340, 100, 50, 50)));
			Modificators.Add (new Lazer (new CCPoint (200, 170), new CCPoint (0, 0), new CCPoint (200, 80), new CCRect (240, 100, 50, 50)));
			Modificators.Add (new Lazer (new CCPoint (100, 170), new CCPoint (0, 0), new CCPoint (100, 80), new CCRect (140, 100, 50, 50)));

			// Upper bar starting at x -20, left of the origin, and ending at x 700, where the
			// rightmost upper post stands.
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (-20, 280),
				new CCPoint (-20, 270),
				new CCPoint (700, 270),
				new CCPoint (700, 280)
			};
			BorderList.Add (wall);

			// Upper posts alternate: those at x 690, 490, 290 and 90 rise from the bar (y
			// 280–400), while those at x 590, 390 and 190 hang from y 480 down to 360, so each gap
			// sits at the opposite end from its neighbour's.
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (690, 400),
				new CCPoint (690, 280),
				new CCPoint (700, 280),
				new CCPoint (700, 400)
			};
			BorderList.Add (wall);
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (590, 480),
				new CCPoint (590, 360),
				new CCPoint (600, 360),
				new CCPoint (600, 480)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (490, 400),
				new CCPoint (490, 280),
				new CCPoint (500, 280),
				new CCPoint (500, 400)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (390, 480),
				new CCPoint (390, 360),
				new CCPoint (400, 360),
				new CCPoint (400, 480)
			};
			BorderList.Add (wall);
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (290, 400),
				new CCPoint (290, 280),
				new CCPoint (300, 280),
				new CCPoint (300, 400)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (190, 480),
				new CCPoint (190, 360),
				new CCPoint (200, 360),
				new CCPoint (200, 480)
			};
			BorderList.Add (wall);
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (90, 400),
				new CCPoint (90, 280),
				new CCPoint (100, 280),
				new CCPoint (100, 400)
			};
			BorderList.Add (wall);


			// Mines sit at (760, 310) right of the last post, (550, 440) between posts 490 and
			// 590, and (400, 310) under the hanging post at x 390–400.
			LevelObjects.Add (new HeavyMine (new CCPoint (760, 310), -0.3f, Aligment.Horizonal, new CCSize (50, 50)));
			LevelObjects.Add (new HeavyMine (new CCPoint (550, 440), -0.3f, Aligment.Horizonal, new CCSize (50, 50)));
			LevelObjects.Add (new HeavyMine (new CCPoint (400, 310), -0.3f, Aligment.Horizonal, new CCSize (50, 50)));

			AddAll ();
			AddLevelLabel ();

			Color = CCColor3B.White;
		}

		/// <summary>
		/// Builds a new Level25 on each call, so no level state carries over between scenes.
		/// </summary>
		public static CCScene Scene (CCWindow mainWindow)
		{
			var scene = new CCScene (mainWindow);
			var layer = new Level25 ();
			scene.AddChild (layer);
			return scene;
		}
	}
}
