/*
 * Holds the game's audio players in static fields and lists, with methods to load, unload, play
 * and set the volume of them. Loading is split by screen. LoadMainSounds and UnLoadMainSounds pair
 * up for the menu, LoadStoryModeSounds and UnloadStoryModeSounds for story levels, and LoadSounds
 * for time mode. The StoryMode and timemode flags stop a second load from adding or reopening
 * players. Zone music is chosen by the position, in SharedZoneDirector.Zones, of the zone that
 * lists the level. LoadNodes builds the MusicNode graph in NodesList that MusicNode's thread
 * walks, and StopAll halts that walk through MusicNode.ToStop.
 */
using CocosDenshion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TaltaVan.Logic
{
    class Audio
    {
        /// <summary>
        /// Read and set by MusicNode.playit: while false, the next playit starts from NodesList[0]
        /// and then sets it to true. Nothing in this class resets it, so after a StopAll the walk
        /// resumes from a child of node 0 rather than from node 0 itself.
        /// </summary>
        public static bool firstplayed = false;
        /// <summary>
        /// Filled by LoadNodes and indexed by MusicNode through each node's children array, so the
        /// order of the Add calls defines the node indices: the first node added is 0, the second
        /// is 1.
        /// </summary>
        public static List<MusicNode> NodesList = new List<MusicNode>();
        static string soundsPrefix = "sounds/";
        public static string path = soundsPrefix;
        /// <summary>
        /// One shared generator for the random picks in PlayGoodCoin, PlayBadCoin, PlayModificator
        /// and PlayCollision.
        /// </summary>
        static Random r = new Random();
        /// <summary>
        /// True between LoadStoryModeSounds and UnloadStoryModeSounds; it keeps the story players
        /// from being opened twice.
        /// </summary>
        public static bool StoryMode = false;
        /// <summary>
        /// Set by LoadSounds after its lists are filled; nothing in this class clears it, so
        /// LoadSounds fills the time-mode lists at most once.
        /// </summary>
        public static bool timemode = false;
        /// <summary>
        /// Set to true when PlayStoryModeByZone starts a zone track, and from then on that method
        /// does nothing; this class never sets it back to false.
        /// </summary>
        public static bool storymodeplay = false;

        public static CCMusicPlayer levelMusic = new CCMusicPlayer();
        public static CCSimpleAudioEngine mainMusic = new CCSimpleAudioEngine();
        /// <summary>
        /// Cleared by PlayStoryModeByZone on each call that gets past its storymodeplay check,
        /// whether or not a zone matches.
        /// </summary>
        public static bool mainMusicPlaying = false;
        /// <summary>
        /// Zones at positions 0 and 1 both use this player and the same track.
        /// </summary>
        public static CCSimpleAudioEngine storymodezone0_1 = new CCSimpleAudioEngine();
        public static CCSimpleAudioEngine storymodezone2 = new CCSimpleAudioEngine();
        public static CCSimpleAudioEngine storymodezone3 = new CCSimpleAudioEngine();
        /// <summary>
        /// storymodezone4 to storymodezone6 are stopped by StopStoryMode and get volume changes
        /// from ChangeVolumeOfMusic, but this class loads no track into them.
        /// </summary>
        public static CCSimpleAudioEngine storymodezone4 = new CCSimpleAudioEngine();
        public static CCSimpleAudioEngine storymodezone5 = new CCSimpleAudioEngine();
        public static CCSimpleAudioEngine storymodezone6 = new CCSimpleAudioEngine();
        public static CCEffectPlayer PlayPreLevel = new CCEffectPlayer();
        public static CCEffectPlayer LevelResults = new CCEffectPlayer();
        public static CCEffectPlayer LevelSelectorScroll = new CCEffectPlayer();
        public static CCEffectPlayer SpotlightOn = new CCEffectPlayer();
        public static CCEffectPlayer Mine = new CCEffectPlayer();
        public static CCEffectPlayer DickButton = new CCEffectPlayer();
        public static CCEffectPlayer LazerOff = new CCEffectPlayer();
        public static CCEffectPlayer FakeBall = new CCEffectPlayer();
        public static CCEffectPlayer BadCoinsCleaner = new CCEffectPlayer();
        public static CCEffectPlayer LazerBzz = new CCEffectPlayer();
        public static bool lazerplay = false;
        public static CCEffectPlayer ButtonPress = new CCEffectPlayer();
        public static CCEffectPlayer DeathByLazer = new CCEffectPlayer();
        public static CCEffectPlayer turret_shot = new CCEffectPlayer();
        public static CCEffectPlayer turret_turn_process = new CCEffectPlayer();
        public static CCMusicPlayer pauseMusic = new CCMusicPlayer();
        static CCEffectPlayer CollisionBallPlayersLine = new CCEffectPlayer();
        public static CCEffectPlayer CollisionBallWallWood = new CCEffectPlayer();
        static CCEffectPlayer CollisionBallWallMetal = new CCEffectPlayer();
        static CCEffectPlayer CoinSound = new CCEffectPlayer();
        static CCEffectPlayer LifeModificator = new CCEffectPlayer();
        static CCEffectPlayer Explosion2 = new CCEffectPlayer();
        static CCEffectPlayer Explosion3 = new CCEffectPlayer();
        static CCEffectPlayer Explosion4 = new CCEffectPlayer();
        static CCEffectPlayer Explosion5 = new CCEffectPlayer();

        /// <summary>
        /// The modifier, bad-coin and good-coin lists are filled by LoadSounds and the collision
        /// list by LoadStoryModeSounds. The matching Play method picks one entry at random, so each
        /// list must be filled before its Play method is called.
        /// </summary>
        static List<CCEffectPlayer> ModificatorsSounds = new List<CCEffectPlayer>();
        static List<CCEffectPlayer> BadCoinSounds = new List<CCEffectPlayer>();
        static List<CCEffectPlayer> GoodCoinSounds = new List<CCEffectPlayer>();
        static List<CCEffectPlayer> CollisionSounds = new List<CCEffectPlayer>();
        public static CCEffectPlayer SafeZoneIn = new CCEffectPlayer();
        static CCEffectPlayer StoryModeLevelStart = new CCEffectPlayer();
        static CCEffectPlayer LevelEndFlawlessVictory = new CCEffectPlayer();
        public static CCEffectPlayer LevelEnd = new CCEffectPlayer();
        static CCEffectPlayer LevelEndTimeRecord = new CCEffectPlayer();
        static CCEffectPlayer BadCoinSound = new CCEffectPlayer();
        static CCEffectPlayer Modificator = new CCEffectPlayer();
        static CCEffectPlayer Switcher = new CCEffectPlayer();
        /// <summary>
        /// Stops the background music of all six zone players, loaded or not, and leaves
        /// storymodeplay unchanged.
        /// </summary>
        public static void StopStoryMode()
        {
            storymodezone0_1.StopBackgroundMusic(false);
            storymodezone2.StopBackgroundMusic(false);
            storymodezone3.StopBackgroundMusic(false);
            storymodezone4.StopBackgroundMusic(false);
            storymodezone5.StopBackgroundMusic(false);
            storymodezone6.StopBackgroundMusic(false);
        }
        /// <summary>
        /// Closes the three menu effects that LoadMainSounds opens and leaves mainMusic as it is.
        /// Zone preloading calls it first, so the menu effects are released when a story zone
        /// opens.
        /// </summary>
        public static void UnLoadMainSounds()
        {
            ButtonPress.Close();
            SpotlightOn.Close();
            LevelSelectorScroll.Close();
        }

        /// <summary>
        /// Walks the zones in order, with k as each zone's position. For each zone whose ZoneLevels
        /// holds levelnumber, it closes the menu effects and preloads that zone's track. For
        /// example, a level listed only in the third zone (k = 2) preloads Second_Zone.wma into
        /// storymodezone2. A level listed in no zone, or only in zones from position 6 on, changes
        /// nothing, and a level listed in two zones runs both cases.
        /// </summary>
        public static void OpenNewZoneCloseOlds(int levelnumber)
        {
            int k = 0;

            foreach (ZoneInfo item in GlobalGameSettings.currentSettings.SharedZoneDirector.Zones)
            {


                if (item.ZoneLevels.Contains(levelnumber))
                {
                    switch (k)
                    {
                        case 0:
                            UnLoadMainSounds();
                            storymodezone0_1.PreloadBackgroundMusic(soundsPrefix + "MainMusic/Level_track2.wma");
                            break;
                        case 1:
                            UnLoadMainSounds();
                            storymodezone0_1.PreloadBackgroundMusic(soundsPrefix + "MainMusic/Level_track2.wma");
                            break;
                        case 2:
                            UnLoadMainSounds();
                            storymodezone2.PreloadBackgroundMusic(soundsPrefix + "MainMusic/Zones/Second_Zone.wma");
                            break;
                        case 3:
                            UnLoadMainSounds();
                            storymodezone3.PreloadBackgroundMusic(soundsPrefix + "MainMusic/Zones/Third_Zone.wma");
                            break;
                        case 4:
                            UnLoadMainSounds();
                            storymodezone3.PreloadBackgroundMusic(soundsPrefix + "MainMusic/Zones/Third_Zone.wma");
                            break;
                        case 5:
                            UnLoadMainSounds();
                            storymodezone3.PreloadBackgroundMusic(soundsPrefix + "MainMusic/Zones/Third_Zone.wma");
                            break;
                        default:
                            break;
                    }
                }
                // k is raised for every zone, matching or not, so it stays equal to the zone's
                // index in the list.
                k++;
            }

        }
        /// <summary>
        /// Starts, looping, the track of the zone that holds levelnumber, using the same
        /// position-to-track mapping as OpenNewZoneCloseOlds, which preloads the same file into the
        /// same player.
        /// </summary>
        public static void PlayStoryModeByZone(int levelnumber)
        {
            if (storymodeplay == false)
            {
                // Any exception from the zone lookup or from starting playback is caught and
                // dropped here; storymodeplay keeps whatever value it had reached.
                try
                {
                    int k = 0;

                    mainMusicPlaying = false;

                    foreach (ZoneInfo item in GlobalGameSettings.currentSettings.SharedZoneDirector.Zones)
                    {


                        if (item.ZoneLevels.Contains(levelnumber))
                        {
                            switch (k)
                            {
                                case 0:
                                    // The flag is set before the play call, so even if that call
                                    // throws, later calls are still skipped.
                                    storymodeplay = true;
                                    storymodezone0_1.PlayBackgroundMusic(soundsPrefix + "MainMusic/Level_track2.wma", true);
                                    break;
                                case 1:
                                    storymodeplay = true;
                                    storymodezone0_1.PlayBackgroundMusic(soundsPrefix + "MainMusic/Level_track2.wma", true);
                                    break;
                                case 2:
                                    storymodeplay = true;
                                    storymodezone2.PlayBackgroundMusic(soundsPrefix + "MainMusic/Zones/Second_Zone.wma", true);
                                    break;
                                case 3:
                                    storymodeplay = true;
                                    storymodezone3.PlayBackgroundMusic(soundsPrefix + "MainMusic/Zones/Third_Zone.wma", true);
                                    break;
                                case 4:
                                    storymodeplay = true;
                                    storymodezone3.PlayBackgroundMusic(soundsPrefix + "MainMusic/Zones/Third_Zone.wma", true);
                                    break;
                                case 5:
                                    storymodeplay = true;
                                    storymodezone3.PlayBackgroundMusic(soundsPrefix + "MainMusic/Zones/Third_Zone.wma", true);
                                    break;
                                default:
                                    break;
                            }
                        }
                        k++;
                    }
                }
                catch 
                { 
                 
                }
            }

        }

        /// <summary>
        /// Only raises the flag. MusicNode's thread sees it on its next 10 ms tick, stops every
        /// node sound and resets its timing fields.
        /// </summary>
        public static void StopAll()
        {
            MusicNode.ToStop = true;
        }
        /// <summary>
        /// Builds two music nodes of four layers each. Layer 0 of each always plays, and the others
        /// are picked at random by the MusicNode constructor. The last argument is the node length
        /// in counter units, which MusicNode advances by 0.01 per 10 ms sleep, so node 0 holds for
        /// about 4132 ticks (41.312 / 0.01) before the next node starts.
        /// </summary>
        public static void LoadNodes()
        {

            // Each element must be constructed before Open is called on it, because a new
            // CCEffectPlayer[4] holds four nulls.
            CCEffectPlayer[] node1Sounds = new CCEffectPlayer[4];
            for (int i = 0; i < node1Sounds.Length; i++)
            {
                node1Sounds[i] = new CCEffectPlayer();
            }
            node1Sounds[0].Open(soundsPrefix + "/MainMusic/Node1/link_1_0", 1);
            node1Sounds[1].Open(soundsPrefix + "/MainMusic/Node1/link_1_1", 1);
            node1Sounds[2].Open(soundsPrefix + "/MainMusic/Node1/link_1_2", 1);
            node1Sounds[3].Open(soundsPrefix + "/MainMusic/Node1/link_1_3", 1);

            // Added first, so this is node 0, the one MusicNode plays while Audio.firstplayed is
            // false; its only child is node 1.
            NodesList.Add(new MusicNode(node1Sounds, new int[1] { 1 }, Audio.NodesList, 41.312));
            CCEffectPlayer[] node2Sounds = new CCEffectPlayer[4];
            for (int i = 0; i < node2Sounds.Length; i++)
            {
                node2Sounds[i] = new CCEffectPlayer();
            }
            node2Sounds[0].Open(soundsPrefix + "/MainMusic/Node2/link_2.0", 1);
            node2Sounds[1].Open(soundsPrefix + "/MainMusic/Node2/link_2.1", 1);
            node2Sounds[2].Open(soundsPrefix + "/MainMusic/Node2/link_2.2", 1);
            node2Sounds[3].Open(soundsPrefix + "/MainMusic/Node2/link_2.3", 1);
            // This is node 1; its children are { 1 }, so once reached it follows itself every
            // time.
            NodesList.Add(new MusicNode(node2Sounds, new int[] { 1 }, Audio.NodesList, 31.525));

        }
        /// <summary>
        /// Sets the same value on ButtonPress and on the first three zone players, passing it on
        /// without clamping.
        /// </summary>
        public static void ChangeVolumeOfEffects(float value)
        {
            ButtonPress.Volume = value;
            storymodezone0_1.BackgroundMusicVolume = value;
            storymodezone2.BackgroundMusicVolume = value;
            storymodezone3.BackgroundMusicVolume = value;


        }
        /// <summary>
        /// Applies one value to every music player: the menu track, the level and pause music, and
        /// all six zone players.
        /// </summary>
        public static void ChangeVolumeOfMusic(float value)
        {
            mainMusic.BackgroundMusicVolume = value;
            levelMusic.Volume = value;
            pauseMusic.Volume = value;
            storymodezone0_1.BackgroundMusicVolume = value;
            storymodezone2.BackgroundMusicVolume = value;
            storymodezone3.BackgroundMusicVolume = value;
            storymodezone4.BackgroundMusicVolume = value;
            storymodezone5.BackgroundMusicVolume = value;
            storymodezone6.BackgroundMusicVolume = value;
        }
        /// <summary>
        /// Menu set: preloads the main track and opens the three effects that UnLoadMainSounds
        /// closes, so a reload after UnLoadMainSounds reopens them.
        /// </summary>
        public static void LoadMainSounds()
        {
            mainMusic.PreloadBackgroundMusic(soundsPrefix + "MainMusic/Main.wma");
            ButtonPress.Open(soundsPrefix + "LevelObjects/menu click.wav", 1);
            SpotlightOn.Open(soundsPrefix + "LevelObjects/spotlight_on.wav", 2);
            LevelSelectorScroll.Open(soundsPrefix + "Others/Level_Selector_Scroll.wav", 2);
        }
        /// <summary>
        /// StoryMode guards the loading, so a second call does not add another four collision
        /// players; UnloadStoryModeSounds clears the flag but leaves CollisionSounds in place, as
        /// time mode plays them too, so they are added only while the list is empty.
        /// </summary>
        public static void LoadStoryModeSounds()
        {
            if (StoryMode == false)
            {
                if (CollisionSounds.Count == 0)
                {
                    CollisionSounds.Add(new CCEffectPlayer());
                    CollisionSounds[CollisionSounds.Count - 1].Open(soundsPrefix + "LevelObjects/Collision/hit_1", 50);
                    CollisionSounds.Add(new CCEffectPlayer());
                    CollisionSounds[CollisionSounds.Count - 1].Open(soundsPrefix + "LevelObjects/Collision/hit_2", 50);
                    CollisionSounds.Add(new CCEffectPlayer());
                    CollisionSounds[CollisionSounds.Count - 1].Open(soundsPrefix + "LevelObjects/Collision/hit_3", 50);
                    CollisionSounds.Add(new CCEffectPlayer());
                    CollisionSounds[CollisionSounds.Count - 1].Open(soundsPrefix + "LevelObjects/Collision/hit_4", 50);
                }
                // These ten players are the ones UnloadStoryModeSounds closes, so a load after an
                // unload reopens each of them.
                LevelEnd.Open(soundsPrefix + "MainMusic/Nice.wav", 4);

                DeathByLazer.Open(soundsPrefix + "LevelObjects/Lazer.wav", 5);
                LazerOff.Open(soundsPrefix + "Others/LazerOff.wav", 6);
                Mine.Open(soundsPrefix + "LevelObjects/Mine.wav", 7);
                LazerBzz.Open(soundsPrefix + "LevelObjects/lazerbzz.wav", 8);
                turret_shot.Open(soundsPrefix + "LevelObjects/turretshotsingle.wav", 9);
                turret_turn_process.Open(soundsPrefix + "LevelObjects/turret_turn_process.wav", 10);
                SafeZoneIn.Open(soundsPrefix + "Others/Level_End2.wav", 11);
                PlayPreLevel.Open(soundsPrefix + "Others/PlayPreLevel.wav", 12);
                LevelResults.Open(soundsPrefix + "LevelObjects/Level_Completed.wav", 13);
                // Set only after every Open call; if one throws, the flag stays false and the next
                // call runs the block again.
                StoryMode = true;
            }
        }
        /// <summary>
        /// Closes the ten players that LoadStoryModeSounds opens, then clears StoryMode so the next
        /// load opens them again.
        /// </summary>
        public static void UnloadStoryModeSounds()
        {
            PlayPreLevel.Close();
            LevelResults.Close();
            LevelEnd.Close();
            DeathByLazer.Close();
            LazerOff.Close();
            Mine.Close();
            LazerBzz.Close();
            turret_shot.Close();
            turret_turn_process.Close();
            SafeZoneIn.Close();
            StoryMode = false;
        }

        /// <summary>
        /// Time-mode set: appends 2 modifier, 5 bad-coin and 14 good-coin players to their lists,
        /// then opens the pause and level music and two effects. The lists are appended to, not
        /// replaced, so the timemode guard is what keeps a second call from doubling them.
        /// </summary>
        public static void LoadSounds()
        {
            if (timemode == false)
            {
                ModificatorsSounds.Add(new CCEffectPlayer());
                ModificatorsSounds[ModificatorsSounds.Count - 1].Open(soundsPrefix + "+a.mp3", 50);
                ModificatorsSounds.Add(new CCEffectPlayer());
                ModificatorsSounds[ModificatorsSounds.Count - 1].Open(soundsPrefix + "+gs.mp3", 50);

                BadCoinSounds.Add(new CCEffectPlayer());
                BadCoinSounds[BadCoinSounds.Count - 1].Open(soundsPrefix + "-a eb.mp3", 50);
                BadCoinSounds.Add(new CCEffectPlayer());
                BadCoinSounds[BadCoinSounds.Count - 1].Open(soundsPrefix + "-ab d.mp3", 50);
                BadCoinSounds.Add(new CCEffectPlayer());
                BadCoinSounds[BadCoinSounds.Count - 1].Open(soundsPrefix + "-cs g.mp3", 50);
                BadCoinSounds.Add(new CCEffectPlayer());
                BadCoinSounds[BadCoinSounds.Count - 1].Open(soundsPrefix + "-d ab.mp3", 50);
                BadCoinSounds.Add(new CCEffectPlayer());
                BadCoinSounds[BadCoinSounds.Count - 1].Open(soundsPrefix + "-ds a.mp3", 14);

                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "a d.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "a e 1.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "a e 2.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "b g 1.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "b g 2.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "d b 1.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "d b 2.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "d f 1.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "d f 2.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "d g.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "e b 1.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "e b 2.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "e c 1.mp3", 14);
                GoodCoinSounds.Add(new CCEffectPlayer());
                GoodCoinSounds[GoodCoinSounds.Count - 1].Open(soundsPrefix + "e c 2.mp3", 14);


                pauseMusic.Open(soundsPrefix + "MainMusic/Menu.wav", 15);
                levelMusic.Open(soundsPrefix + "MainMusic/Back.wav", 16);
                FakeBall.Open(soundsPrefix + "Others/Cloning_modif.wav", 17);
                BadCoinsCleaner.Open(soundsPrefix + "Others/Destroy black coin.wav", 18);
                timemode = true;
            }
        }
        /// <summary>
        /// Random.Next(0, Count) returns 0 to Count - 1, so with the 14 good-coin players from
        /// LoadSounds each of indices 0 to 13 is equally likely. On an empty list Next returns 0
        /// and the indexer throws ArgumentOutOfRangeException, so LoadSounds must run first.
        /// </summary>
        public static void PlayGoodCoin()
        {
            GoodCoinSounds[r.Next(0, GoodCoinSounds.Count)].Play();
        }
        public static void PlayBadCoin()
        {
            // Same pick as PlayGoodCoin, over the 5 bad-coin players.
            BadCoinSounds[r.Next(0, BadCoinSounds.Count)].Play();
        }
        public static void PlayModificator()
        {
            // Same pick, over the 2 modifier players.
            ModificatorsSounds[r.Next(0, ModificatorsSounds.Count)].Play();
        }
        public static void PlayCollision()
        {
            // Picks among the 4 players that LoadStoryModeSounds adds; MyContactListener limits
            // how many of these calls start within 0.2 s.
            CollisionSounds[r.Next(0, CollisionSounds.Count)].Play();
        }
    }
}
