/*
 * Wall shapes for the physics board. Wall holds shared settings and static geometry helpers;
 * Polygon keeps its vertices and bounding rectangle and turns them into a static Box2D body;
 * ToggleWall adds or removes that body when switched and redraws itself every frame at its current
 * opacity; CircleWall stores only a center and radius. Box2D positions are the point coordinates
 * divided by 32.
 */
using System.Collections.Generic;
using CocosDenshion;
using CocosSharp;
using Microsoft.Xna.Framework;
using Box2D.Dynamics;
using Box2D.Collision.Shapes;
using Box2D.Common;

namespace TaltaVan.Logic.Walls
{
	public class Wall : CCNode
	{
		private Matereal _material;
		private List<CCEffectPlayer> _collisionSounds;
		private int livesCount;
		public bool ShowBorders;

		private Box2D.Dynamics.b2World world;
		public bool IsBreakble { get; set; }

		public double VelChanger { get; set; }

		protected CCRect _rect;

		public Wall()
		{
			_material = Matereal.Stone;
			IsBreakble = false;
			ShowBorders = true;
			VelChanger = 1;
		}

		public virtual void GetNewVelocity(Ball ball)
		{
		}

		static double dot(CCPoint u, CCPoint v)
		{
			return u.X*v.X + u.Y*v.Y; // с норм. координатами вместо x и y
		}

		static double Norm(CCPoint V)
		{
			return System.Math.Sqrt(dot(V, V)); // норма длины вектора
		}

		static double d(CCPoint u, CCPoint v)
		{
			return Norm(u - v); // расстояние = норма разности
		}

		/// <summary>
		/// Distance from x to the segment a–b. c1 is 0 or less when the projection of x falls
		/// before a, and c2 is no more than c1 when it falls past b; otherwise the projection point
		/// is used. For a (0,0), b (10,0) and x (4,3): c1 40, c2 100, projection (4,0), distance 3.
		/// If a equals b, c1 is 0 and the distance to a is returned.
		/// </summary>
		public static double FromPointToLine(CCPoint x, CCPoint a, CCPoint b)
		{
			CCPoint u = b - a;
			CCPoint v = x - a;

			double c1 = dot(v, u);
			if (c1 <= 0)
				return d(x, a);

			double c2 = dot(u, u);
			if (c2 <= c1)
				return d(x, b);
			float TempCoef = (float) c1/(float) c2;
			CCPoint pb = new CCPoint(u.X*TempCoef, u.Y*TempCoef);
			CCPoint Pb = a + pb;
			return d(x, Pb);
		}

		public virtual void DrawWall(CCDrawNode StaticBorderDraw, CCColor4B Fill, CCColor4B Border, float width)
		{
		}

		public CCRect Border
		{
			get { return _rect; }
		}

		public virtual void CreatePhisBody(b2World _world)
		{
			world = _world;
		}
	}


	public class Polygon : Wall
	{
		public List<CCPoint> points;
		public bool IsForTest { get; set; }

		public Polygon()
		{
			points = new List<CCPoint>();
			IsForTest = true;
		}

		public Polygon(List<CCPoint> p)
		{
			points = p;
			IsForTest = true;
		}

		/// <summary>
		/// Grows _rect into the bounding box one point at a time; the first point gives a zero-size
		/// box. Adding (8,-2) to origin (0,0) size (5,5) gives origin (0,-2) and size (8,7).
		/// </summary>
		public void AddPoint(CCPoint p)
		{
			if (points.Count == 0)
			{
				_rect = new CCRect(p.X, p.Y, 0, 0);
			}
			else
			{
				if (p.X < _rect.Origin.X)
				{
					// Moving the origin left or down widens the size by as much, so the far edge
					// stays.
					_rect.Size.Width += _rect.Origin.X - p.X;
					_rect.Origin.X = p.X;
				}
				if (p.Y < _rect.Origin.Y)
				{
					_rect.Size.Height += _rect.Origin.Y - p.Y;
					_rect.Origin.Y = p.Y;
				}
				if (p.X > _rect.Origin.X + _rect.Size.Width)
				{
					_rect.Size.Width = p.X - _rect.Origin.X;
				}
				if (p.Y > _rect.Origin.Y + _rect.Size.Height)
				{
					_rect.Size.Height = p.Y - _rect.Origin.Y;
				}
			}
			points.Add(p);
		}

		/// <summary>
		/// Rebuilds the bounding box from scratch from all points; an empty list makes points[0]
		/// throw.
		/// </summary>
		private void ToBorder()
		{
			CCPoint pointA;
			pointA = new CCPoint();
			pointA = points[0];
			CCPoint pointB;
			pointB = new CCPoint();
			pointB = points[0];
			foreach (var q in points)
			{
				if (q.X < pointA.X)
				{
					pointA.X = q.X;
				}
				if (q.Y < pointA.Y)
				{
					pointA.Y = q.Y;
				}
				if (q.X > pointB.X)
				{
					pointB.X = q.X;
				}
				if (q.Y > pointB.Y)
				{
					pointB.Y = q.Y;
				}
			}
			_rect.Origin = pointA;
			_rect.Size.Height = pointB.Y - pointA.Y;
			_rect.Size.Width = pointB.X - pointA.X;
		}

