/*
 * Keeps named long counters as a base value plus pending changes. Storage holds the base values,
 * and queue holds batches of deltas. AddToItem and a forced SetItem write into the newest batch,
 * and GetItemAmount reports the base plus every batch. GetBatchSlotToUpdate hands out the oldest
 * batch and opens a new one for later changes. BatchSlotUpdated removes the oldest batch, while
 * Updated drops all batches at once.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jalnodor.Squash.Game
{
    public class DictionaryStorageModel
    {
        public DictionaryStorageModel()
        {
            Storage = new Dictionary<string, long>();
            queue = new LinkedList<IDictionary<string, long>>();
        }

        public IDictionary<string, long> Storage { get; private set; }
        
        public LinkedList<IDictionary<string, long>> queue { get; private set; }
        
        public bool UpdateRequired { get; private set; }
        
        public void Clear()
        {
            UpdateRequired = false;
            Storage.Clear();
            queue.Clear();
        }

        /// <summary>
        /// Returns the newest batch and creates an empty one when none exist, so writers always
        /// have a slot.
        /// </summary>
        private IDictionary<string, long> GetBatchSlot()
        {
            if(queue.Count == 0)
            {
                queue.AddLast(new Dictionary<string, long>());
            }
            
            return queue.Last();
        }

        /// <summary>
        /// When batches are pending, this appends an empty batch so later changes stay apart from
        /// the returned one, then returns the oldest. It appends even if the oldest batch is empty.
        /// It returns null when nothing is queued.
        /// </summary>
        public IDictionary<string, long> GetBatchSlotToUpdate()
        {
            if(queue.Count > 0)
            {
                queue.AddLast(new Dictionary<string, long>());
                
                return queue.First();
            }
            
            return null;
        }

        /// <summary>
        /// Call this only after GetBatchSlotToUpdate has returned a batch, because
        /// LinkedList.RemoveFirst throws InvalidOperationException on an empty list.
        /// </summary>
        public void BatchSlotUpdated()
        {
            queue.RemoveFirst();
        }

        /// <summary>
        /// Returns true when no batch holds any key, so the empty batches opened by
        /// GetBatchSlotToUpdate do not count as pending.
        /// </summary>
        public bool IsBatchUpdateComplete()
        {
            if(queue.Count == 0)
            {
                return true;
            }
            
            foreach(var q in queue)
            {
                if(q.Count > 0)
                {
                    return false;
                }
            }
            
            return true;
        }
        
        #region Item Handlers
        
        /// <summary>
        /// Base plus pending: stored 10 with batches {+5} and {-2} gives 13. A key missing from
        /// Storage counts as base 0.
        /// </summary>
        public long GetItemAmount(string key)
        {
            if(!ContainsKey(key))
            {
                return GetBatchAmount(key);
            }
            
            return Storage[key] + GetBatchAmount(key);
        }
        
        private long GetBatchAmount(string key)
        {
            long amount = 0;
            
            foreach(var q in queue)
            {
                if(q.ContainsKey(key))
                {
                    amount += q[key];
                }
            }
            
            return amount;
        }
        
        public bool ContainsKey(string key)
        {
            return Storage.ContainsKey(key);
        }

        /// <summary>
        /// Clears only the pending batches. Storage keeps its values, so amounts fall back to the
        /// bare Storage values.
        /// </summary>
        public virtual void Updated()
        {
            queue.Clear();
            UpdateRequired = false;
        }
        
        /// <summary>
        /// Turns a target into a delta against the current total: a total of 13 and a target of 20
        /// queue +7. A matching total queues nothing, because AddToItem ignores zero.
        /// </summary>
        public void OverrideItem(string key, long amount, long maxValue)
        {
            amount -= GetItemAmount(key);
            AddToItem(key, amount, maxValue); // only update the server if it is different
        }
        
        /// <summary>
        /// Clamps the amount to between 0 and maxValue, where -1 means no upper bound, then writes
        /// Storage directly. With forceUpdate it also adds the clamped amount itself, not a
        /// difference, to the key's delta in the newest batch, and marks the model dirty.
        /// </summary>
        public void SetItem(string key, long amount, long maxValue, bool forceUpdate)
        {
            if(maxValue > -1 && amount > maxValue)
            {
                amount = maxValue;
            }
            
            if(amount < 0)
            {
                amount = 0;
            }

            if(Storage.ContainsKey(key))
            {
                Storage[key] = amount;
            }
            else
            {
                Storage.Add(key, amount);
            }

            if(forceUpdate)
            {
                // Mark the master cache as dirty
                UpdateRequired = true;
                
                // Increment the amount of key in the queue
                IDictionary<string, long> q = GetBatchSlot();
                if(q.ContainsKey(key))
                {
                    q[key] += amount;
                }
                else
                {
                    q.Add(key, amount);
                }
            }
        }
        
        /// <summary>
        /// Clamps the change so the total stays between 0 and maxValue. With a total of 15, adding
        /// -20 becomes -15; with maxValue 100, adding 90 becomes 85. Storage is left as it is: the
        /// delta is merged into the newest batch and UpdateRequired is set.
        /// </summary>
        public void AddToItem(string key, long amount, long maxValue)
        {
            long currentAmount = GetItemAmount(key);
            
            if(currentAmount + amount < 0)
            {
                amount = -currentAmount;
            }
            
            if(maxValue > -1 && amount + currentAmount > maxValue)
            {
                amount = maxValue - currentAmount;

            }

            // Don't waste the network on nothing changing
            if(amount == 0)
            {
                return;
            }
            
            // Mark the master cache as dirty
            IDictionary<string, long> q = GetBatchSlot();
            if(q.ContainsKey(key))
            {
                q[key] += amount;
            }
            else
            {
                q.Add(key, amount);
            }
            UpdateRequired = true;
        }
        #endregion
    }

}
