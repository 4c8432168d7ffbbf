/*
 * Builds the background layers for the game's zones, mostly as static properties that construct a
 * new layer on every read and fill it with sprites placed in an 800×480 frame centred on (400,
 * 240). Several builders take rotations and positions from CCRandom, so two reads of the same
 * property give different layouts, and some attach repeating actions to gears and pistons.
 * Zone3Layer through Zone6Layer each show one centred stage image. GrayDB and DarkDB return
 * DinamicBackground instances configured by index-matched arrays. Square is a node that hops back
 * and forth between two random points while turning slowly.
 */
using System.Collections.Generic;
using CocosSharp;

namespace TaltaVan.Logic.Effects {
    /// <summary>
    /// A colour layer that holds the static zone background builders and also serves as a
    /// configurable background instance.
    /// </summary>
    class DinamicBackground : CCLayerColor{
        //Generalevel
        public CCColor4B BackColor { get; set; }
        public CCDrawNode DrawNode { get; set; }
        public override void OnEnter() {
            base.OnEnter();
        }
        //Zones
        #region ZoneEffectsnew
        //Zone1
        public static CCLayerColor HardcoreZone {
            get {
                var b = new CCLayerColor();
                b.Color = CCColor3B.White;
                b.Opacity = 255;
                // Placed at (400, 240), the sprite's centre sits on the middle of the frame.
                var c = new CCSprite("images/Back6");
                c.Position = new CCPoint(400, 240);
                b.AddChild(c);
                return b;
            }
        }
        public static CCLayerColor MineZone {
            get {
                var b = new CCLayerColor();
                b.Color = CCColor3B.White;
                b.Opacity = 255;
            
                var c = new CCSprite("images/SpriteSheets/BackDoors.png");
                // The rotation falls between -90 and 90 degrees, and the position stays within 100
                // units horizontally (300..500) and 90 units vertically (150..330) of the centre.
                c.Rotation = CCRandom.GetRandomInt(-90,90);
                c.Position = new CCPoint(CCRandom.GetRandomInt(300,500), CCRandom.GetRandomInt(150,330));
                // A centre anchor makes the random rotation pivot about the middle of the sprite.
                c.AnchorPoint = new CCPoint(0.5f,0.5f);

                b.AddChild(c);
                return b;
            }
        }
        /// <summary>
        /// A machine scene on a white backdrop: a tilted tree, a randomly turned cable, two
        /// spinning gears and a pair of pistons, where one piston slides back and forth.
        /// </summary>
        public static CCLayerColor MineLazerZone
        {
            get
            {
                var b = new CCLayerColor();

                var DN = new CCDrawNode();
                // This covers the whole frame, and it is added first so that every later child
                // draws over it.
                DN.DrawRect(new CCRect(0,0,800,480),CCColor4B.White);
                b.AddChild(DN);

                var nodepist = new CCNode();

                var Pist1 = new CCSprite("BackPiston1.png");
                var Pist2 = new CCSprite("BackPiston2.png");
                var Cable = new CCSprite("BackCable4.png");
                var Gear3 = new CCSprite("BackGear.png");
                var Gear4 = new CCSprite("BackGear.png");
                var Tree = new CCSprite("BackTree.png");

                // The tree is centred horizontally at x = 400, placed anywhere vertically from 0
                // to 480, and tilted by up to 30 degrees either way.
                Tree.AnchorPoint = CCPoint.AnchorMiddle;
                Tree.Rotation = CCRandom.GetRandomInt(-30,30);
                Tree.Position = new CCPoint(400, CCRandom.GetRandomInt(0,480));
                b.AddChild(Tree);

                // Gear3 sits at (798, 37) and Gear4 at (693, -15), partly past the bottom-right
                // corner. Each gear turns a full circle every 10 seconds, in opposite directions.
                Gear3.Position = new CCPoint(800-2,40 - 3);
                Gear4.Position = new CCPoint(693,-15);
                Gear3.RunAction(new CCRepeatForever(new CCRotateBy(10,360)));
                Gear4.RunAction(new CCRepeatForever(new CCRotateBy(10,-360)));

                Cable.AnchorPoint = new CCPoint(0.5f,0.5f);
                Cable.Rotation = CCRandom.GetRandomInt(-180,180);
                Cable.Position = new CCPoint(400,CCRandom.GetRandomInt(100,250));

                // Pist1 is never moved, so it stays at the origin of nodepist. Pist2 starts one
                // Pist1 width plus 40 to its right; for example, a 60-wide Pist1 puts Pist2 at x =
                // 100.
                Pist2.Position = new CCPoint(Pist1.Position.X + Pist1.ContentSize.Width + 40, Pist1.Position.Y);

                // Each cycle moves 100 left with an elastic ease over 3 seconds, then moves 100
                // back linearly over 3 seconds. The net shift is zero, so the piston never drifts
                // from its start.
                Pist2.RunAction(new CCRepeatForever(new CCSequence(new CCFiniteTimeAction[]
                {
                    new CCEaseElasticOut(new CCMoveBy(3, new CCPoint(-100,0))),
                    new CCMoveBy(3,new CCPoint(100,0)),
                })));
                
                nodepist.AddChild(Pist2);
                nodepist.AddChild(Pist1);

                // Both pistons are children of nodepist, so this single rotation and position move
                // the pair as one unit.
                nodepist.Rotation = CCRandom.GetRandomInt(-30, 30);
                nodepist.Position = new CCPoint(CCRandom.GetRandomInt(-100, 200), CCRandom.GetRandomInt(100, 380));

                // These children share the default z-order, so they draw in the order they are
                // added, and later ones appear on top.
                b.AddChild(Cable);
                b.AddChild(Gear3);
                b.AddChild(Gear4);
                b.AddChild(nodepist);
                return b;
            }
        }
        /// <summary>
        /// Four copies of one image, one in each corner of the frame. Each copy shares the top-left
        /// anchor, and rotation or mirroring turns it to face inward.
        /// </summary>
        public static CCLayerColor BlackingLight
        {
            get
            {
                var b = new CCLayerColor();

                var L1 = new CCSprite("BackBlack.png");
                var L2 = new CCSprite("BackBlack.png");
                var L3 = new CCSprite("BackBlack.png");
                var L4 = new CCSprite("BackBlack.png");

                L1.AnchorPoint = new CCPoint(0, 1);
                L1.Rotation = 0;
                L1.Position = new CCPoint(0,480);

                L2.AnchorPoint = new CCPoint(0, 1);
                // Rotating -90 degrees about the anchor, which is pinned at the bottom-left
                // corner, turns the copy so that it runs up the left edge.
                L2.Rotation = -90;
                L2.Position = new CCPoint(0, 0);

                L3.AnchorPoint = new CCPoint(0, 1);
                L3.Rotation = 0;
                // Setting ScaleX to -1 mirrors the sprite, so that from an anchor at the right
                // edge the image extends leftward into the frame.
                L3.ScaleX = -1;
                L3.Position = new CCPoint(800, 480);

                L4.AnchorPoint = new CCPoint(0, 1);
                L4.Rotation = 90;
                L4.ScaleX = -1;
                L4.Position = new CCPoint(800, 0);

                // Z-order 1 draws these above any children added at the default order of 0.
                b.AddChild(L1,1);
                b.AddChild(L2,1);
                b.AddChild(L3,1);
                b.AddChild(L4,1);

                return b;
            }
        }

