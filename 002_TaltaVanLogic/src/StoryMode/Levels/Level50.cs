/*
 * Builds a story level as a layer whose constructor fills BorderList with wall polygons, places
 * one ball and a save zone, and then calls AddAll and AddLevelLabel once everything is set. The
 * static Scene method wraps a new instance in a CCScene. A long shelf at y 390–400 keeps the
 * ball's starting area apart from a maze of vertical dividers and short ledges below it.
 */
using CocosSharp;
using System.Collections.Generic;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using Box2D.Dynamics;
using Microsoft.Xna.Framework;
using Box2D.Collision.Shapes;
using TaltaVan.Logic.Walls;
namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level50 : StoryLevel
	{
		public Level50()
		{
			Statistics = new SMLevelStatistics (new int[] { 2, 4, 9 }, new int[] { });
			// LevelTag is 49, while the SaveZone below gets 50. Level6 (5 and 6) and Level7 (6 and
			// 7) follow the same one-apart pattern.
			LevelTag = 49;
			SaveZone = new SaveZone (true, 25, 50, this) {
				Position = new CCPoint (760, 440)
			};
			Wall wall;
			// Each wall is a 10-unit-thick rectangle with its corners listed counter-clockwise:
			// top-left, bottom-left, bottom-right, top-right. This shelf spans x 120–720, and the
			// ball at y 430 starts above it.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(120, 400),
					new CCPoint(120, 390),
					new CCPoint(720, 390),
					new CCPoint(720, 400),
				}
			};
			BorderList.Add (wall);


			// The ball starts at (660, 430), between the shelf top at y 400 and the opening in the
			// right-hand wall.
			Balls.Add (new Ball (new CCPoint (660, 430), new CCPoint (0, -7), dotsController, 25, new CCSprite (GetBallForZone), _world));

			// This divider at x 250–260 hangs from the shelf's underside at y 390 down to y 80.
			// The ledges at y 210–220 butt against its two faces.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(250, 390),
					new CCPoint(250, 80),
					new CCPoint(260, 80),
					new CCPoint(260, 390),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(120, 220),
					new CCPoint(120, 210),
					new CCPoint(250, 210),
					new CCPoint(250, 220),
				}
			};
			BorderList.Add (wall);

			// This divider rises from the floor at y 0 to y 310. The ledges at y 300–310 and y
			// 120–130 on each side meet it at x 500 and x 510.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(500, 310),
					new CCPoint(500, 0),
					new CCPoint(510, 0),
					new CCPoint(510, 310),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(0, 310),
					new CCPoint(0, 300),
					new CCPoint(130, 300),
					new CCPoint(130, 310),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(0, 130),
					new CCPoint(0, 120),
					new CCPoint(130, 120),
					new CCPoint(130, 130),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(370, 310),
					new CCPoint(370, 300),
					new CCPoint(500, 300),
					new CCPoint(500, 310),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(260, 220),
					new CCPoint(260, 210),
					new CCPoint(380, 210),
					new CCPoint(380, 220),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(370, 130),
					new CCPoint(370, 120),
					new CCPoint(500, 120),
					new CCPoint(500, 130),
				}
			};
			BorderList.Add (wall);


			// The right wall at x 710–720 comes in three pieces: y 460–480, 400–420 and 80–390,
			// with the shelf closing y 390–400. That leaves one gap, y 420–460, whose middle, 440,
			// is the save zone's y, with the zone at x 760 just outside it.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(710, 480),
					new CCPoint(710, 460),
					new CCPoint(720, 460),
					new CCPoint(720, 480),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(710, 420),
					new CCPoint(710, 400),
					new CCPoint(720, 400),
					new CCPoint(720, 420),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(710, 390),
					new CCPoint(710, 80),
					new CCPoint(720, 80),
					new CCPoint(720, 390),
				}
			};
			BorderList.Add (wall);


			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(510, 310),
					new CCPoint(510, 300),
					new CCPoint(590, 300),
					new CCPoint(590, 310),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(510, 130),
					new CCPoint(510, 120),
					new CCPoint(590, 120),
					new CCPoint(590, 130),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(630, 220),
					new CCPoint(630, 210),
					new CCPoint(710, 210),
					new CCPoint(710, 220),
				}
			};
			BorderList.Add (wall);
			// AddAll is called only after BorderList, Balls and SaveZone are all filled in.
			AddAll ();
			AddLevelLabel ();
			Color = CCColor3B.White;
		}
		/// <summary>
		/// The new keyword hides the inherited static Scene. The method adds a freshly built
		/// Level50 as a child of a new CCScene.
		/// </summary>
		public static new CCScene Scene (CCWindow mainWindow)
		{
			var scene = new CCScene (mainWindow);
			var layer = new Level50 ();
			scene .AddChild (layer);
			return scene;
		}
	}
}
