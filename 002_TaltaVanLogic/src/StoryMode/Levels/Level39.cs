/*
 * Builds story level 39 as a layer whose constructor places decorative sprites, six thin wall
 * columns, four heavy mines, one ball and a save zone, then calls AddAll and AddLevelLabel. Every
 * column is split at the same heights, which leaves an opening from y 210 to y 310. The ball
 * starts at (60, 40) on the far left, and the save zone sits at (750, 260), right of the last
 * column and level with that opening band. Draw paints diagonal strokes at the top and bottom ends
 * of each column on every frame, and Scene wraps a fresh instance in a CCScene.
 */
using System.Collections.Generic;
using TaltaVan.Logic.LevelObjects;
using CocosSharp;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level39 : StoryLevel
	{
		public Level39 ()
		{
			Statistics = new SMLevelStatistics (new int[]{ 2, 4, 9 });
			LevelTag = (int)Tags.Level39;
			#region background
			// These sprites are decoration only; they are added as plain children and go into none
			// of BorderList, LevelObjects or Balls.
			AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (345f, 365f), Rotation = 90}); 
			AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (354f, 343f), Rotation = 90}); 
			AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (481f, 352f), Rotation = -90}); 
			AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (686f, 208f), Rotation = -135}); 
			AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (684f, 314f), Rotation = -45}); 
			AddChild (new CCSprite ("DecCables1.png") { Position = new CCPoint (90f, 475f), Rotation = 0}); 
			AddChild (new CCSprite ("DecCables2.png") { Position = new CCPoint (30f, 33f), Rotation = 180}); 
			#endregion


			// One Polygon variable is reused, but each block assigns a new instance before setting
			// its points, so every BorderList entry is a separate object. Points run top-left,
			// bottom-left, bottom-right, top-right; the first wall, for example, spans x 160 to
			// 180 and y 0 to 210.
			Polygon w;

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(160, 210),
				new CCPoint(160, 0),
				new CCPoint(180, 0),
				new CCPoint(180, 210)
			};
			BorderList.Add(w);

			// This is the upper half of the same column. Starting it at y 310 rather than 210
			// leaves the 100-unit opening between the two halves.
			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(160, 480),
				new CCPoint(160, 310),
				new CCPoint(180, 310),
				new CCPoint(180, 480)
			};
			BorderList.Add(w);

			// Mines sit in the corridors between columns. Alignment and the 50 by 50 size are
			// shared by all four, while the float argument differs per mine: -2.4 here, then 4.4,
			// -3 and 0.8 below.
			LevelObjects.Add(new HeavyMine (new CCPoint(220, 30), -2.4f, Aligment.Vertival, new CCSize(50, 50)));


			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(260, 210),
				new CCPoint(260, 0),
				new CCPoint(280, 0),
				new CCPoint(280, 210)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(260, 480),
				new CCPoint(260, 310),
				new CCPoint(280, 310),
				new CCPoint(280, 480)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(360, 480),
				new CCPoint(360, 310),
				new CCPoint(380, 310),
				new CCPoint(380, 480)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(360, 210),
				new CCPoint(360, 0),
				new CCPoint(380, 0),
				new CCPoint(380, 210)
			};
			BorderList.Add(w);

			LevelObjects.Add(new HeavyMine (new CCPoint(420, 460), 4.4f, Aligment.Vertival, new CCSize(50, 50)));

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(460, 480),
				new CCPoint(460, 310),
				new CCPoint(480, 310),
				new CCPoint(480, 480)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(460, 210),
				new CCPoint(460, 0),
				new CCPoint(480, 0),
				new CCPoint(480, 210)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(560, 480),
				new CCPoint(560, 310),
				new CCPoint(580, 310),
				new CCPoint(580, 480)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(560, 210),
				new CCPoint(560, 0),
				new CCPoint(580, 0),
				new CCPoint(580, 210)
			};
			BorderList.Add(w);

			LevelObjects.Add(new HeavyMine (new CCPoint(620, 20), -3, Aligment.Vertival, new CCSize(50, 50)));
			LevelObjects.Add(new HeavyMine (new CCPoint(620, 460), .8f, Aligment.Vertival, new CCSize(50, 50)));



			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(670, 480),
				new CCPoint(670, 310),
				new CCPoint(690, 310),
				new CCPoint(690, 480)
			};
			BorderList.Add(w);

			// The last column's lower half is built from two 10-wide rectangles, 680 to 690 and
			// 670 to 680. Together they cover the same 670 to 690 span as that column's upper
			// half.
			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(680, 210),
				new CCPoint(680, 0),
				new CCPoint(690, 0),
				new CCPoint(690, 210)
			};
			BorderList.Add(w);

			w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(670, 210),
				new CCPoint(670, 0),
				new CCPoint(680, 0),
				new CCPoint(680, 210)
			};
			BorderList.Add(w);



			// The ball starts at (60, 40), left of the first column at x 160.
			Balls.Add(new Ball(new CCPoint(60, 40), new CCPoint(0f, 5), dotsController, 25, new CCSprite(GetBallForZone), _world));

			// The zone's x of 750 lies past the last column's right edge at 690, and its y of 260
			// is the middle of the 210 to 310 opening band.
			SaveZone = new SaveZone (true, 25, 39, this)
				{Position = new CCPoint (750, 260)};

			// AddAll and AddLevelLabel come last, after every wall, mine, ball and the save zone
			// have been set in this constructor.
			AddAll ();
			AddLevelLabel ();

			Color = CCColor3B.White;
		}

		/// <summary>
		/// Calling base.Draw first means these strokes are painted after whatever the base layer
		/// draws. The Begin and End pair brackets all the primitive calls.
		/// </summary>
		protected override void Draw ()
		{
			base.Draw ();

			CCDrawingPrimitives.Begin ();

			CCDrawingPrimitives.LineWidth = 3;
			// Each top stroke starts inside a column at y 440 and runs 40 left and 40 up to the
			// top edge at y 480. For example, (165, 440) to (125, 480) serves the column at x 160
			// to 180, and the last stroke uses x 680 for the column at 670 to 690.
			CCDrawingPrimitives.DrawLine (new CCPoint (165, 440), new CCPoint (125, 480), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (265, 440), new CCPoint (225, 480), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (365, 440), new CCPoint (325, 480), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (465, 440), new CCPoint (425, 480), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (565, 440), new CCPoint (525, 480), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (680, 440), new CCPoint (640, 480), new CCColor4B(58,58,60));

			// The bottom strokes mirror the top ones, running 40 right and 40 down from y 40 to y
			// 0.
			CCDrawingPrimitives.DrawLine (new CCPoint (165, 40), new CCPoint (205, 0), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (265, 40), new CCPoint (305, 0), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (365, 40), new CCPoint (405, 0), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (465, 40), new CCPoint (505, 0), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (565, 40), new CCPoint (605, 0), new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine (new CCPoint (680, 40), new CCPoint (720, 0), new CCColor4B(58,58,60));

			CCDrawingPrimitives.End ();

		}


		/// <summary>
		/// Each call builds a new Level39, so every scene gets a freshly constructed level.
		/// </summary>
		public static CCScene Scene (CCWindow mainWindow)
		{

			CCScene scene = new CCScene (mainWindow);
			Level39 layer = new Level39 ();
			scene.AddChild (layer);
			return scene;
		}
	}
}
