/*
 * Draws a faint graph-paper grid over an 800×480 frame cut into 20 columns and 12 rows of 40-unit
 * cells. Every fifth line is 1 unit wide and the rest are 0.2 wide. Layer wraps a new grid in a
 * colour layer.
 */
using CocosSharp;

namespace TaltaVan.Logic.Effects
{
    class EducationBG : CCDrawNode
    {
        public static CCLayerColor Layer {
            get {
                var a = new CCLayerColor();
                     var b = new EducationBG();
                    a.AddChild(b);
                    return a;
            }
        }
        static int w = 800;
        static int h = 480;
        static int wt = 20;
        static int ht = 12;
        /// <summary>
        /// With integer division, dw = 800 / 20 = 40 and dh = 480 / 12 = 40.
        /// </summary>
        static int dw = w / wt;
        static int dh = h / ht;
        int cols = 20;
        int rows = 20;
        CCColor4B col = new CCColor4B(209, 217, 236, 255);
        public EducationBG() : base()
        {
            // ONE and ONE_MINUS_SRC_ALPHA blend premultiplied alpha.
            BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);
            // i counts lines from 0, so the vertical lines at x = 40, 240, 440 and 640 are 1 wide.
            // The other 15 of the 19 lines are 0.2 wide, and none is drawn at x = 0 or x = 800.
            int i = 0;
            for (int x=dw; x<w; x+=dw)
            {             
                float a = 0.2f;
                if(i%5==0)
                    a = 1;
                    DrawRect(new CCRect(x, 0, a, h), col);
                
                i++;
            }
            i = 0;
            // The 11 horizontal lines run from y = 40 to y = 440, and those at y = 40, 240 and 440
            // are drawn thick.
            for (int y = dh; y < h; y += dh) {           
                float a = 0.2f;
                if (i % 5 == 0)
                    a = 1;
                DrawRect(new CCRect(0, y, w, a), col);
                  i++;
            }
        }

        private CCPoint GetRandomCCPoint()
        {
            var x = CCRandom.GetRandomInt(0, wt);
            var y = CCRandom.GetRandomInt(0, ht);
            // Cell indices scale to a grid corner; for example, (3, 2) becomes (120, 80).
            return new CCPoint(x * dw, y * dh);
        }

        class GraySq : CCSprite
        {
            CCColor4B color = CCColor4B.LightGray;

            /// <summary>
            /// Fills one 40×40 cell from the node origin in light gray, taking its alpha from the
            /// node's Opacity.
            /// </summary>
            protected override void Draw()
            {
                CCDrawingPrimitives.Begin();
                CCDrawingPrimitives.DrawSolidRect(new CCPoint(0, 0),
                    new CCPoint(EducationBG.dw, EducationBG.dh),
                    new CCColor4B(color.R,color.G,color.B,Opacity));
                CCDrawingPrimitives.End();
            }
        }

    }
}