		public override void DrawWall(CCDrawNode StaticBorderDraw, CCColor4B Fill, CCColor4B Border, float width)
		{
			StaticBorderDraw.DrawPolygon(points.ToArray(), points.Count, Fill, width, Border);
		}

		/// <summary>
		/// Tests whether the segment a1–b1 comes within radius of pos. A, B and C are the
		/// coefficients of the squared distance minus radius² along a1 + t(b1 − a1), which is
		/// smallest at t = −B/2A: before a1 only C is tested, inside the segment the minimum 4AC −
		/// B² is tested, and past b1 the value A + B + C at b1 is tested. For a1 (0,0), b1 (10,0),
		/// pos (5,3) and radius 4: A 100, B −100, C 18, and 7200 − 10000 &lt; 0, so the result is
		/// true.
		/// </summary>
		public static bool CircleAndLine(CCPoint a1, CCPoint b1, CCPoint pos, int radius)
		{
			float A = (b1.X - a1.X)*(b1.X - a1.X) + (b1.Y - a1.Y)*(b1.Y - a1.Y);
			float B = 2*((b1.X - a1.X)*(a1.X - pos.X) + (b1.Y - a1.Y)*(a1.Y - pos.Y));
			float C = pos.X*pos.X + pos.Y*pos.Y + a1.X*a1.X + a1.Y*a1.Y - 2f*(pos.X*a1.X + pos.Y*a1.Y) -
			          radius*radius;

			if (-B < 0)
				return (C < 0);
			if (-B < (2*A))
				return (4*A*C - B*B < 0);
			return (A + B + C < 0);
		}

		public static bool isCross(CCPoint a, CCPoint b, Ball ball)
		{
			return CircleAndLine(a, b, ball.Position, ball.Radius);
		}

		public override void CreatePhisBody(b2World _world)
		{
			base.CreatePhisBody(_world);

			b2BodyDef bodyDef = new b2BodyDef();
			bodyDef.type = b2BodyType.b2_staticBody;
			bodyDef.position.Set(0, 0);
			// userData links the Box2D body back to this wall.
			bodyDef.userData = this;
			_paddleBody = _world.CreateBody(bodyDef);

			var polygonShape = new b2PolygonShape();
			var ppoints = new List<b2Vec2>();
			int pcount = 0;
			foreach (var point in points)
			{
				// Dividing by 32 converts points into Box2D units.
				ppoints.Add(new b2Vec2(point.X/32f, point.Y/32f));
				pcount++;
			}
			polygonShape.Set(ppoints.ToArray(), pcount);
			{
				var fixtureDef = new b2FixtureDef();
				fixtureDef.shape = polygonShape;
				fixtureDef.density = 10;
				fixtureDef.friction = 0.4f;
				fixtureDef.restitution = 0.1f;
				_paddleFixture = _paddleBody.CreateFixture(fixtureDef);
			}
		}

		protected b2Body _paddleBody;
		protected b2Fixture _paddleFixture;
	}

	class ToggleWall : Polygon, ISwitcheble
	{
		private bool _active;
		private CCSprite toggle;
		CCDrawNode node = new CCDrawNode();

		public ToggleWall(List<CCPoint> points, b2World world, bool active)
			: base(points)
		{
			// The world is kept because the Active setter has to rebuild the body later; the
			// constructor creates no body itself.
			_world = world;
			_active = active;
			if (!_active)
			{
				// A zero-length fade sets opacity to 170 at once for a wall that starts inactive.
				RunAction(new CCFadeTo(0, 170));
			}
			AddChild(node);
			Schedule(Step);
		}

		private void Step(float dt)
		{
			node.Clear();
			// The border alpha is Opacity minus 170, so it is 0 at opacity 170 and 60 at 230.
			node.DrawPolygon(this.points.ToArray(), points.Count,new CCColor4B(133, 136, 176, Opacity), 1.5f, new CCColor4B(0, 0, 0, Opacity - 170));
		}

		public override void CreatePhisBody(b2World _world)
		{
			if (_active)
			{
				base.CreatePhisBody(_world);
			}
		}

		public bool Active
		{
			get { return _active; }
			set
			{
				// Only a real change acts, so the body is never created or destroyed twice in a
				// row.
				if (_active != value)
				{
					_active = value;
					if (_active)
					{
						CreatePhisBody(_world);
					}
					else
					{
						_paddleBody.World.DestroyBody(_paddleBody);
					}
				}
			}
		}

		/// <summary>
		/// Activate fades to 170 and sets Active false, which destroys the body; Deactivate does
		/// the reverse at 230.
		/// </summary>
		public void Activate()
		{
			RunAction(new CCFadeTo(0.5f, 170));
			Active = false;
		}

		public void Deactivate()
		{
			RunAction(new CCFadeTo(0.5f, 230));
			Active = true;
		}

		private b2World _world;

		protected override void Draw()
		{
		}
	}

	/// <summary>
	/// Holds only a center and radius; without overrides, DrawWall draws nothing and CreatePhisBody
	/// only records the world.
	/// </summary>
	public class CircleWall : Wall
	{
		public double Radius;
		public CCPoint Center;

		private CCColor4B Color = CCColor4B.Black;

		public CircleWall(CCPoint c, double r)
		{
			Center = c;
			Radius = r;
		}
	}
}
