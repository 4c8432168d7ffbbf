/*
 * A white color layer whose opacity starts at 100 of 255.
 */
using CocosSharp;

namespace TaltaVan.Logic.Menu
{
    public class BackgroundFlash : CCLayerColor
    {
        public BackgroundFlash()
            : base()
        {
            Opacity = 100;
            Color = CCColor3B.White;
        }
    }
}
