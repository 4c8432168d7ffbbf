/*
 * Starts the game when the application launches: it sets the content root and search folders,
 * fixes an 800 by 480 design resolution, adds an image folder and runs a scene holding a
 * GameLayer. Entering the background pauses the application, and returning resumes it.
 */
using Android.App;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.Menu;
using Android.Content;

namespace TaltaVan
{
    public class GameAppDelegate : CCApplicationDelegate
    {
        public override void ApplicationDidFinishLaunching(CCApplication application,
            CCWindow mainWindow)
        {

            application.PreferMultiSampling = false;
            application.ContentRootDirectory = "Content";
            application.ContentSearchPaths.Add("animations");
            application.ContentSearchPaths.Add("fonts");
            application.ContentSearchPaths.Add("sounds");
            var windowSize = mainWindow.WindowSizeInPixels;


            float width = 800, height = 480;

           
            // ShowAll scales that design space to fit the window while keeping its aspect ratio,
            // so all of it stays visible.
            CCScene.SetDefaultDesignResolution(width, height, CCSceneResolutionPolicy.ShowAll);

            if (width < windowSize.Width)
            {


                application.ContentSearchPaths.Add("images/ld");
                CCSprite.DefaultTexelToContentSizeRatio = 1;
            }
            else
            {

                application.ContentSearchPaths.Add("images/ld");
                CCSprite.DefaultTexelToContentSizeRatio = 1;

            }


            // The GameLayer shows a loading screen and later replaces this scene with the menu.
            var scene = new CCScene(mainWindow);

            var layer = new GameLayer();

            scene.AddChild(layer);
            mainWindow.RunWithScene(scene);


        }

        public override void ApplicationDidEnterBackground(CCApplication application)
        {
            application.Paused = true;
        }

        public override void ApplicationWillEnterForeground(CCApplication application)
        {
            application.Paused = false;
        }
    }
}
