/*
 * Turns a traced sequence of points into a Box2D line. Each point after the first adds an edge
 * fixture joining it to the previous point, all on one static body created with the controller.
 * ClearDots destroys that body with all its edges and creates a fresh body from the same
 * definition. The body's userData is the controller itself, so code holding the body can reach it.
 */
using CocosSharp;
using Box2D.Dynamics;
using Box2D.Common;
using Box2D.Collision.Shapes;
using System.Collections.Generic;
namespace TaltaVan.Logic
{
    public class DotsController : CCNode
    {
        /// <summary>
        /// Points in pixel units, in the order they were added; the last one is the start of the
        /// next edge.
        /// </summary>
        public List<CCPoint> dots;
        public bool IsPressed = false;
        private readonly CCSprite brush;
        private CCTexture2D text = new CCTexture2D();
        private readonly CCRenderTexture target;
        private static int counter;
        public b2Body LineBody;
        public b2Fixture LineFixture;
        b2BodyDef groundBodyDef;
        b2EdgeShape groundBox;
        b2FixtureDef groundBoxDef;
        /// <summary>
        /// Pixels per Box2D meter: a dot at (64, 32) becomes (2, 1) in world units.
        /// </summary>
        private float PTM_Ratio = 32f;

        public DotsController(b2World world)
        {
            dots = new List<CCPoint>();
            IsPressed = false;

            groundBodyDef = new b2BodyDef();
            groundBodyDef.position.Set(0, 0);
            // The body keeps this userData when ClearDots recreates it, because it reuses the same
            // definition.
            groundBodyDef.userData = this;
            LineBody = world.CreateBody(groundBodyDef);
            groundBox = new b2EdgeShape();
            groundBoxDef = new b2FixtureDef();
            // One edge shape is reused for every segment; Box2D's CreateFixture clones the shape,
            // so each fixture keeps its own endpoints after groundBox is Set again.
            groundBoxDef.shape = groundBox;
        }

        public void AddDot(CCPoint dot)
        {
            // The first dot only starts the line; no edge exists until there are two points.
            if (dots.Count > 0)
            {
                // Example: the previous dot (0, 0) and a new dot (64, 0) give an edge from (2, 0)
                // to (0, 0) in meters.
                groundBox.Set(new b2Vec2(dot.X, dot.Y) / PTM_Ratio, new b2Vec2(dots[dots.Count - 1].X, dots[dots.Count - 1].Y) / PTM_Ratio);
                LineFixture = LineBody.CreateFixture(groundBoxDef);
            }
            dots.Add(dot);
        }
        public void ClearDots()
        {
            // Destroying the body removes all the line's edge fixtures at once; the next line's
            // edges go on a new body.
            LineBody.World.DestroyBody(LineBody);
            LineBody = LineBody.World.CreateBody(groundBodyDef);
            dots.Clear();
        }


    }
}
