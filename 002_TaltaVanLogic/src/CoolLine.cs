/*
 * Draws a polyline as a strip of gray filled quads, one for each pair of neighbouring points, each
 * 10 units wide. Vertexes turns one segment into four corners, offset to either side along the
 * segment's normal. DrawDots draws the quads in order and shares corners between neighbouring
 * quads.
 */
using System;
using System.Collections.Generic;
using CocosSharp;

using Microsoft.Xna.Framework;
namespace TaltaVan.Logic
{
    class CoolLine: CCDrawNode
    {
      public   CoolLine()
        {
            List<CCPoint> p = new List<CCPoint>();

            p.Add(new CCPoint(100, 100));
            p.Add(new CCPoint(200, 200));
            p.Add(new CCPoint(100, 200));
            p.Add(new CCPoint(50, 50));

        }
        public void DrawDots(List<CCPoint> dots)
        {
            this.BlendFunc = CCBlendFunc.Opaque;

            // Placeholder that the first quad replaces before it is ever read, since only later
            // segments read it.
            CCPoint[] prevVertexes = new CCPoint[1];


            // With fewer than two points the loop does not run and nothing is drawn.
            for (int i = 0; i < dots.Count - 1; i++)
            {
                var currentVertex = new CCPoint(dots[i].X, dots[i].Y);
                var nextVertex = new CCPoint(dots[i + 1].X, dots[i + 1].Y);

                CCPoint[] vertexes = Vertexes(nextVertex, currentVertex, 10, 10);


                // The first two corners of each quad, at this segment's start, are replaced by the
                // last two of the one before, at its end, which closes the gaps between segments.
                if (i != 0)
                {
                    vertexes[1] = prevVertexes[2];
                    vertexes[0] = prevVertexes[3];
                }

                DrawPolygon(vertexes, 4, CCColor4B.Gray, 0, CCColor4B.Gray);

                prevVertexes = vertexes;
            }
        }

        /// <summary>
        /// Offsets each end by half its width along the unit normal: from (0, 0) to (10, 0) with
        /// widths 10, the corners lie 5 units to either side of each end. They are ordered
        /// start-minus, start-plus, end-plus, end-minus.
        /// </summary>
        CCPoint[] Vertexes(CCPoint curPoint, CCPoint prevPoint, float prevValue, float curValue)
        {
            
            var lineSgment = curPoint.Sub(ref prevPoint);
            var lineNormal = CCPoint.Normalize(CCPoint.PerpendicularCW(lineSgment));
            CCPoint offsetPrev = new CCPoint(lineNormal.X * (prevValue / 2), lineNormal.Y * (prevValue / 2));
            CCPoint offsetPrevNormal = prevPoint + offsetPrev;
            CCPoint offsetPrevNormalInv = prevPoint.Sub(ref offsetPrev);
            
            CCPoint offsetCur = new CCPoint(lineNormal.X * (curValue / 2), lineNormal.Y * (curValue / 2));
            CCPoint offsetCurNormal = curPoint + offsetCur;
            CCPoint offsetCurNormalInv = curPoint.Sub(ref offsetCur);

            CCPoint[] sgmentVertexes = {offsetPrevNormalInv, offsetPrevNormal, offsetCurNormal, offsetCurNormalInv };
            return sgmentVertexes;

        }
    }
}
