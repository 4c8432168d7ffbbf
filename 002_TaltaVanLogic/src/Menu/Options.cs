/*
 * A scene that holds a single OptionsLayer, pushed from the main menu.
 */
using CocosSharp;

namespace TaltaVan.Logic.Menu
{
    class Options : CCScene
    {

        public Options(CCWindow window) : base(window)
        {
            AddChild(new OptionsLayer());
        }

   

    }

}
