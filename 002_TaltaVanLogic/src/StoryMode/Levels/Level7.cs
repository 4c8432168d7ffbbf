/*
 * Builds a level where a ball starts on the left and a vertical wall stands in its row. A split
 * wall at x 570–580, with sloped triangles, narrows toward a gap that leads to the save zone. The
 * static Scene method wraps an instance in a CCScene.
 */
using TaltaVan;
using CocosSharp;
using TaltaVan.Logic.Walls;
using System.Collections.Generic;
using Box2D.Dynamics;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level7 : StoryLevel
	{
		public Level7() 
		{
			WallFillColor = CCColor4B.Transparent;
			WallBorderColor = CCColor4B.Black;
			Statistics = new SMLevelStatistics (new int[] { 2, 4, 9 }, new int[] { });
			LevelTag = 6;
			Wall wall;

			// The wall at x 570–580 is split into y 320–480 and y 0–160. That leaves a 160-high
			// gap from y 160 to 320, whose middle, 240, matches the save zone's y.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(570, 480),
					new CCPoint(570, 320),
					new CCPoint(580, 320),
					new CCPoint(580, 480),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(570, 160),
					new CCPoint(570, 0),
					new CCPoint(580, 0),
					new CCPoint(580, 160),
				}
			};
			BorderList.Add (wall);

			// This wall spans y 130–350, which contains the ball's starting y of 250, so it stands
			// between the ball at x 100 and the gap.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(300, 350),
					new CCPoint(300, 130),
					new CCPoint(310, 130),
					new CCPoint(310, 350),
				}
			};
			BorderList.Add (wall);

			// These triangles slope from x 490 out to the split wall, narrowing the approach to
			// the gap from above and below. Their corners run counter-clockwise, like the
			// rectangles.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(490, 320),
					new CCPoint(570, 320),
					new CCPoint(570, 480),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(490, 160),
					new CCPoint(570, 0),
					new CCPoint(570, 160),
				}
			};
			BorderList.Add (wall);

			SaveZone = new SaveZone (true, 45, 7, this){
				Position = new CCPoint (730, 240)
			};
			Balls.Add (new Ball (new CCPoint (100, 250), new CCPoint (9, 0), dotsController, 25, new CCSprite (GetBallForZone), _world));

			AddAll ();
			AddLevelLabel ();
			Color = CCColor3B.White;
		}
		/// <summary>
		/// Hides the inherited static Scene and adds a new Level7 as a child of a fresh CCScene.
		/// </summary>
		public static new CCScene Scene (CCWindow mainWindow)
		{
			var scene = new CCScene (mainWindow);
			var layer = new Level7 ();
			scene .AddChild (layer);
			return scene;
		}
	}
}
