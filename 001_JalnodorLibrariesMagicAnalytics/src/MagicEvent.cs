/*
 * Defines the queue item type for analytics work. It is either an analytics event carrying a URL
 * and properties, or a break or freeze marker with no payload. Each item also holds priority
 * flags.
 */
using Jalnodor.Libraries.Magic.Analytics;
using Jalnodor.Libraries.Nucleus;
using UnityEngine;
using UnityEngine.Scripting;

namespace Jalnodor.Libraries.Magic.Analytics
{
    /// <summary>
    /// Apart from NORMAL, the values are distinct powers of two, so they can be combined bitwise.
    /// </summary>
    public enum EventFlags
    {
        NORMAL = 0,
        CRITICAL = 1,
        REPLACEABLE = 2,
        DISPOSABLE = 4
    }

    public enum MagicEventType
    {
        ANALYTICS_EVENT = 0,
        CONNECTION_STATUS = 1,
        BREAK_MARKER = 2,
        FREEZE_MARKER = 3
    }

    public sealed class MagicEvent
    {
        public MagicEventType type;
        public string url;
        public EventProperties eventProps;
        public EventFlags eventFlags;

        public static MagicEvent CreateBreakMarker()
        {
            // Markers carry a null url and eventProps. Break markers are flagged CRITICAL, and
            // freeze markers NORMAL.
            return new MagicEvent(MagicEventType.BREAK_MARKER, null, null, EventFlags.CRITICAL);
        }

        public static MagicEvent CreateAnalyticsEvent(string url, EventProperties props, EventFlags flags = EventFlags.NORMAL)
        {
            return new MagicEvent(MagicEventType.ANALYTICS_EVENT, url, props, flags);
        }

        public static MagicEvent CreateFreezeMarker()
        {
            return new MagicEvent(MagicEventType.FREEZE_MARKER, null, null, EventFlags.NORMAL);
        }

        private MagicEvent(MagicEventType aType, string aUrl, EventProperties anEventProps, EventFlags flags)
        {
            type = aType;
            url = aUrl;
            eventProps = anEventProps;
            eventFlags = flags;
        }

        #region Preserved methods

        /// <summary>
        /// Public parameterless constructor leaves every field at its default, including type
        /// ANALYTICS_EVENT and flags NORMAL.
        /// </summary>
        public MagicEvent()
        {
        }

        /// <summary>
        /// The Preserve attribute keeps this method through Unity code stripping. Because it
        /// references the public constructor, that constructor survives too, so reflection-based
        /// creation still finds it.
        /// </summary>
        [PreserveAttribute]
        private MagicEvent _PreserveDefaultConstructor()
        {
            return new MagicEvent();
        }

        #endregion
    }
}
