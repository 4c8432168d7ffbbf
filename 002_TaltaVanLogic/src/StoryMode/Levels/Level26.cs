/*
 * Builds a story level of three nested wall frames: an outer box with a gap on its right, a middle
 * box with a gap on its left, and a right-open channel holding the save zone. Walls, the ball,
 * four heavy mines and the save zone go into the inherited collections before AddAll. Decorative
 * panel, laser and cable sprites are then added straight to the layer, and Draw adds grey diagonal
 * corner lines after the base drawing. Scene wraps a fresh instance for a window.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;



namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level26: StoryLevel
	{
		public Level26 ()
		{
			Statistics = new SMLevelStatistics (new int[]{ 2, 4, 9}, new int[]{ });

			LevelTag = 25;

			// Outer frame: top bar y 400–420 and bottom bar y 60–80 across x 60–740, plus a left
			// wall at x 60–80.
			Polygon wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (60, 420),
				new CCPoint (60, 400),
				new CCPoint (740, 400),
				new CCPoint (740, 420)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (60, 80),
				new CCPoint (60, 60),
				new CCPoint (740, 60),
				new CCPoint (740, 80)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (60, 400),
				new CCPoint (60, 80),
				new CCPoint (80, 80),
				new CCPoint (80, 400)
			};
			BorderList.Add (wall);

			// The right side is built as two pieces, y 300–400 and y 80–180, which leaves the
			// opening y 180–300.
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (720, 400),
				new CCPoint (720, 300),
				new CCPoint (740, 300),
				new CCPoint (740, 400)
			};
			BorderList.Add (wall);
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (720, 180),
				new CCPoint (720, 80),
				new CCPoint (740, 80),
				new CCPoint (740, 180)
			};
			BorderList.Add (wall);


			// Starts at (30, 450), outside the outer frame, which begins at x 60 and ends at y
			// 420; the sprite comes from GetBallForZone.
			Balls.Add (new Ball (new CCPoint (30, 450), new CCPoint (4, -4), dotsController, 15, new CCSprite (GetBallForZone),_world));


			// Middle box: right side x 650–660 and bars at y 140–150 and y 330–340, running from x
			// 140 to 650.
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (650, 340),
				new CCPoint (650, 140),
				new CCPoint (660, 140),
				new CCPoint (660, 340)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (140, 150),
				new CCPoint (140, 140),
				new CCPoint (650, 140),
				new CCPoint (650, 150)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (140, 340),
				new CCPoint (140, 330),
				new CCPoint (650, 330),
				new CCPoint (650, 340)
			};
			BorderList.Add (wall);

			// The left side of the middle box is two stubs, y 290–330 and y 150–190, which leaves
			// the opening y 190–290, opposite the outer frame's opening.
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (140, 330),
				new CCPoint (140, 290),
				new CCPoint (150, 290),
				new CCPoint (150, 330)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (140, 190),
				new CCPoint (140, 150),
				new CCPoint (150, 150),
				new CCPoint (150, 190)
			};
			BorderList.Add (wall);


			// Innermost channel: a left wall at x 210–220 and bars at y 200–210 and y 270–280 out
			// to x 590, open on its right end.
			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (210, 270),
				new CCPoint (210, 210),
				new CCPoint (220, 210),
				new CCPoint (220, 270)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (210, 210),
				new CCPoint (210, 200),
				new CCPoint (590, 200),
				new CCPoint (590, 210)
			};
			BorderList.Add (wall);

			wall = new Polygon ();
			wall.points = new List<CCPoint> {
				new CCPoint (210, 280),
				new CCPoint (210, 270),
				new CCPoint (590, 270),
				new CCPoint (590, 280)
			};
			BorderList.Add (wall);

			// These two mines lie outside the outer frame, left of it at (40, 370) and under it at
			// (690, 30); each pairs one alignment with a signed 0.75 value.
			LevelObjects.Add (new HeavyMine (new CCPoint (40, 370), 0.75f, Aligment.Horizonal, new CCSize (50, 50)));
			LevelObjects.Add (new HeavyMine (new CCPoint (690, 30), -0.75f, Aligment.Vertival, new CCSize (50, 50)));
	

		

			// (250, 240) is inside the innermost channel next to its closed left wall.
			SaveZone = new SaveZone (true, 25, 26, this) {Position = new CCPoint (250, 240)  };



			// (430, 240) is in the innermost channel on the way to the save zone, and (240, 450)
			// is above the outer frame.
			LevelObjects.Add (new HeavyMine (new CCPoint (430, 240),-0.75f, Aligment.Horizonal, new CCSize (50, 50)));
			LevelObjects.Add (new HeavyMine (new CCPoint (240, 450), 0.75f, Aligment.Vertival, new CCSize (50, 50)));


			// Every wall, ball, mine and the save zone is in its collection before this call; the
			// sprites below go onto the layer directly instead.
			AddAll ();

			#region motivation
			// Panels hug the innermost channel: above its top bar, below its bottom bar and left
			// of its left wall, each rotated to face that side.
			AddChild (new CCSprite("DecPanel.png") { Position = new CCPoint(249,288), Rotation = 180.0f });
			AddChild (new CCSprite("DecPanel.png") { Position = new CCPoint(249,196), Rotation = 0.0f });
			AddChild (new CCSprite("DecPanel.png") { Position = new CCPoint(201, 240), Rotation = 90.0f });

			// Same panel beside the outer frame's right wall pieces, at y 167 and 315, near the
			// edges of the opening.
			AddChild (new CCSprite("DecPanel.png") { Position = new CCPoint(746, 167), Rotation = -90.0f });
			AddChild (new CCSprite("DecPanel.png") { Position = new CCPoint(746, 315), Rotation = -90.0f });

			// Laser sprites sit at frame corners, rotated by multiples of 45 degrees so each
			// points inward along the diagonal, e.g. 135 at the top-left and -45 at the
			// bottom-right.
			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(66, 418), Rotation = 135.0f });

			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(737, 418), Rotation = -135.0f });

			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(66, 66), Rotation = 45.0f });
			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(737, 66), Rotation = -45.0f });

			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(146, 336), Rotation = 135.0f });

			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(657, 336), Rotation = -135.0f });

			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(146, 144), Rotation = 45.0f });
			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(657, 144), Rotation = -45.0f });

			// These two face each other across the innermost channel's open end at x 582, rotated
			// 0 and 180.
			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(582, 267), Rotation = 0.0f });
			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(582, 216), Rotation = 180.0f });

			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(212, 208), Rotation = 45.0f });
			AddChild (new CCSprite("DecLaser.png") { Position = new CCPoint(212, 275), Rotation = 135.0f });

			// Cables lie on the outer frame, one under the top bar at (472, 395) and one along the
			// left wall turned -90.
			AddChild (new CCSprite("DecCables1.png") { Position = new CCPoint(472, 395), Rotation = 0.0f });
			AddChild (new CCSprite("DecCables2.png") { Position = new CCPoint(108, 372), Rotation = -90.0f });
			#endregion

			AddLevelLabel ();

			Color = CCColor3B.White;
		}

		/// <summary>
		/// Calls base.Draw first, so the lines below draw over whatever the base draws.
		/// </summary>
		protected override void Draw ()
		{
			base.Draw ();

			// LineWidth is set after Begin and before any DrawLine, and the lines must stay
			// between Begin and End.
			CCDrawingPrimitives.Begin ();
			CCDrawingPrimitives.LineWidth = 3f;

			// Each line moves 40 units on one axis and 36 to 40 on the other, e.g. (142, 296) to
			// (182, 336) is +40, +40, bracing a corner of the middle box.
			CCDrawingPrimitives.DrawLine (new CCPoint (142, 296), new CCPoint (182, 336), new CCColor4B (58, 58, 60));
			CCDrawingPrimitives.DrawLine (new CCPoint (142, 178), new CCPoint (182, 141), new CCColor4B (58, 58, 60));
			CCDrawingPrimitives.DrawLine (new CCPoint (614, 336), new CCPoint (654, 296), new CCColor4B (58, 58, 60));
			CCDrawingPrimitives.DrawLine (new CCPoint (614, 141), new CCPoint (654, 178), new CCColor4B (58, 58, 60));

			// These three brace the outer frame's top-right, bottom-right and bottom-left corners;
			// the top-left gets no line.
			CCDrawingPrimitives.DrawLine (new CCPoint (727, 369), new CCPoint (687, 409), new CCColor4B (58, 58, 60));
			CCDrawingPrimitives.DrawLine (new CCPoint (727, 111), new CCPoint (687, 71), new CCColor4B (58, 58, 60));
			CCDrawingPrimitives.DrawLine (new CCPoint (69, 111), new CCPoint (109, 71), new CCColor4B (58, 58, 60));

			CCDrawingPrimitives.End ();
		}

		/// <summary>
		/// A new Level26 is built for each scene, so replays start from the constructor's layout.
		/// </summary>
		public static CCScene Scene (CCWindow mainWindow)
		{
			var scene = new CCScene (mainWindow);
			var layer = new Level26 ();
			scene.AddChild (layer);
			return scene;
		}

	}
}