        //Zone2
        public static CCLayerColor LazerZone1
        {
            get
            {
                // This builds the same machine scene as MineLazerZone but without the tree.
                var b = new CCLayerColor();

                var DN = new CCDrawNode();
                DN.DrawRect(new CCRect(0, 0, 800, 480), CCColor4B.White);
                b.AddChild(DN);

                var nodepist = new CCNode();

                var Pist1 = new CCSprite("BackPiston1.png");
                var Pist2 = new CCSprite("BackPiston2.png");
                var Cable = new CCSprite("BackCable4.png");
                var Gear3 = new CCSprite("BackGear.png");
                var Gear4 = new CCSprite("BackGear.png");

                Gear3.Position = new CCPoint(800 - 2, 40 - 3);
                Gear4.Position = new CCPoint(693, -15);
                Gear3.RunAction(new CCRepeatForever(new CCRotateBy(10, 360)));
                Gear4.RunAction(new CCRepeatForever(new CCRotateBy(10, -360)));

                Cable.AnchorPoint = new CCPoint(0.5f, 0.5f);
                Cable.Rotation = CCRandom.GetRandomInt(-180, 180);
                Cable.Position = new CCPoint(400, CCRandom.GetRandomInt(100, 250));

                Pist2.Position = new CCPoint(Pist1.Position.X + Pist1.ContentSize.Width + 40, Pist1.Position.Y);

                Pist2.RunAction(new CCRepeatForever(new CCSequence(new CCFiniteTimeAction[]
                {
                    new CCEaseElasticOut(new CCMoveBy(3, new CCPoint(-100,0))),
                    new CCMoveBy(3,new CCPoint(100,0)),
                })));
                
                nodepist.AddChild(Pist2);
                nodepist.AddChild(Pist1);

                nodepist.Rotation = CCRandom.GetRandomInt(-30, 30);
                nodepist.Position = new CCPoint(CCRandom.GetRandomInt(-100, 200), CCRandom.GetRandomInt(100, 380));

                b.AddChild(Cable);
                b.AddChild(Gear3);
                b.AddChild(Gear4);
                b.AddChild(nodepist);
                return b;
            }
        }
        public static CCLayerColor Zone2Back {
            get {
                // The opaque white colour goes straight to the constructor, where the other
                // builders set Color and Opacity afterwards.
                var b = new CCLayerColor(
                    new CCColor4B(){R=255,G=255,B=255,A=255}
                );
                var c = new CCSprite("BackCable1.png");
                var c2 = new CCSprite("BackCable2.png");
                var c3 = new CCSprite("BackCable4.png");
                var c4 = new CCSprite("BackCable3.png");
                var c5 = new CCSprite("BackCable3.png");
                var c6 = new CCSprite("BackCable3.png");
                var c7 = new CCSprite("BackCable3.png");
                // The cables c and c7 lie roughly horizontal (-30..30 degrees) across the centre.
                // The cables c2 and c4 through c6 are near vertical (60..120 or 45..135 degrees)
                // at a random x along the width.
                c.AnchorPoint = CCPoint.AnchorMiddle;
                c.Rotation = CCRandom.GetRandomInt(-30, 30);
                c.Position = new CCPoint(400, CCRandom.GetRandomInt(0, 480));
                b.AddChild(c);

                c2.AnchorPoint = CCPoint.AnchorMiddle;
                c2.Rotation = CCRandom.GetRandomInt(60, 120);
                c2.Position = new CCPoint(CCRandom.GetRandomInt(0, 800), 240);
                b.AddChild(c2);

                c4.AnchorPoint = CCPoint.AnchorMiddle;
                c4.Rotation = CCRandom.GetRandomInt(45, 135);
                c4.Position = new CCPoint(CCRandom.GetRandomInt(0, 800), 240);
                b.AddChild(c4);

                c5.AnchorPoint = CCPoint.AnchorMiddle;
                c5.Rotation = CCRandom.GetRandomInt(45, 135);
                c5.Position = new CCPoint(CCRandom.GetRandomInt(0, 800), 240);
                b.AddChild(c5);

                c6.AnchorPoint = CCPoint.AnchorMiddle;
                c6.Rotation = CCRandom.GetRandomInt(45, 135);
                c6.Position = new CCPoint(CCRandom.GetRandomInt(0, 800), 240);

                c7.AnchorPoint = CCPoint.AnchorMiddle;
                c7.Rotation = CCRandom.GetRandomInt(-30, 30);
                c7.Position = new CCPoint(400, CCRandom.GetRandomInt(100, 300));
                b.AddChild(c7);

                return b;
            }
        }
        #endregion
        /// <summary>
        /// Zone1 and Zone2 each wrap a single full-scene image centred at (400, 240).
        /// </summary>
        public static  CCLayerColor Zone1 {
            get {
                var b = new CCLayerColor();
                b.AddChild(new CCSprite("LevelTut-01.png") { Position = new CCPoint(400, 240)});
                return b;
            }
        }

