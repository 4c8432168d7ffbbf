/*
 * Saved game progress and the means of storing it. ZoneDirector moves through a list of ZoneInfo
 * zones, and each zone moves through its list of level tags; both step forward one index at a time
 * and stop at the last entry. GameSettings is the root object that XmlSerializer writes to, and
 * reads from, a file named "settings" in isolated storage. XmlSerializer cannot handle the
 * LevelResults dictionary, so KeyValue copies it into a list before each write and back into a
 * dictionary after each read. A missing or unreadable file is replaced with the defaults.
 */
using System;
using System.Collections.Generic;
using CocosSharp;

namespace TaltaVan.Logic
{
    /// <summary>
    /// Per-level record values keyed by level tag in GameSettings.LevelResults; nothing shown here
    /// fills them in.
    /// </summary>
    public class StoryModeLevelResults
    {
        public int Stars { get; set; }
        public int TotalDeathes { get; set; }
        public int MinDeathes { get; set; }
        public int MinTime { get; set; }
        public int MinTouches { get; set; }
        public int TotalLaunches { get; set; }
    }
    [Serializable]
    public class ZoneInfo
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public int Number { get; set; }
        public List<int> ZoneLevels { get; set; }
        public int CurrentLevel { get; set; }
        /// <summary>
        /// Gives the position of a level tag within ZoneLevels, or -1 if the tag is not there.
        /// Example: in the zone {6,7,33,...}, tag 33 gives 2.
        /// </summary>
        public int SelectedLevel(int LevelTag)
        {
            return ZoneLevels.IndexOf(LevelTag);
        }
        /// <summary>
        /// Maps the CurrentLevel index to its level tag. Example: CurrentLevel 2 in {6,7,33,...}
        /// gives 33. An index outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public int CurrentLevelTag
        {
            get
            {
                return ZoneLevels[CurrentLevel];
            }
        }
        public bool OpenNextLevel()
        {
            // Advances only while a next entry exists. With five levels and CurrentLevel 4, the
            // call returns false and the index stays at 4.
            if (CurrentLevel + 1 < ZoneLevels.Count)
            {
                CurrentLevel += 1;
                return true;
            }
            else return false;
        }
    }
    /// <summary>
    /// A serializable pair, because XmlSerializer cannot write a Dictionary directly.
    /// </summary>
    public class KeyValue
    {
        public int key { get; set; }

        public StoryModeLevelResults value { get; set; }

        public static Dictionary<int, StoryModeLevelResults> ListToDict(List<KeyValue> list)
        {
            Dictionary<int, StoryModeLevelResults> result = new Dictionary<int, StoryModeLevelResults>();
            foreach (var item in list)
            {
                // If a key appears twice, the first entry wins and later ones are dropped. A null
                // list throws.
                if (!result.ContainsKey(item.key))
                {
                    result.Add(item.key, item.value);
                }
            }
            return result;
        }

        public static List<KeyValue> DictToList(Dictionary<int, StoryModeLevelResults> dict)
        {
            List<KeyValue> result = new List<KeyValue>();
            // Yields one entry per key, in the dictionary's enumeration order.
            foreach (var key in dict.Keys)
            {
                result.Add(new KeyValue() { key = key, value = dict[key] });
            }
            return result;
        }
    }

    public class ZoneDirector
    {
        /// <summary>
        /// CurrentZonePointer and SelectedZonePointer are separate indices into this list; only
        /// CurrentZonePointer is advanced here.
        /// </summary>
        public List<ZoneInfo> Zones { get; set; }
        public int CurrentZonePointer { get; set; }
        public int SelectedZonePointer { get; set; }
        public ZoneInfo SelectedZone
        {
            get
            {
                try
                {
                    return Zones[SelectedZonePointer];
                }
                catch
                {
                    CCLog.Log("Some Error, When tryin SelectedZone");
                    return null;
                }
            }
        }
        public bool OpenNextZone()
        {
            // Same bounded step as ZoneInfo.OpenNextLevel: the last zone returns false and the
            // pointer is unchanged.
            if (CurrentZonePointer + 1 < Zones.Count)
            {
                CurrentZonePointer += 1;
                return true;
            }
            else return false;
        }

        public ZoneInfo CurrentZone
        {
            get
            {
                try
                {
                    return Zones[CurrentZonePointer];
                }
                catch
                {
                    CCLog.Log("Some Error, When tryin CurrentZone");
                    return null;
                }
            }
        }
    }

    public class GameSettings
    {
        public float Mute { get; set; }
        public int bestscore { get; set; }
        public int besttime { get; set; }

        private static string settingsFilename = "settings";
        public int currentgold { get; set; }

        public List<int> AvalibleLevels { get; set; }
        public int TotalLines { get; set; }
        public int TotalDeathes { get; set; }
        public int TotalTime { get; set; }
        public bool GameIsPassed { get; set; }
        private int ZoneCount;
        public ZoneDirector SharedZoneDirector { get; set; }
        /// <summary>
        /// Kept out of the XML; LevelResultsKV carries its contents on disk, and ReadSettings
        /// rebuilds this field from it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<int, StoryModeLevelResults> LevelResults;
        public List<KeyValue> LevelResultsKV { get; set; }

        public void UpdateZones()
        {
            // Persists GlobalGameSettings.currentSettings, whatever instance this is called on.
            GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
        }

        /// <summary>
        /// Builds a new object on every access, so changes to one copy never leak into later
        /// defaults. It holds six zones, each starting at CurrentLevel 0, with empty results in
        /// both forms.
        /// </summary>
        public static GameSettings DefaultSettings
        {
            get
            {
                GameSettings settings = new GameSettings()
                {
                    Mute = 1f,
                    bestscore = 0,
                    besttime = 0,
                    AvalibleLevels = new List<int>() { 0, 666 },
                    currentgold = 0,
                    LevelResultsKV = new List<KeyValue>(),
                    LevelResults = new Dictionary<int, StoryModeLevelResults>(),
                    SharedZoneDirector = new ZoneDirector() { CurrentZonePointer = 0, SelectedZonePointer = 0, Zones = new List<ZoneInfo>() { 
                new ZoneInfo () { ZoneLevels = new List<int> {0,1,2,3,4}, CurrentLevel = 0, Title = "Stage 0: How to play", 
                    Description = "P.S: In general, line exist until you release your finger from the screen."},
               
                new ZoneInfo () { ZoneLevels = new List<int> {6,7,33,8,34,45,46,47,48,49}, CurrentLevel = 0 ,
                    Title = "Stage 1: Walls, walls, walls...", Description = "And a little bit more walls."},

                
                new ZoneInfo () { ZoneLevels = new List<int> {9,19,38,14, 40,37,41,39,25,20}, CurrentLevel = 0,
                    Title = "Stage 3: No more land mines", Description ="Fun and explosions" },

                
                new ZoneInfo () { ZoneLevels = new List<int> {5,27,30,12,31,29,28,32,36,35}, CurrentLevel = 0,
                    Title = "Stage 2: Ashes to ashes", Description ="Do not touch it! It is hot! Deadly hot." },
                
                new ZoneInfo () { ZoneLevels = new List<int> {11,15,10,13,16,17,18,42,43,44}, CurrentLevel = 0,
                    Title = "Stage 4: Live and let die", Description ="Heavy mix" } ,
                                
                new ZoneInfo () { ZoneLevels = new List<int> {22,24, 23,  26, 21}, CurrentLevel = 0, 
                    Title = "Stage 5: It's is imposible hard", Description ="Only for hardcore players!" },  
                        }
                    }
                };
                return settings;
            }
        }

        public static void WriteSettings(GameSettings settingsToWrite)
        {
            GameSettings settings = settingsToWrite;
            // Null input falls back to the defaults. The object passed in is changed in place:
            // Mute is copied from GameLayer.Mute, and LevelResultsKV is rebuilt from LevelResults,
            // which must not be null.
            if (settings == null) settings = DefaultSettings;
            settings.Mute = GameLayer.Mute;
            settings.LevelResultsKV = KeyValue.DictToList(settings.LevelResults);

            System.IO.IsolatedStorage.IsolatedStorageFile storageFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForDomain();
            // CreateFile replaces any existing file, so each write stores a complete new copy.
            System.IO.IsolatedStorage.IsolatedStorageFileStream resultFile = storageFile.CreateFile(settingsFilename);
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(resultFile))
            {
                System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(GameSettings));
                writer.Serialize(sw, settings);
            }
        }

        public static GameSettings ReadSettings()
        {
            GameSettings result = new GameSettings();
            System.IO.IsolatedStorage.IsolatedStorageFile storageFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForDomain();
            // Three outcomes: read the existing file, replace an unreadable one with defaults, or
            // create a missing one with defaults.
            if (storageFile.FileExists(settingsFilename))
            {
                try
                {
                    System.IO.IsolatedStorage.IsolatedStorageFileStream resultFile = storageFile.OpenFile(settingsFilename, System.IO.FileMode.Open);
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(resultFile))
                    {
                        System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(GameSettings));
                        result = (GameSettings)reader.Deserialize(sr);
                    }
                    // Deserialization leaves the XmlIgnore dictionary null, so it is rebuilt here
                    // from the list. A file whose list is absent fails here and takes the default
                    // path.
                    result.LevelResults = KeyValue.ListToDict(result.LevelResultsKV);
                }
                catch
                {
                    // An unreadable file is overwritten with the defaults, which are returned.
                    GameSettings.WriteSettings(result = DefaultSettings);
                }
            }
            else
            {
                // A first run writes the defaults straight away, so the file exists from the next
                // call on.
                System.IO.IsolatedStorage.IsolatedStorageFileStream resultFile = storageFile.CreateFile(settingsFilename);
                result = DefaultSettings;
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(resultFile))
                {
                    System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(GameSettings));
                    writer.Serialize(sw, result);
                }
            }
            return result;
        }
    }
}
