/*
 * Draws a lightning bolt between two points as a jagged polyline. CreateBolt builds the segments
 * from fresh random numbers, and Draw calls it on every frame, so the bolt changes shape each
 * frame while Active is true.
 */
using System;
using System.Collections.Generic;
using CocosSharp;

namespace TaltaVan.Logic.Effects
{
    public class Lightning : CCNode
    {
        public CCPoint Origin;
        public CCPoint Distination;
        public bool Active = true;
        public class Line
        {
            public CCPoint start { get; set; }
            public CCPoint end { get; set; }
            public Line(CCPoint Start, CCPoint End)
            {
                start = Start;
                end = End;
            }
        }
        public Lightning(CCPoint origin, CCPoint destination, CCColor4B raycolor)
        {
            Origin = origin; Distination = destination; RayColor = raycolor;
        }
        public static List<Line> CreateBolt(CCPoint source, CCPoint dest)
        {
            List<Line> strike = new List<Line>();
            CCPoint diff = dest - source;
            // Unit vector perpendicular to the source–dest line; every random offset is applied
            // along it.
            CCPoint displacement = CCPoint.Normalize(new CCPoint(diff.Y, -diff.X));
            float length = diff.Length;
            List<float> positions = new List<float>();
            positions.Add(0);
            // Adds one random fraction per 4 units of length (a 100-unit bolt gets 25); sorting
            // them with the leading 0 makes the points advance from source towards dest.
            for (int i = 0; i < length / 4; i++)
            {
                positions.Add(CCRandom.Float_0_1());
            }
            positions.Sort();

            float Sway = 10; float Jaggedness = 1f / Sway;

            CCPoint prevPoint = source;
            float prevDisplacement = 0;
            for (int i = 1; i < positions.Count; i++)
            {
                float pos = positions[i];
                // scale is the gap between neighbouring fractions measured in units of Sway; the
                // next step reduces to prev + (disp − prev) * scale, so closely spaced points keep
                // nearly the previous offset.
                float scale = length * Jaggedness * (pos - positions[i - 1]);
                // Past 95% of the way the offset tapers linearly to zero (pos 0.975 gives 0.5), so
                // the bolt closes in on dest.
                float envelope = pos > 0.95f ? 20 * (1 - pos) : 1;
                var disp = CCRandom.GetRandomFloat(-Sway, Sway);
                disp -= (disp - prevDisplacement) * (1 - scale);
                disp *= envelope;
                var point = source + new CCPoint(pos * diff.X, pos * diff.Y) + new CCPoint(disp * displacement.X, disp * displacement.Y);
                strike.Add(new Line(prevPoint, point));
                prevPoint = point;
                prevDisplacement = disp;
            }
            // The closing segment ends exactly at dest, whatever the last offset was.
            strike.Add(new Line(prevPoint, dest));

            return strike;
        }
        public CCColor4B RayColor;
        protected override void Draw()
        {
            base.Draw();
            CCDrawingPrimitives.Begin();
            // Begin and End run even when the bolt is inactive; only the lines are skipped.
            if (Active)
                foreach (Line Line in CreateBolt(Origin, Distination))
                    CCDrawingPrimitives.DrawLine(Line.start, Line.end, RayColor);
            CCDrawingPrimitives.End();
        }
    }
}
