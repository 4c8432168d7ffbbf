/*
 * Builds the end-of-game screen: a fully opaque black layer with a centred picture, nine slowly
 * spinning decorative squares, an orange banner and four right-aligned stat lines read from
 * GlobalGameSettings.currentSettings. Any ended touch swaps the running scene for a new MainPage.
 * The static Scene helper wraps a fresh page in a CCScene so the director can show it.
 */
using System.Collections.Generic;
using CocosSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using TaltaVan.Logic;
using CocosDenshion;
using Microsoft.Xna.Framework.Content;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.Menu;

namespace TaltaVan.Logic.Menu
{
    class FinalPage : CCLayerColor
    {
        public FinalPage()
            : base()
        {
            Opacity = 255;
            Color = CCColor3B.Black;

            // Positions use an 800x480 layout, so (400, 240) puts the picture's centre in the
            // middle of the screen.
            CCSprite pix = new CCSprite("FinalScreen-01.png");
            pix.Position = new CCPoint(400, 240);

            AddChild(pix);

            CCEventListenerTouchAllAtOnce touchListenerAllAtOnce = new CCEventListenerTouchAllAtOnce();
            touchListenerAllAtOnce.OnTouchesEnded = OnTouchesEnded;
            AddEventListener(touchListenerAllAtOnce, this);

            // These captions pair by index with Parametrs below; the closing loop reads indexes 0
            // to 3 from both lists, so each needs at least four entries in matching order.
            List<string> Main = new List<string>() { "TIME SPEND: ", "BALLS DIED: ", "LINES MADE: ", "LEVELS DONE: " };
            CCSprite block1 = new CCSprite("RecBlack.png");
            block1.Position = new CCPoint(100, 400);
            block1.Rotation = 45;
            // CCRotateBy(30, 360) turns a block one full circle every 30 seconds, and
            // CCRepeatForever keeps it turning for as long as the sprite lives; the different
            // start angles and scales keep the nine blocks out of step.
            block1.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block2 = new CCSprite("RecBlack.png");
            block2.Position = new CCPoint(180, 240);
            block2.Rotation = 30;
            block2.Scale = 1.3f;
            block2.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block3 = new CCSprite("RecBlack.png");
            block3.Position = new CCPoint(180, 100);
            block3.Rotation = 20;
            block3.Scale = 0.7f;
            block3.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block4 = new CCSprite("RecBlack.png");
            block4.Position = new CCPoint(350, 220);
            block4.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block5 = new CCSprite("RecBlack.png");
            block5.Position = new CCPoint(380, 400);
            block5.Rotation = 10;
            block5.Scale = 0.5f;
            block5.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block6 = new CCSprite("RecBlack.png");
            block6.Position = new CCPoint(480, 300);
            block6.Rotation = 74;
            block6.Scale = 0.8f;
            block6.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block7 = new CCSprite("RecBlack.png");
            block7.Position = new CCPoint(500, 160);
            block7.Rotation = 59;
            block7.Scale = 0.7f;
            block7.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block8 = new CCSprite("RecBlack.png");
            block8.Position = new CCPoint(660, 350);
            block8.Rotation = 111;
            block8.Scale = 1.1f;
            block8.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));

            CCSprite block9 = new CCSprite("RecBlack.png");
            block9.Position = new CCPoint(720, 200);
            block9.Rotation = 20;
            block9.Scale = 1.3f;
            block9.RunAction(new CCRepeatForever(new CCRotateBy(30, 360)));
            // The blocks go in at the default z-order, while the draw node and labels are added at
            // z 1, so the text is drawn over them.
            AddChild(block1);
            AddChild(block2);
            AddChild(block3);
            AddChild(block4);
            AddChild(block5);
            AddChild(block6);
            AddChild(block7);
            AddChild(block8);
            AddChild(block9);

            string temp = "";
            // Formats TotalTime as minutes and a two-digit remainder; for an integer value of 125
            // this gives "2:" plus "05", shown as 2:05.
            temp += GlobalGameSettings.currentSettings.TotalTime/60 + ":";
            // Pads a remainder below 10 with a zero, so 65 becomes 1:05 rather than 1:5.
            if (GlobalGameSettings.currentSettings.TotalTime%60 < 10) temp += "0";          
            temp += (GlobalGameSettings.currentSettings.TotalTime % 60) ;

            // The last entry shows how many entries AvalibleLevels holds, not a separate counter.
            List<string> Parametrs = new List<string>() { temp, GlobalGameSettings.currentSettings.TotalDeathes + "" , GlobalGameSettings.currentSettings.TotalLines + "", GlobalGameSettings.currentSettings.AvalibleLevels.Count + "" };
            CCDrawNode draw = new CCDrawNode();
            draw.DrawRect(new CCRect(500, 240, 250, 150), new CCColor4B(70, 199, 241));
            // The small orange square uses the same colour as the banner placed just to its right.
            draw.DrawRect(new CCRect(20, 410, 50, 50), new CCColor4B(243, 88, 34));
            CCLabelTtf Congrats = new CCLabelTtf("YOU'VE MADE IT!", "Font", 250);
            // Anchoring at the lower-left corner makes (100, 410) the text's lower-left corner, so
            // the banner grows right and up from there.
            Congrats.AnchorPoint = new CCPoint(0, 0);
            Congrats.Position = new CCPoint(100, 410);
            Congrats.Color = new CCColor3B(243, 88, 34);
            AddChild(Congrats,1);
            AddChild(draw,1);
            for (int i = 0; i < 4; i++)
            {

                 CCLabelTtf Go = new CCLabelTtf(Main[i] + Parametrs[i], "Font", 50);
                    // Anchor (1, 0.5) right-aligns every line at x 740; y steps down by 35, giving
                    // 365, 330, 295 and 260 for i 0 to 3.
                    Go.AnchorPoint = new CCPoint(1, 0.5f);
                    Go.Position = new CCPoint(740, 365 - 35 * i);
                    AddChild(Go, 1);
               
            }
        }

        private void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
            // Any touch, anywhere, leaves the screen.
            if (touches.Count > 0)
            {
                Window.DefaultDirector.ReplaceScene(new MainPage(Window));
            }
        }
        public static CCScene Scene(CCWindow window)
        {
            CCScene scene = new CCScene(window);
            scene.AddChild(new FinalPage());
            return scene;
        }
    }
}
