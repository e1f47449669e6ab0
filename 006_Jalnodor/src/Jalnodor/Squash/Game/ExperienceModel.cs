/*
 * Tracks the player's xp, level and prestige as counters on DictionaryStorageModel and turns
 * gained xp into level-ups. ExperienceType holds each counter's key and clamp, and the typed
 * methods forward to the string-keyed base methods. AddExperience reads the current level and xp,
 * runs ComputeNextLevel against the manifest's level table and stores the results. It then reports
 * to analytics and dispatches the sync and level-gained events. The xp needed to leave level n is
 * levelInfos[n].expNeeded, and a level equal to the table's count is the maximum.
 */
using System;
using System.Collections.Generic;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Payload of LEVELS_GAINED. numLevelsGained is the difference, so going from 3 to 5 gives 2.
    /// </summary>
    public class LevelGainedEventData
    {
        public int oldLevel;
        public int newLevel;

        public LevelGainedEventData(int oldLevel, int newLevel)
        {
            this.oldLevel = oldLevel;
            this.newLevel = newLevel;
        }

        public int numLevelsGained()
        {
            return newLevel - oldLevel;
        }
    }

    /// <summary>
    /// Pairs a key name with a clamp, where -1 means no upper bound in the storage model's checks.
    /// StringToType returns the shared instance for a known key and null for any other string.
    /// </summary>
    public sealed class ExperienceType
    {
        public ExperienceType(string value, long maxClampValue)
        {
            Value = value;
            MaxClampValue = maxClampValue;
        }

        public static readonly ExperienceType XP = new ExperienceType("xp", -1);
        public static readonly ExperienceType LEVEL = new ExperienceType("level", -1);
        public static readonly ExperienceType PRESTIGE = new ExperienceType("prestige", -1);
        
        public string Value { get; private set; }
        public long MaxClampValue { get; private set; }
        
        public static ExperienceType StringToType(string key)
        {
            if(key == XP.Value)
            {
                return XP;
            }
            else if(key == LEVEL.Value)
            {
                return LEVEL;
            }
            else if(key == PRESTIGE.Value)
            {
                return PRESTIGE;
            }
            
            return null;
        }
    }
    
    public class ExperienceModel : DictionaryStorageModel
    {
        public ExperienceModel()
        {
            
        }
        
        public void OverrideItem(ExperienceType key, long amount)
        {
            OverrideItem(key.Value, amount, key.MaxClampValue);
        }
        
        public void SetItem(ExperienceType key, long amount, bool forceUpdate = false)
        {
            SetItem(key.Value, amount, key.MaxClampValue, forceUpdate);
        }
        
        public void AddToItem(ExperienceType key, long amount)
        {
            AddToItem(key.Value, amount, key.MaxClampValue);
        }
        
        public long GetItemAmount(ExperienceType key)
        {
            return GetItemAmount(key.Value);
        }
        
        public bool ContainsKey(ExperienceType key)
        {
            return ContainsKey(key.Value);
        }

        /// <summary>
        /// Negative gains are ignored. With expNeeded [100, 200, 300], a player at level 0 with 50
        /// xp who gains 300 reaches level 2 with 50 xp. The reported total is 50 + 100 + 200 = 350,
        /// and the progress is 50 / 300. Level rises by a delta and xp is replaced by the leftover.
        /// SYNC_EXPERIENCE is dispatched on every accepted gain, and LEVELS_GAINED only when the
        /// level rose.
        /// </summary>
        public void AddExperience(int xpGained)
        {
            if (xpGained < 0)
            {
                return;
            }

            // Check for level up
            int lastLevel = (int)GetItemAmount(ExperienceType.LEVEL);
            // Both counters are read as base plus pending and narrowed to int.
            int lastExp = (int)GetItemAmount(ExperienceType.XP);
            int newXp, newLevel;
            
            ComputeNextLevel(lastLevel, lastExp, xpGained, out newLevel, out newXp);
            
            int numLevels = newLevel - lastLevel;
            
            long totalExpGained = newXp;
            for(int i=0;i<newLevel;i++)
            {
                totalExpGained += SquashManifest.Instance.levels.levelInfos[i].expNeeded;
            }
            
            AppHub.analyticsManager.XPUpdate(xpGained, totalExpGained, GetPercentTowardsNextLevel(newLevel, newXp));

            if(numLevels > 0) 
	    	{
                AddToItem(ExperienceType.LEVEL, numLevels);
                // The reported level is the stored level plus one, read after the increment above.
                AppHub.analyticsManager.LeveledUp((int)GetItemAmount(ExperienceType.LEVEL) + 1);
	    	}
            
            OverrideItem(ExperienceType.XP, newXp); // want to override it because the Storage model isn't synced with the server, means no extra prestige

            AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_EXPERIENCE);

            if(numLevels > 0)
            {
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.LEVELS_GAINED, new LevelGainedEventData(lastLevel, newLevel)); // this is in Experience System because the level is set there.
            }
        }

        /// <summary>
        /// Adds the gain to the carried xp, then, from the current level upward, subtracts each
        /// level's requirement while the remainder covers it. The level where it stops is the new
        /// level, and the remainder is the new progress. At the top level, or beyond it, the level
        /// stays the same and xp simply accumulates.
        /// </summary>
        private static void ComputeNextLevel(int currentLevel, int currentXpTowardsNextLevel, int xpGained, out int newLevel, out int newXpTowardsNextLevel)
        {
            // calculate new level
            List<LevelInfo> levelInfos = SquashManifest.Instance.levels.levelInfos;

            if (currentLevel == levelInfos.Count)
            {
                // We are already max level
                newLevel = currentLevel;
                newXpTowardsNextLevel = currentXpTowardsNextLevel + xpGained;
                return;
            }

            int remainingXpGained = currentXpTowardsNextLevel + xpGained;
            int lastLevel = currentLevel;
            

            for (; lastLevel < levelInfos.Count; lastLevel++)
            {
                if (remainingXpGained >= levelInfos[lastLevel].expNeeded)
                {
                    remainingXpGained -= levelInfos[lastLevel].expNeeded;
                }
                else
                {
                    break;
                }
            }

            newLevel = lastLevel;
            
            if (newLevel < levelInfos.Count)
            {
                newXpTowardsNextLevel = remainingXpGained;
            }
            else
            {
                newXpTowardsNextLevel = remainingXpGained;
            }
        }

        /// <summary>
        /// Returns the fraction of the current level's requirement: 150 of 300 gives 0.5. The top
        /// level returns 0.
        /// </summary>
        public static float GetPercentTowardsNextLevel(int level, int xpTowardsNextLevel)
        {
            List<LevelInfo> levelInfos = SquashManifest.Instance.levels.levelInfos;
            if (level == levelInfos.Count)
            {
                // Max level, return 0 as we will be at the end!
                return 0f;
            }

            float percentTowardsNextLevel = xpTowardsNextLevel / (float)levelInfos[level].expNeeded;

            return percentTowardsNextLevel;
        }

        /// <summary>
        /// Inverse of GetPercentTowardsNextLevel, rounded with Math.Round: 0.5 of 300 gives 150.
        /// The top level returns 0.
        /// </summary>
        public static int GetXpTowardsNextLevel(int level, float percentXpTowardsNextLevel)
        {
            List<LevelInfo> levelInfos = SquashManifest.Instance.levels.levelInfos;

            if (level == levelInfos.Count)
            {
                // Max level, return 0 xp towards next level
                return 0;
            }

            float totalNextLevelXp = percentXpTowardsNextLevel * levelInfos[level].expNeeded;

            return (int)Math.Round(totalNextLevelXp);
        }
    }
}
