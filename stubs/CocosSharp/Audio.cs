// Stand-in for CocosDenshion (the engine's sound): CCEffectPlayer, CCMusicPlayer and
// CCSimpleAudioEngine. Nothing is heard: a player prints "sound: <path> volume <v>" when it starts
// playing and keeps its state (file, playing, looping, volume).
using System;
using System.Collections.Generic;
using CocosSharp;

namespace CocosDenshion
{
    public class CCEffectPlayer
    {
        public CCEffectPlayer() { Volume = 1; }

        internal string FileName { get; private set; }
        internal int SoundId { get; private set; }
        public bool Playing { get; private set; }
        public bool Looping { get; private set; }
        public float Volume { get; set; }

        public void Open(string fileName, int uid)
        {
            FileName = fileName;
            SoundId = uid;
        }

        public void Play() { Play(false); }

        // A player with no file open plays nothing.
        public void Play(bool loop)
        {
            if (FileName == null) return;
            Playing = true;
            Looping = loop;
            CCSimpleAudioEngine.Print(FileName, Volume);
        }

        public void Stop() { Playing = false; }

        public void Close()
        {
            Stop();
            FileName = null;
        }
    }

    public class CCMusicPlayer : CCEffectPlayer
    {
    }

    public class CCSimpleAudioEngine
    {
        static readonly CCSimpleAudioEngine shared = new CCSimpleAudioEngine();
        readonly CCMusicPlayer music = new CCMusicPlayer();
        readonly List<CCEffectPlayer> effects = new List<CCEffectPlayer>();
        readonly HashSet<string> preloaded = new HashSet<string>();
        int lastEffectId;

        public static CCSimpleAudioEngine SharedEngine { get { return shared; } }

        internal static void Print(string path, float volume)
        {
            Console.WriteLine("sound: " + path + " volume " + CCLog.Num(volume));
        }

        public float BackgroundMusicVolume { get { return music.Volume; } set { music.Volume = value; } }

        /// <summary>
        /// Only records the path: no file is read, loaded or checked for existence, whereas the
        /// CocosDenshion engine loads the music data when preloading.
        /// </summary>
        public void PreloadBackgroundMusic(string path) { preloaded.Add(path); }

        public void PlayBackgroundMusic(string path, bool loop)
        {
            music.Open(path, 0);
            music.Play(loop);
        }

        public void StopBackgroundMusic(bool releaseData = false)
        {
            music.Stop();
            if (releaseData) preloaded.Remove(music.FileName ?? "");
        }

        public int PlayEffect(string path, bool loop)
        {
            var effect = new CCEffectPlayer();
            effect.Open(path, ++lastEffectId);
            effect.Play(loop);
            if (loop) effects.Add(effect);
            return effect.SoundId;
        }

        public void StopAllLoopingEffects()
        {
            foreach (var e in effects) e.Stop();
            effects.Clear();
        }
    }
}
