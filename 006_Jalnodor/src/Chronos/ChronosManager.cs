/*
 * Keeps one shared list of time sequences behind a static instance and answers queries about them
 * against the manifest's server time. SetInstance must run before any of the static methods,
 * because they all go through the instance. Sequences are added and removed by reference, looked
 * up by name, and filtered by whether they are active.
 */
using System;
using System.Collections.Generic;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.Nucleus;
using UnityEngine;

namespace Chronos
{
    [Serializable]
    public class ChronosManager
    {
        /// <summary>
        /// Null until SetInstance runs; every static member dereferences it.
        /// </summary>
        static ChronosManager _instance;

        [SerializeField]
        private List<TimeSequence> sequences = new List<TimeSequence>();

        public static ChronosManager instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Stores a newly constructed manager as the shared instance, not the object it is called
        /// on; any second call throws.
        /// </summary>
        public void SetInstance()
        {
            if (_instance == null)
            {
                _instance = new ChronosManager();
            }
            else
                throw new Exception("There is already a Chronos Manager alive in this project. Please delete the other one");
        }

        public static void AddSequences(params TimeSequence[] interval)
        {
            instance.sequences.AddRange(interval);
        }

        public static void RemoveSequence(TimeSequence interval)
        {
            instance.sequences.Remove(interval);
        }

        /// <summary>
        /// With false, factory-built sequences stay and only those whose userCreated is false are
        /// removed; iterating backwards keeps RemoveAt from shifting entries not yet visited.
        /// </summary>
        public static void ClearSequences(bool clearUserCreated)
        {
            if (clearUserCreated)
                _instance.sequences.Clear();
            else
            {
                for (int i = _instance.sequences.Count - 1; i >= 0; i--)
                {
                    if (!_instance.sequences[i].userCreated)
                        _instance.sequences.RemoveAt(i);
                }
            }
        }

        public static long currentTime
        {
            get
            {
                // Returns 0 while no server timestamp is known, so queries then test time zero.
                if (Manifest.Instance.currentServerTimestamp.HasValue)
                    return (long)Manifest.Instance.currentServerTimestamp.Value.ToUTCUnixTimestamp();
                else
                    return 0;
            }
        }

        /// <summary>
        /// Returns the first case-sensitive match or null; names may repeat, since AddSequences
        /// does not check.
        /// </summary>
        public static TimeSequence GetTimeSequence(string name)
        {
            foreach (TimeSequence sequence in instance.sequences)
            {
                if (string.Compare(sequence.name, name) == 0)
                    return sequence;
            }
            return null;
        }

        public static List<TimeSequence> GetActiveTimeSequences()
        {
            List<TimeSequence> activeIntervals = new List<TimeSequence>();
            // Read once so that every sequence is judged at the same instant.
            double currentTime = ChronosManager.currentTime;
            foreach (TimeSequence interval in instance.sequences)
            {
                if (interval.IsActive(currentTime))
                    activeIntervals.Add(interval);
            }
            return activeIntervals;
        }
    }
}
