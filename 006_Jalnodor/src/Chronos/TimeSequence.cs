/*
 * Models named time windows as lists of start/end spans in three modes: one shot, recurring, and
 * several fixed spans. Instances come from TinyJSON, where OnLoad can add a span given as flat
 * keys, or from the static factories, which mark them user created. The query methods take a
 * caller-supplied time, usually ChronosManager.currentTime. They decide whether it falls in a span
 * or a later repetition, and where the relevant occurrence starts and ends.
 */
using System;
using System.Collections.Generic;
using TinyJSON;
using UnityEngine;
using UnityEngine.Scripting;

namespace Chronos
{
    [Serializable]
    public class TimeSequence
    {

        [Alias("name")]
        [SerializeField]
        private string m_Name;

        [Alias("intervals")]
        [SerializeField]
        private List<TimeSpan> m_TimeSpans;
        [Alias("repetitionSeparation")]
        [SerializeField]
        private double m_RepetitionSeparation;
        [SerializeField]
        [Alias("repeatCount")]
        private int m_RepeatCount;
        [SerializeField]
        [Alias("type")]
        private SequenceType m_Type;
        /// <summary>
        /// Excluded from JSON, so decoded sequences keep false and ClearSequences(false) removes
        /// them.
        /// </summary>
        [SerializeField]
        [Exclude]
        private bool m_UserCreated;

        /// <summary>
        /// Starts with an empty list so OnLoad can append after decoding.
        /// </summary>
        private TimeSequence()
        {
            m_TimeSpans = new List<TimeSpan>();
        }

        public string name
        {
            get { return m_Name; }
            protected set { m_Name = value; }
        }

        public List<TimeSpan> timeSpans
        {
            get { return m_TimeSpans; }
            set { m_TimeSpans = value; }
        }

        public double repetitionSeparation
        {
            get { return m_RepetitionSeparation; }
            set { m_RepetitionSeparation = value; }
        }

        public int repeatCount
        {
            get { return m_RepeatCount; }
            set { m_RepeatCount = value; }
        }

        public SequenceType type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public bool userCreated
        {
            get { return m_UserCreated; }
        }

        /// <summary>
        /// Each factory marks its result user created, which ClearSequences(false) spares.
        /// </summary>
        public static TimeSequence CreateOneShot(string name, double startTime, double endTime)
        {
            TimeSequence newSequence = new TimeSequence();
            newSequence.SetOneShot(name,startTime, endTime);
            newSequence.m_UserCreated = true;
            return newSequence;
        }

        public static TimeSequence CreateRecurring(string name, double startTime, double endTime, double repetitionSeparation, int repeatCount = -1)
        {
            TimeSequence newSequence = new TimeSequence();
            newSequence.SetRecurring(name, startTime, endTime, repetitionSeparation, repeatCount);
            newSequence.m_UserCreated = true;
            return newSequence;
        }

        public static TimeSequence CreateMultiTime(string name, params TimeSpan[] timeSpans)
        {
            TimeSequence newSequence = new TimeSequence();
            newSequence.SetMultiTime(name, timeSpans);
            newSequence.m_UserCreated = true;
            return newSequence;
        }

        public void SetOneShot(string name,double startTime, double endTime)
        {
            type = SequenceType.OneShot;    
            List<TimeSpan> timeSpans = new List<TimeSpan>();
            timeSpans.Add(new TimeSpan(startTime,endTime));
            this.timeSpans = timeSpans;
            repetitionSeparation = 0;
            repeatCount = 0;
            this.name = name;
        }

        public void SetRecurring(string name, double startTime, double endTime, double repetitionSeparation, int repeatCount = -1)
        {
            // A count below -1 becomes 0, which in the queries admits only repetition index 0, the
            // original span.
            if(repeatCount < -1)
            {
                UnityEngine.Debug.LogWarning("Repeat rate is less then -1. Value must be -1 (Repeat Indefinitely) or higher. Repeat Count set to zero.");
                repeatCount = 0;
            }

            type = SequenceType.Recurring;
            List<TimeSpan> timeSpans = new List<TimeSpan>();
            timeSpans.Add(new TimeSpan(startTime, endTime));
            this.timeSpans = timeSpans;
            // A non-positive separation falls back to the span length, giving back-to-back
            // occurrences: start 100, end 130 and separation 0 give 30, so repeats begin at 130,
            // 160 and so on.
            this.repetitionSeparation = repetitionSeparation > 0 ? repetitionSeparation : endTime - startTime;
            this.repeatCount = repeatCount;
            this.name = name;
        }

        public void SetMultiTime(string name, params TimeSpan[] timeSpans)
        {
            type = SequenceType.MultiTime;
            m_TimeSpans = new List<TimeSpan>(timeSpans);
            repetitionSeparation = 0;
            repeatCount = 0;
            this.name = name;
        }

        /*
         * Json Format
         */

        [Preserve,AfterDecode]
        private void OnLoad(ProxyObject data)
        {
            // Lets JSON give one span as flat keys: startTime 1000 with duration 60 gives 1000 to
            // 1060, and with neither endTime nor duration the end stays 0.
            if(data.ContainsKey("startTime"))
            {
                double startTime = (double)data["startTime"];
                double endTime = 0;
                if (data.ContainsKey("endTime"))
                {
                    endTime = (double)data["endTime"];
                }
                else if(data.ContainsKey("duration"))
                {
                    endTime = startTime + (double)data["duration"];
                }
                TimeSpan interval = new TimeSpan(startTime, endTime);
                m_TimeSpans.Add(interval);
                // A recurring sequence without a usable separation repeats back to back, as in
                // SetRecurring.
                if (type == SequenceType.Recurring && repetitionSeparation <= 0) 
                {
                    repetitionSeparation = endTime - startTime; 
                }
            }
        }

