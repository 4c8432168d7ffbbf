/*
 * Sets up a level with two transparent, black-bordered walls, one ball, a Lazer modificator and a
 * save zone, then adds decorative sprites and overrides Draw to add one line. Unlike the other
 * levels shown, it derives from Level rather than StoryLevel and does not call AddLevelLabel.
 */
using TaltaVan;
using CocosSharp;
using TaltaVan.Logic.Walls;
using System.Collections.Generic;
using Box2D.Dynamics;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.LevelObjects;
namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level6 :Level
	{
		public Level6() 
		{
			WallFillColor = CCColor4B.Transparent;
			WallBorderColor = CCColor4B.Black;
			Statistics = new SMLevelStatistics (new int[] { 2, 4, 9 }, new int[] { });
			LevelTag = 5;


			Wall wall;

			// The horizontal wall runs x 290–800 at y 290–300, and the vertical one hangs from its
			// underside at x 290–300 down to y 160. Both list their corners counter-clockwise.
			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(290, 300),
					new CCPoint(290, 290),
					new CCPoint(800, 290),
					new CCPoint(800, 300),
				}
			};
			BorderList.Add (wall);

			wall = new Polygon {
				points = new List<CCPoint> ()
				{
					new CCPoint(290, 290),
					new CCPoint(290, 160),
					new CCPoint(300, 160),
					new CCPoint(300, 290),
				}
			};
			BorderList.Add (wall);
			Balls.Add (new Ball (new CCPoint (60, 440), new CCPoint (0, -9), dotsController, 25, new CCSprite (GetBallForZone), _world));
			Modificators.Add (new Lazer(new CCPoint(300, 300),new CCPoint(),new CCPoint(300,480),new CCRect(600,150,50,100)));
			SaveZone = new SaveZone (true, 45, 6, this){
				Position = new CCPoint (730, 400)
			};

			// This draw node is added with nothing drawn into it.
			var drawNode = new CCDrawNode ();
			AddChild (drawNode);

			AddAll ();
			// These decorative sprites are added after AddAll. Rotations of -90, 90 and -180 turn
			// the same DecPanel image to face different sides.
			AddChild (new CCSprite ("DecPanel.png"){ Position = new CCPoint (315, 200), Rotation = -90 });
			AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (785, 395), Rotation = 90 });
			AddChild (new CCSprite ("DecPanel.png"){ Position = new CCPoint (724, 468)});
			AddChild (new CCSprite ("DecPanel.png"){ Position = new CCPoint (724, 315),Rotation=-180 });
			AddChild (new CCSprite ("DecLaser.png"){ Position = new CCPoint (303, 285), Rotation=-45 });
			AddChild (new CCSprite ("DecCables1.png"){ Position = new CCPoint (560, 284) });
			AddChild (new CCSprite ("DecCables2.png"){ Position = new CCPoint (769, 329),Rotation=90 });
			Color = CCColor3B.White;
		}
		protected override void Draw ()
		{
			base.Draw ();
			// Begin and End bracket the primitive calls. Running them after base.Draw puts the
			// line over what the base layer drew.
			CCDrawingPrimitives.Begin ();

			CCDrawingPrimitives.LineWidth = 3f;
			// Both coordinates drop by 42 from (334, 296) to (292, 254), so the 3-wide line runs
			// at 45 degrees, next to the DecLaser sprite at (303, 285).
			CCDrawingPrimitives.DrawLine (new CCPoint (334, 296), new CCPoint (292, 254), new CCColor4B (58, 58, 60));

			CCDrawingPrimitives.End ();
		}
		/// <summary>
		/// Hides the inherited static Scene and wraps a new Level6 in a CCScene.
		/// </summary>
		public static new CCScene Scene (CCWindow mainWindow)
		{
			var scene = new CCScene (mainWindow);
			var layer = new Level6 ();
		 	scene .AddChild (layer);
			return scene;
		}

	}
}
