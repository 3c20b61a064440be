/*
 * Stand-in for the parts of the ByteDance (Pangle) Unity SDK that the wrappers in src/ByteDance
 * use, not its code: the FeedAd base holding the Java ad object, the slot type and orientation
 * enums, the dislike listener and UnityDispatcher, which runs a task on the next frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ByteDance.Union
{
    public class FeedAd
    {
        protected readonly AndroidJavaObject ad;

        protected FeedAd(AndroidJavaObject ad) { this.ad = ad; }
    }

    public enum AdSlotType { Banner, InteractionAd, Splash, CachedSplash, Feed, RewardVideo, FullScreenVideo, DrawFeed }

    public enum AdOrientation { Vertical, Horizontal }

    public interface IDislikeInteractionListener
    {
        void OnSelected(int position, string value);
        void OnCancel();
    }

    public static class UnityDispatcher
    {
        static readonly List<Action> tasks = new List<Action>();

        static UnityDispatcher()
        {
            UnityStub.World.Tick += () =>
            {
                Action[] due = tasks.ToArray();
                tasks.Clear();
                foreach (Action task in due) UnityStub.World.Run(task);
            };
            UnityStub.World.Cleared += tasks.Clear;
        }

        /// <summary>Runs the task on the engine's next frame.</summary>
        public static void PostTask(Action task) => tasks.Add(task);
    }
}
