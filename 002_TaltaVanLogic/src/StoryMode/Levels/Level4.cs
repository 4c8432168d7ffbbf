/*
 * Sets up story level 4, a tutorial layer with one horizontal wall, a laser across the upper area,
 * instruction text sprites and a hint node, eduNode, laid along the wall's line. Touch handling
 * drives the hint: it is hidden and reset while a touch moves, and three seconds after touches end
 * it is shown again with its hand animation.
 */
using System.Collections.Generic;
using CocosSharp;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.Effects;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;
using Box2D.Collision.Shapes;

using Box2D.Common;
using Box2D.Dynamics;

namespace TaltaVan.Logic.StoryMode.Levels
{
	internal class Level4 : StoryLevel
	{ 
		CCLabelTtf label2;
		public Level4 ()
		{
			Statistics = new SMLevelStatistics (new int[]{ 2, 4, 9 });
			LevelTag = (int)Tags.Level4;

			#region background
			WallFillColor = CCColor4B.Transparent;
			WallBorderColor = new CCColor4B (59, 82, 164, 255);
            // The hint's first point, (400, 320), is the bottom-right corner of the wall built
            // below, and the hint extends to (800, 350).
            eduNode = new EduNode(new CCPoint(400, 320), new CCPoint(800, 350), CCColor4B.Blue, 6.0f);
            eduNode.SetLineOpacity(100);
            AddChild(eduNode);

			#endregion

			Balls.Add (new Ball (new CCPoint (130, 200), new CCPoint (2, -10), dotsController, 25, new CCSprite (GetBallForZone), _world));



			// The wall spans x 0 to 400 and y 320 to 330, which makes it ten units thick.
			var w = new Polygon ();
			w.points = new List<CCPoint> 
			{
				new CCPoint(0, 330),
				new CCPoint(0, 320),
				new CCPoint(400, 320), 
				new CCPoint(400, 330)
			};
			BorderList.Add(w);

			// The laser runs at y 450 from x -10 to 810, slightly past both ends of the 0 to 800
			// range the other coordinates use.
			Modificators.Add (new Lazer (new CCPoint(-10, 450), new CCPoint(0, 0), new CCPoint(810, 450), new CCRect(810, 490, 0, 0)));

			SaveZone = new SaveZone (true, 45, 4, this)
			{ Position = new CCPoint (740, 60) };
			AddChild (new CCSprite ("TEXTwall.png") { Position = new CCPoint (68, 360), Rotation = 0}); 
			AddChild (new CCSprite ("TEXTboutlaser.png") { Position = new CCPoint (188, 63), Rotation = 0}); 
			AddChild (new CCSprite ("TEXTlaser.png") { Position = new CCPoint (400, 393), Rotation = 0}); 
			AddChild (new CCSprite ("TEXTgethere.png") { Position =new CCPoint (686, 110), Rotation = -45}); 


			AddAll ();
			AddLevelLabel ();


			Color = CCColor3B.White;
		}

		public override void TouchesEnded (List<CCTouch> touches, CCEvent touchEvent)
		{
			base.TouchesEnded (touches,touchEvent);
			// The delay is in seconds, and ResetEdu is the callback that brings the hint back.
			ScheduleOnce (ResetEdu, 3.0f);
		}
		void ResetEdu(float dt)
		{
			eduNode.Visible = true;
			eduNode.RunHandAnimation ();
		}

        public override void TouchesMoved(List<CCTouch> touches, CCEvent touchEvent)
        {
            base.TouchesMoved(touches, touchEvent);
			// Hiding and resetting the hint on every move keeps it out of sight for the whole
			// drag.
			eduNode.Visible = false;
			eduNode.Reset ();
        }

		void OnStep(float obj)

		{

		}


		/// <summary>
		/// Each call wraps a newly built Level4 in its own CCScene.
		/// </summary>
		public static CCScene Scene (CCWindow mainWindow)
		{

			CCScene scene = new CCScene (mainWindow);
			Level4 layer = new Level4 ();
			scene.AddChild (layer);
			return scene;
		}


	}
}