        //Zone2
        public static CCLayerColor Zone2 {
            get {
                var b = new CCLayerColor();
                b.AddChild(new CCSprite("Stage1-01.png") { Position = new CCPoint(400, 240) });
                return b;
            }
        }

        /// <summary>
        /// The three arrays are matched by index, with four entries each: sizes 400, 100, 50 and 10
        /// pair with counts 5, 10, 10 and 10 and with near-white colours at alpha 200, over a white
        /// background colour.
        /// </summary>
        public static DinamicBackground GrayDB {
            get {
                return new DinamicBackground(
                    new int[] { 400, 100, 50, 10 },
                    new int[] { 5, 10, 10, 10 },
                    new CCColor4B[] {
                        new CCColor4B() { R = 250, G = 250, B = 250, A = 200 },
                        new CCColor4B(246, 246, 246, 200),
                        new CCColor4B(241, 241, 241, 200),
                        new CCColor4B(233, 233, 233, 200)
                    },
                    CCColor3B.White);
            }
        }

        /// <summary>
        /// This uses the same sizes and counts as GrayDB, but with near-black colours at alpha 200
        /// over a black background colour.
        /// </summary>
        public static DinamicBackground DarkDB {
            get {
                return new DinamicBackground(
                    new int[] { 400, 100, 50, 10 },
                    new int[] { 5, 10, 10, 10 },
                    new CCColor4B[] {
                        new CCColor4B() { R = 11, G = 11, B = 11, A = 200 },
                        new CCColor4B(14, 14, 14, 200),
                        new CCColor4B(14, 14, 14, 200),
                        new CCColor4B(14, 14, 14, 200)
                    },
                    CCColor3B.Black);
            }
        }

