/*
 * Defines inventory item keys and a storage model for them built on DictionaryStorageModel.
 * InventoryType compares by its string value, so a type that StringToType builds from a string
 * equals the static instance with the same value. InventoryModel's typed methods forward to the
 * string-keyed base methods, and AddToItem reports the change to analytics first.
 */
namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// MaxClampValue is always -1, so inventory items have no upper limit, only the floor of 0.
    /// </summary>
    public sealed class InventoryType
    {
        public InventoryType(string value)
        {
            Value = value;
            MaxClampValue = -1;
        }

        public static readonly InventoryType COINS = new InventoryType("coins");
        public static readonly InventoryType POWER_TIME_CHARGES = new InventoryType("power_extra_time_charges");
        public static readonly InventoryType POWER_DOUBLE_TIME_CHARGES = new InventoryType("power_double_extra_time_charges");
        public static readonly InventoryType POWER_HINT_CHARGES = new InventoryType("power_hint_charges");
        public static readonly InventoryType POWER_IDEA_CHARGES = new InventoryType("power_idea_charges");
        public static readonly InventoryType POWER_HELP_CHARGES = new InventoryType("power_help_charges");
        
        public string Value { get; private set; }
        public long MaxClampValue { get; private set; }
        
        /// <summary>
        /// Accepts any string and never returns null; an unknown key yields a type whose value is
        /// that string.
        /// </summary>
        public static InventoryType StringToType(string key)
        {
            return new InventoryType(key);
        }
        
        /// <summary>
        /// An argument that is not an InventoryType becomes null through the as cast and compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            
            var p = obj as InventoryType;
            
            return Equals(p);
        }
        
        public bool Equals(InventoryType other)
        {
            return this == other;
        }
        
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
        
        /// <summary>
        /// Reference equality covers the same instance and two nulls. The casts to object avoid
        /// recursing into this operator, and otherwise Value decides.
        /// </summary>
        public static bool operator == (InventoryType a, InventoryType b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            
            return a.Value == b.Value;
        }
        
        public static bool operator != (InventoryType a, InventoryType b)
        {
            return !(a == b);
        }


    }
    
    
    public class InventoryModel : DictionaryStorageModel
    {
        public InventoryModel()
        {

        }
        
        public void OverrideItem(InventoryType key, long amount)
        {
            OverrideItem(key.Value, amount, key.MaxClampValue);
        }
        
        public void SetItem(InventoryType key, long amount, bool forceUpdate = false)
        {
            SetItem(key.Value, amount, key.MaxClampValue, forceUpdate);
        }
        
        /// <summary>
        /// The analytics total is the current amount plus the requested amount, computed before the
        /// base AddToItem clamps it; both values are cast to int.
        /// </summary>
        public void AddToItem(InventoryType key, long amount, string reason, string uniqueIdentifier = null, string coinsSpent = null)
        {
            AppHub.analyticsManager.InventoryUpdate(key, (int)(GetItemAmount(key) + amount), (int)amount, reason, uniqueIdentifier, coinsSpent);
            AddToItem(key.Value, amount, key.MaxClampValue);
        }
        
        public long GetItemAmount(InventoryType key)
        {
            return GetItemAmount(key.Value);
        }
        
        public bool ContainsKey(InventoryType key)
        {
            return ContainsKey(key.Value);
        }
    }
}