        /// <summary>
        /// Returns the end of the span containing currentTime or, for a recurring sequence, of the
        /// occurrence holding or following it; with no match it keeps the last span's end, and -1
        /// when there are no spans.
        /// </summary>
        public double endTime(double currentTime)
        {
            double endTime = -1;
            foreach (TimeSpan interval in timeSpans)
            {
                endTime = interval.endTime;
                if (currentTime >= interval.startTime && currentTime <= interval.endTime)
                {
                    break;
                }
                else if (type == SequenceType.Recurring)
                {
                    double t = currentTime - interval.startTime;
                    double remainder = t % repetitionSeparation;
                    double duration = interval.endTime - interval.startTime;
                    // n indexes the repetition starting at or before currentTime, and a remainder
                    // past the span length moves it to the next. With span 100 to 130, separation
                    // 60 and unlimited repeats, time 175 gives remainder 15, n 1 and end 190; time
                    // 200 gives remainder 40, n 2 and end 250.
                    double n = (t - remainder) / repetitionSeparation;
                    if (remainder > duration) n++;
                    // An index above repeatCount is out of range, so the loop tries the next span.
                    if (repeatCount == -1 || n <= repeatCount)
                    {
                        endTime = interval.startTime + n * repetitionSeparation + duration;
                        break;
                    }
                }
            }
            return endTime;
        }

        public double startTime(double currentTime)
        {
            double startTime = -1;
            foreach (TimeSpan interval in timeSpans)
            {
                startTime = interval.startTime;
                // Stops at the first span not yet over, even one still in the future.
                if (currentTime < interval.endTime)
                {
                    break;
                }
                else if (type == SequenceType.Recurring)
                {
                    double t = currentTime - interval.startTime;
                    double remainder = t % repetitionSeparation;
                    double duration = interval.endTime - interval.startTime;
                    double n = (t - remainder) / repetitionSeparation;
                    if (remainder > duration) n++;
                    if (repeatCount == -1 || n <= repeatCount)
                    {
                        // Uses the same index as endTime: for span 100 to 130 and separation 60,
                        // time 175 gives 160 and time 200 gives 220.
                        startTime = interval.startTime + n * repetitionSeparation;
                        break;
                    }
                }
            }
            return startTime;
        }

        /// <summary>
        /// Both ends use the same time, so a one-shot yields its span length.
        /// </summary>
        public double duration(double currentTime)
        {
            return endTime(currentTime) - startTime(currentTime);
        }

        public bool IsActive(double currentTime)
        {
            bool isWithinInterval = false;
            TimeSpan interval = null;
            // When nothing matches, interval is left holding the last span in the list.
            for (int i = 0; i < m_TimeSpans.Count; i++)
            {
                interval = m_TimeSpans[i];
                if (currentTime >= interval.startTime && currentTime <= interval.endTime)
                {
                    isWithinInterval = true;
                    break;
                }
            }

            // Repetitions are counted only from that last span and only after it ends. With span
            // 100 to 130, separation 60 and repeat count 1, time 175 gives remainder 15 and n 1,
            // so it is active; time 235 gives n 2, so it is not.
            if (!isWithinInterval && type == SequenceType.Recurring && interval != null && currentTime > interval.endTime) //Repeating...
            {
                double time = currentTime - interval.startTime;
                double tSeparation = repetitionSeparation;
                double remainder = time % tSeparation;
                double n = (time - remainder) / tSeparation;
                if (remainder <= interval.endTime - interval.startTime)
                {
                    if (repeatCount == -1) // Repeat indefinitely 
                        isWithinInterval = true;
                    else if (n <= repeatCount)
                        isWithinInterval = true;
                }
            }

            if (isWithinInterval) {
                if (m_RepeatCount == -1 || m_RepeatCount > 0)
                    isWithinInterval |= (repetitionSeparation == 0);
            }

            return isWithinInterval;
        }

        /*
         * Produce Internal Load Functions only
         */
        [Preserve]
        void _AdditionalAOTSupportForTinyJSON()
        {
            // Registers the enum with TinyJSON for ahead-of-time builds, and Preserve keeps the
            // method from being stripped.
            JSON.SupportTypeForAOT<SequenceType>();
        }
    }

    /// <summary>
    /// Inside this namespace TimeSpan names this class, not System.TimeSpan; its bounds are plain
    /// doubles compared directly with query times.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Start: {m_StartTime} End: {m_EndTime}")]
    public class TimeSpan
    {
        [SerializeField]
        [Alias("startTime")]
        double m_StartTime;

        [Alias("endTime")]
        [SerializeField]
        double m_EndTime;

        TimeSpan()
        {
            startTime = 0;
            endTime = 0;
        }

        public TimeSpan(double startTime, double endTime)
        {
            this.startTime = startTime;
            this.endTime = endTime;
        }

        public double startTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        public double endTime
        {
            get { return m_EndTime; }
            set { m_EndTime = value; }
        }
    }
}