        //Zone3
        public class Zone3Layer : CCLayerColor
        {
            CCSprite Gear;

            public Zone3Layer() : base()
            {
                // Z-order 1 keeps the stage image above any children added at the default order;
                // Zone4Layer through Zone6Layer follow the same pattern.
                AddChild(new CCSprite("Stage2-01.png") { Position = new CCPoint(400, 240) }, 1);
            }
        }

        //Zone4
        public class Zone4Layer : CCLayerColor
        {
            CCSprite Gear;

            public Zone4Layer() : base()
            {
                AddChild(new CCSprite("Stage3-01.png") { Position = new CCPoint(400, 240) }, 1);
            }
        }

        //Zone5
        public class Zone5Layer : CCLayerColor
        {
            CCSprite Gear;

            public Zone5Layer() : base()
            {
                AddChild(new CCSprite("Stage4-01.png") { Position = new CCPoint(400, 240) }, 1);
            }
        }

        //Zone6
        public class Zone6Layer : CCLayerColor
        {
            CCSprite Gear;

            public Zone6Layer() : base()
            {
                AddChild(new CCSprite("Stage5-01.png") { Position = new CCPoint(400, 240) }, 1);
            }
        }

        //Generalevel
        private List<Square> squares = new List<Square>();

        public CCRenderTexture target;
        CCDrawNode n = new CCDrawNode();
        CCPoint[] ABCD = new CCPoint[4];
        private int bigcount=0;
        private int medcount=0;
        private int smallcount=0;
        private float x;
        private float y;

        //Generalevel
        private Square node;

        /// <summary>
        /// Opacity 0 makes the layer's own fill colour fully transparent.
        /// </summary>
        public DinamicBackground(int[] sizes, int[] countes, CCColor4B[] Colors, CCColor3B BGColor) : base()
        {
            Opacity = 0;
        }

        private void OnStep(float t)
        {
        }

        private void AddSquares()
        {
        }
    }

    /// <summary>
    /// A node that starts at a random point in the frame, turns one full circle every 500 seconds,
    /// and hops between its start point and a second random point.
    /// </summary>
    class Square : CCNode {
        CCDrawNode node;
        public CCPoint size;
        public CCColor4B color; 

        public Square(CCDrawNode node, CCPoint size,CCColor4B color) {
            this.node = node;
            this.size = size;
            this.color = color;

            AnchorPoint = CCPoint.AnchorMiddle;

            RotationX = CCRandom.GetRandomInt(0, 360);
            // Setting RotationY equal to RotationX gives a plain rotation with no skew.
            RotationY = RotationX;
            Position = new CCPoint(CCRandom.GetRandomInt(0, 800), CCRandom.GetRandomInt(0, 480));
            var targetPos = new CCPoint(CCRandom.GetRandomInt(0,800), CCRandom.GetRandomInt(0,480));
            // The start point is captured here so that the second jump can return to it.
            var prePos = Position;
            AddAction(new CCRepeatForever(new CCSequence(
                new CCRotateBy(500, 360)
            )));
            // The node hops to targetPos over 90 to 100 seconds, with 5 hops whose height is half
            // of size.X. It then hops back to its start over 100 seconds, and this repeats
            // forever.
            AddAction(new CCRepeatForever(new CCSequence(
                new CCJumpTo(90 + CCRandom.GetRandomInt(0, 10), targetPos, size.X/2, 5),
                new CCJumpTo(100, prePos, size.X / 2, 5)
                )));
        }


        public void DrawRect()
        {
        }
    }
}
