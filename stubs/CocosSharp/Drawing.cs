// Stand-in for CocosSharp's drawing: CCDrawNode and the older CCDrawingPrimitives keep the shapes
// they were given and show nothing; CCParticleRain is an effect node that draws nothing.
using System;
using System.Collections.Generic;

namespace CocosSharp
{
    // One shape that was drawn: its kind, its points and its colour.
    public class CCDrawnShape
    {
        public string Kind;
        public CCPoint[] Points;
        public CCColor4B Color;
        public float Width;
    }

    public class CCDrawNode : CCNode
    {
        public CCDrawNode()
        {
            Shapes = new List<CCDrawnShape>();
        }

        public List<CCDrawnShape> Shapes { get; private set; }
        public CCBlendFunc BlendFunc { get; set; }

        public void DrawRect(CCRect rect, CCColor4B color)
        {
            Shapes.Add(new CCDrawnShape { Kind = "rect", Points = new[] { rect.Origin, new CCPoint(rect.MaxX, rect.MaxY) }, Color = color });
        }

        public void DrawPolygon(CCPoint[] verts, int count, CCColor4B fillColor, float borderWidth, CCColor4B borderColor)
        {
            var points = new CCPoint[count];
            Array.Copy(verts, points, count);
            Shapes.Add(new CCDrawnShape { Kind = "polygon", Points = points, Color = fillColor, Width = borderWidth });
        }

        public void Clear() { Shapes.Clear(); }
    }

    // Immediate drawing between Begin and End; the shapes of the last Begin are kept.
    public static class CCDrawingPrimitives
    {
        static readonly List<CCDrawnShape> shapes = new List<CCDrawnShape>();

        public static float LineWidth { get; set; }
        public static List<CCDrawnShape> Shapes { get { return shapes; } }

        public static void Begin() { Shapes.Clear(); }
        public static void End() { }

        public static void DrawLine(CCPoint origin, CCPoint destination, CCColor4B color)
        {
            Shapes.Add(new CCDrawnShape { Kind = "line", Points = new[] { origin, destination }, Color = color, Width = LineWidth });
        }

        public static void DrawCircle(CCPoint center, float radius, float angle, int segments, bool drawLineToCenter, CCColor4B color)
        {
            Shapes.Add(new CCDrawnShape { Kind = "circle", Points = new[] { center, center + new CCPoint(radius, 0) }, Color = color, Width = LineWidth });
        }

        public static void DrawSolidRect(CCPoint origin, CCPoint destination, CCColor4B color)
        {
            Shapes.Add(new CCDrawnShape { Kind = "solid rect", Points = new[] { origin, destination }, Color = color });
        }
    }

    public class CCParticleRain : CCNode
    {
    }
}
