/*
 * Holds the string keys passed to the sound manager's CreateSound, plus two PlayerPrefs key names
 * for muting and one shared music controller reference. Several names point at the same clip key.
 */
using UnityEngine;
using Jalnodor.Sound;

namespace Jalnodor.Squash.Game
{
	public class Sounds {

	    /// <summary>
	    /// Static and shared by every user of Sounds; nothing in this class assigns it.
	    /// </summary>
	    public static IAudioSourceController musicController;

		/// <summary>
		/// These two are PlayerPrefs key names, not sound keys.
		/// </summary>
		public static string PLAYER_PREF_SOUNDEFFECT_MUTE = "MuteSoundEffects";
		public static string PLAYER_PREF_MUSIC_MUTE = "MuteMusic";

		public static string MenuMusic = "menu_music";
		public static string ButtonClicked = "button_click";

		public static string MenuTransition = "menu_transition";
		public static string MenuTransitionSmall = "menu_transition_small";

		public static string MainMenuPianoIn = "main_menu_piano_in";
		public static string MainMenuPianoOut = "main_menu_piano_out";

		public static string CountdownBeep = "countdown_beep";
		public static string Go = "go";

		public static string OpponentAnswered = "opponent_answered";
		public static string OpponentAnswerFull = "opponent_answer_full";

		public static string PlayerAnswered = "player_answered";
		public static string PlayerAnswerFull = "player_answer_full";

		public static string TimerBeep = "timer_beep";
		public static string TimerBeepUrgent = "timer_beep_urgent";
		public static string TimerComplete = "timer_complete";

		public static string KeyboardClicked = "keyboard_click";

		public static string GameStartTimerFill = "game_start_timer_fill";
		public static string PowerupExtraTime = "powerup_extratime";
		public static string PowerupHelp = "powerup_help";
		public static string PowerupHint = "powerup_hint";
		public static string PowerupIdea = "powerup_idea";

		public static string ScoreShown = "score_shown";
		public static string ScoreShownRare = "score_shown_rare";

		public static string SearchingForPlayer = "searching_for_player";
		public static string PlayerFound = "player_found";

		/// <summary>
		/// Uses the same clip key as PlayerFound, so the sound RewardView plays on opening is the
		/// player-found sound.
		/// </summary>
		public static string AwardScreenOpened = "player_found";
		public static string BankrollIncreased = "bankroll_tally";

		public static string ExperienceBarFillLoop = "experience_bar_fill_loop";
		public static string ExperienceBarLevelUp = "experience_bar_level_up";
		/// <summary>
		/// The personal-goal names reuse the experience-bar clip keys, so changing either clip
		/// changes both bars.
		/// </summary>
		public static string PersonalGoalBarFillLoop = "experience_bar_fill_loop";
		public static string PersonalGoalTierRewarded = "experience_bar_level_up";
		public static string PointsTallyLoop = "points_tally";
		public static string PointsTallyFinish = "points_tally_finish";

		public static string RewardPopup = "reward_popup";

	}
}
