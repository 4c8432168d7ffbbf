using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.Menu;


namespace TaltaVan
{
    public class GameAppDelegate : CCApplicationDelegate
    {
        public override void ApplicationDidFinishLaunching(CCApplication application, CCWindow mainWindow)
        {
            application.ContentRootDirectory = "Assets/Content";
            application.PreferMultiSampling = false;

            var pixelWidth = mainWindow.Resolution.Width;
            var pixelHeight = mainWindow.Resolution.Height;

            // 800x600 and 1280x800 keep native back buffers; the 16:9 sizes use 1280x720; any
            // other size falls back to 800x600.
            if ((pixelWidth == 800 && pixelHeight == 600) || (pixelWidth == 1280 && pixelHeight == 800))
            {
                // Use the default sizes
                application.PreferredBackBufferWidth = pixelWidth;
                application.PreferredBackBufferHeight = pixelHeight;
            }
            else if ((pixelWidth == 1280 && pixelHeight == 720) || (pixelWidth == 1920 && pixelHeight == 1080))
            {
                mainWindow.DesignResolution = new CCSizeI(1280, 720);
                application.PreferredBackBufferWidth = (int)mainWindow.DesignResolution.Width;
                application.PreferredBackBufferHeight = (int)mainWindow.DesignResolution.Height;

            }
            else
            {
                application.PreferredBackBufferWidth = 800;
                application.PreferredBackBufferHeight = 600;
            }


            // This always overrides the design resolution, including the 1280x720 set above, so
            // layout is always in 800x600 units.
            mainWindow.DesignResolution = new CCSizeI(800, 600);

            // Settings must load before the first scene reads them.
            InitConfig();

            CCScene.DefaultCameraMask = CCCameraFlag.DefaultFlag;

            CCScene gameScene = GameIsPausedLayer.Scene(mainWindow);
            application.RunWithScene(gameScene);
        }

        private void InitConfig()
        {
            GlobalGameSettings.LoadSettings();
        }
    }
}
