namespace Jalnodor.UnfuddleSystem
{
    /// <summary>
    /// A simple implementation of a circular buffer. Allows for the creation of a fixed sized list of elements of any type T, with constant time insertion and retrieval of elements.
    /// </summary>
    public class CircularBuffer<T>
    {
        private int _maxSize;
        private T[] _objBuffer;
        /// <summary>
        /// Always in 0..maxSize-1, because it wraps to 0 on reaching maxSize.
        /// </summary>
        private int _front; //index of the item to be added next
        private bool _isFull;

        /// <summary>
        /// Initializes the circular buffer with the specified size.
        /// </summary>
        public CircularBuffer(int size)
        {
            // The size must be positive, because Add writes index 0 before any bounds check.
            _maxSize = size;
            _objBuffer = new T[_maxSize];
        }

        /// <summary>
        /// Returns the number of elements within the circular buffer. At content saturation, will equal MaxSize.
        /// </summary>
        public int Length
        {
            get
            {
                if(_isFull)
                {
                    return _maxSize;
                }
                // Before the first wrap, front equals the count of items added, for example 3
                // after three adds.
                return _front; //returns the number of added items (until full)
            }
        }

        /// <summary>
        /// Returns the maximum size of the circular buffer.
        /// </summary>
        public int MaxSize
        {
            get
            {
                return _maxSize;
            }
        }

        /// <summary>
        /// Adds the specified item to the circular buffer.
        /// </summary>
        public void Add(T obj)
        {
            _objBuffer[_front] = obj;
            _front++;
            // Once full, each add overwrites the oldest item, which sits at front.
            if(_front == _maxSize) //wrapping logic
            {
                _front = 0;
                _isFull = true;
            }
        }

        /// <summary>
        /// Retrieves an item at the specified index within the circular buffer. Starts at the front of the buffer (the point after all previously added items have been wrapped around.
        /// </summary>
        public T this[int i]
        {
            get
            {
                // Once full, the oldest item is at front, so index 0 maps there: with size 5 and
                // front 2, index 4 reads slot 1.
                if(_isFull)
                {
                    i += _front;
                    if(i >= _maxSize)
                    {
                        i -= _maxSize; //i was not normalized, wrap it around the buffer
                    }
                }
                // Indexes at or beyond Length are not rejected and return stale or default slots.
                return _objBuffer[i];
            }
        }

        /// <summary>
        /// Resets the buffer to its initial empty state. Does not dispose of the contents of the circular buffer.
        /// </summary>
        public void Clear()
        {
            _front = 0;
            // Old entries stay in the array until overwritten, so they remain referenced.
            _isFull = false;
        }
    }
}
