/*
 * Plays generative background music as a chain of nodes. Each node is a set of layered effect
 * players: the first always sounds, and the rest are chosen at random when the node is built. A
 * background thread ticks every 10 ms, adding 0.01 to the static counter. When counter reaches
 * audiolength, playit starts the next node, picked at random from the current node's children,
 * which are indices into Audio.NodesList. The timing state is static, so all nodes share one
 * counter, one length and one last-played index, and setting ToStop ends the loop and stops every
 * sound.
 */
using CocosDenshion;
using CocosSharp;
using System;
using System.Collections.Generic;
using System.Threading;

namespace TaltaVan.Logic
{
    class MusicNode : CCNode
    {
        int tag;
        public static Thread thread;
        /// <summary>
        /// Length of the node now playing, set by PlayNode. It starts at 0, so the first tick, with
        /// counter at 0.01, already calls playit.
        /// </summary>
        public static double audiolength=0;
        double nodeLength;
        public CCEffectPlayer[] sounds;
        int[] toplay;
        int[] children;
        public static int lastplayed=0;
        List<MusicNode> list;
        int nextIndex;
        static public double counter=0;
        public static int COLLISION_PERFORMING_COUNT=0;
        public static bool ToStop = false;
        private void step(float dt)
        {
            while (true)
            {
                counter += 0.01;
                if (counter >= audiolength)
                {
                    playit();
                }
                if (ToStop == true)
                {
                    for (int i = 0; i < Audio.NodesList.Count; i++)
                    {
                        for (int j = 0; j < Audio.NodesList[i].sounds.Length; j++)
                        {
                            Audio.NodesList[i].sounds[j].Stop();
                        }
                    }
                    lastplayed = 0;
                    audiolength = 0;
                    counter = 0;
                    thread.Abort();
                    break;
                }

                Thread.Sleep(10);
            }
        }
        Random r = new Random();
        /// <summary>
        /// Creates the timing thread and stores it in the static field, so each new node replaces
        /// the previous node's thread; the thread is created here but not started.
        /// </summary>
        public MusicNode(CCEffectPlayer[] sound, int[] next, List<MusicNode> list, double length) 
        {
            thread = new Thread(OnStep);
            thread.IsBackground = true;
            sounds = sound;
            children = next;
            this.list = list;
            nodeLength = length;
            toplay = new int[sounds.Length];
            for (int i = 0; i < sounds.Length; i++)
            {
                toplay[i] = r.Next(0, 2);
            }
            // The check starts at index 1 because layer 0 is played anyway, so it makes sure at
            // least one extra layer is picked. For toplay { 1, 0, 0, 0 } no extra layer is set, so
            // layer 2 is forced on.
            bool anyLayerChosen = false;
            for (int i = 1; i < sounds.Length; i++)
            {
                if (toplay[i] == 1)
                {
                    anyLayerChosen = true;
                    break;
                }
            }
            if (anyLayerChosen == false)
            {
                toplay[2] = 1;
            }
        }
        public MusicNode()
        { }
        public void PlayNode()
        {
            sounds[0].Play(false);             //sound[0] - аккорд
            audiolength = nodeLength;
            for (int i = 0; i < toplay.Length; i++)
            {
                if (toplay[i] == 1)
                {
                    sounds[i].Play(false);
                }
            }
        }
        void playit()
        {            
            if (Audio.firstplayed == false)
            {
                Audio.NodesList[0].PlayNode();
                Audio.firstplayed = true;
                lastplayed = 0;
            }
            else
            {      
                // With the graph from LoadNodes, node 0's children are { 1 }, so Next(0, 1)
                // returns 0 and node 1 plays next.
                nextIndex = Audio.NodesList[lastplayed].children[r.Next(0, Audio.NodesList[lastplayed].children.Length)];             
                Audio.NodesList[nextIndex].PlayNode();
                lastplayed = nextIndex;
            }
            // Resetting counter here starts the wait for the new node's length.
            counter = 0;
        }
        void OnStep(Object dt)
        {
            while (true)
            {
                    counter += 0.01;
                    if (counter>=audiolength) 
                    {
                        playit();
                    }
                    if (ToStop==true)
                    {
                        for (int i = 0; i < Audio.NodesList.Count; i++)
                        {
                            for (int j = 0; j < Audio.NodesList[i].sounds.Length; j++)
                            {
                                Audio.NodesList[i].sounds[j].Stop();
                            }
                        }
                        lastplayed = 0;
                        audiolength = 0;
                        counter = 0;
                        thread.Abort();
                        break;
                    }
                    
                    Thread.Sleep(10);
            }
        }               
    }
}
