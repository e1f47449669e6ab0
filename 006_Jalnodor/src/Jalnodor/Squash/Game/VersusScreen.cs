/*
 * Runs the pre-match screen: the local player's avatar sits in a row above a versus icon and the
 * opponents sit in a row below it. When the find-players animation is on, each opponent is hidden
 * behind a slot-machine reel until that reel finishes. Start sets the avatar count, texts, round
 * label, anchors and avatars, hides the top and freemium bars, and starts a looping search sound.
 * InitPlayerPositions must run before InitAvatars, because AddPrefabToRow indexes _playerAnchors.
 * One counter stops the search sound once every reel ends. Another opens the in-game view after a
 * delay, once every opponent's spawn animation reports.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using Jalnodor.EventSystem;
using Jalnodor.Sound;
using Jalnodor.UnfuddleSystem;
using Jalnodor.UnfuddleSystem.Commands;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Services.Localization;
using Jalnodor.Player;
using TMPro;

namespace Jalnodor.Squash.Game
{
	public class VersusScreen : SquashView
	{
		// Serialized fields
		[SerializeField]
		public int numAvatars = 4;
		[SerializeField] GameObject _avatarPrefab;
		[SerializeField] GameObject _slotMachineAnimationPrefab;
		[SerializeField] float _avatarPadding=10.0f;
		[SerializeField] float _maxAvatarSize = 300f;
		[SerializeField] float _startGameDelay=2.0f;
		[SerializeField] bool _enableFindPlayersAnimation = true;
		[SerializeField] RectTransform _playerRowTrans;
		[SerializeField] RectTransform _versusIconTrans;
		[SerializeField] RectTransform _opponentsRowTrans;
		[SerializeField] LocalizedTextMeshProUGUI _challengeNameText;
		[SerializeField] TextMeshProUGUI _roundText;
		[SerializeField] TextMeshProUGUI _playerSearchText;
		[SerializeField] GameObject _roundObj;

		// Gameplay variables
		private float _avatarSize;
		private float[] _playerAnchors;
		private int _numSpawnAnimationsComplete;
		private IAudioSourceController _playerSearchSound;
		private int slotMachineCompleteCount;

		/// <summary>
		/// Example: 4 avatars give 3 opponents.
		/// </summary>
		public int numOpponents
		{
			get{ return numAvatars - 1;}
		}

		public void Start()
		{
			GameModel game = MatchManager.Instance.currentGameModel;

			// -1 means the command sets no override, so the game model's player count is used.
			if( VersusPlayersCommand.numPlayers != -1 )
			{
				numAvatars = VersusPlayersCommand.numPlayers;
			}
			else
			{
				numAvatars = game.playerCount;
			}

			
			// Only exactly one opponent takes the singular text.
			if( numOpponents == 1 )
			{
				_playerSearchText.text = "Searching for Player...";
			}
			else
			{
				_playerSearchText.text = "Searching for Players...";
			}

			_enableFindPlayersAnimation = FindPlayersAnimCommand.active;

			_challengeNameText.stringKey = ConvertEnum.ConvertStringToEnum( MatchManager.Instance.currentGameConfiguration.gameTypeConfig.challengeName );

			SetRound();
			InitPlayerPositions();
			InitAvatars();
			
			AppHub.eventDispatcher.Dispatch( TopBarEvents.HIDE );
			AppHub.eventDispatcher.Dispatch( FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN );

			_playerSearchSound = AppHub.soundManager.CreateSound( Sounds.SearchingForPlayer, true );
			_playerSearchSound.Play( true );
		}

		private void SetRound()
		{
			GameModel game = MatchManager.Instance.currentGameModel;
			string vsPlayerPage = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.flowData.vsPlayerPage;
			// The round label shows only when the flow's vsPlayerPage is "on" as judged by
			// EqualsNoCase.
			if( !vsPlayerPage.EqualsNoCase( "on" ) )
			{
				_roundObj.SetActive( false );
				return;
			}
			

			if( game.GetTotalRounds() > 1 )
			{
				// The round index is zero-based, so round 0 shows "Round 1".
				_roundText.text = "Round "  + ( game.GetCurrentRound() + 1 );
			}
			else
			{
				_roundObj.SetActive( false );
			}
		}

		/// <summary>
		/// Fills the horizontal anchor fractions, with index 0 for the local player, centred in its
		/// own row. For 4 avatars the spacing is 1/3, giving opponents at 1/6, 1/2 and 5/6. Only
		/// counts 2 to 4 assign the array.
		/// </summary>
		private void InitPlayerPositions()
		{
			switch( numAvatars )
			{
			case 2:
				_playerAnchors = new float[] {0.5f, 0.5f};
				break;
			case 3:
				_playerAnchors = new float[] {0.5f, 0.25f, 0.75f};
				break;
			case 4:
				float spacing = 1.0f / 3.0f;
				_playerAnchors = new float[numAvatars];
				_playerAnchors[0] = 0.5f;
				for( int i = 1; i < numAvatars; i++ )
				{
					_playerAnchors[i] = (spacing / 2.0f) + spacing * ( i - 1);
				}
				break;
			default:
				break;
			}
		}

		private RectTransform AddPrefabToRow( int playerIndex, GameObject prefab, RectTransform rowParent, bool active )
		{
			GameObject obj = GameObject.Instantiate(prefab);
			obj.name = prefab.name + "_" + playerIndex.ToString();
			RectTransform trans = obj.GetComponent<RectTransform>();
			
			// Equal min and max anchors pin the object at that fraction of the row width, centred
			// vertically.
			trans.anchorMin = new Vector2( _playerAnchors[playerIndex], 0.5f );
			trans.anchorMax = new Vector2( _playerAnchors[playerIndex], 0.5f );
			// Passing false keeps the prefab's local layout values instead of preserving its world
			// position.
			trans.SetParent( rowParent, false );
			obj.SetActive(active);
			return trans;
		}


		private void InitAvatars()
		{
			GameModel game = MatchManager.Instance.currentGameModel;

			float parentWidth = ( gameObject.transform as RectTransform ).rect.width;
			float avatarPrefabWidth = _avatarPrefab.GetComponent<RectTransform>().rect.width;

			// Example: parent width 900, 3 opponents and padding 10 give 290. The prefab-width
			// floor is checked first, so if the prefab is wider than _maxAvatarSize the prefab
			// width wins.
			_avatarSize = parentWidth / numOpponents - _avatarPadding;
			if( _avatarSize < avatarPrefabWidth )
			{
				_avatarSize = avatarPrefabWidth;
			}
			else if( _avatarSize > _maxAvatarSize )
			{
				_avatarSize = _maxAvatarSize;
			}
			
			// Half of avatar plus icon height puts each row's edge against the icon. Example:
			// avatar 290 and icon 100 give an offset of 195.
			float distanceFromVersus = ( _avatarSize + _versusIconTrans.GetHeight() ) / 2.0f;
			_playerRowTrans.SetHeight( _avatarSize );
			Vector2 pos = _playerRowTrans.anchoredPosition;
			pos.y = _versusIconTrans.anchoredPosition.y + distanceFromVersus;
			_playerRowTrans.anchoredPosition = pos;

			_opponentsRowTrans.SetHeight( _avatarSize );
			pos = _opponentsRowTrans.anchoredPosition;
			pos.y = _versusIconTrans.anchoredPosition.y - distanceFromVersus;
			_opponentsRowTrans.anchoredPosition = pos;

			RectTransform playerTrans = AddPrefabToRow( 0, _avatarPrefab, _playerRowTrans, true );
			AvatarView playerView = playerTrans.gameObject.GetComponent<AvatarView>();
			string playerID = UserDataModel.instance.userId;

			playerView.SetPlayerIdentifier( playerID );
			playerView.SetSize( _avatarSize );

			// Maps prefab width to avatar size for the reels. Example: prefab 200 and avatar 290
			// give 1.45.
			float scale = _avatarSize / avatarPrefabWidth;
			
			for( int i = 1; i < numAvatars; i++ )
			{
				// Opponent avatars start hidden while a reel covers them.
				RectTransform opponentTrans = AddPrefabToRow( i, _avatarPrefab, _opponentsRowTrans, !_enableFindPlayersAnimation );
				AvatarView opponentcView = opponentTrans.gameObject.GetComponent<AvatarView>();
				// Player index i follows the anchor index, so the game model's player order sets
				// left-to-right placement.
				string opponentID = game.GetPlayerUserIDByIndex( i );

				opponentcView.SetPlayerIdentifier( opponentID );
				opponentcView.SetSize( _avatarSize );

				if( _enableFindPlayersAnimation )
				{
					RectTransform slotAnimationTrans = AddPrefabToRow( i, _slotMachineAnimationPrefab, _opponentsRowTrans, true );
					SlotMachineAnimation slotMachineView = slotAnimationTrans.gameObject.GetComponent<SlotMachineAnimation>();
					slotMachineView.SetScale( scale );
					// i-1 gives the first reel no extra time and each later one one more
					// increment, so opponents are revealed one after another.
					slotMachineView.SetIndex( i-1);
					// slotAnimationTrans and opponentTrans are declared inside the loop, so each
					// closure captures its own opponent.
					slotMachineView.SetCompletionDelegate( () => 
					{
						slotAnimationTrans.gameObject.SetActive( false );
						opponentTrans.gameObject.SetActive( true );

						AnimationEventForwarder animForwarder = opponentTrans.gameObject.GetComponentInChildren<AnimationEventForwarder>();
						// Subscribing only at reveal means spawn events are counted after the reel
						// ends.
						animForwarder.onEvent += OnSpawnAnimationComplete;
						Animator anim = opponentTrans.gameObject.GetComponentInChildren<Animator>();
						anim.enabled = true;

						AppHub.soundManager.CreateSound( Sounds.PlayerFound, true ).Play( false );
						slotMachineCompleteCount++;
						// The search sound stops only when the last reel finishes, so it plays
						// through all reveals.
						if( slotMachineCompleteCount == numOpponents )
						{
							if( _playerSearchSound != null )
							{
								_playerSearchSound.Stop();
								_playerSearchSound = null;		
							}
						}
					} );
				}
				else
				{
					AnimationEventForwarder animForwarder = opponentTrans.gameObject.GetComponentInChildren<AnimationEventForwarder>();
					animForwarder.onEvent += OnSpawnAnimationComplete;
					Animator anim = opponentTrans.gameObject.GetComponentInChildren<Animator>();
					anim.enabled = true;
				}
			}
		}

		/// <summary>
		/// Every forwarded event counts whatever its name, so this expects one event per opponent.
		/// </summary>
		void OnSpawnAnimationComplete( string eventName )
		{
			_numSpawnAnimationsComplete++;
			// The equality check starts the transition once, when the count reaches the opponent
			// total.
			if( _numSpawnAnimationsComplete == numOpponents )
			{
				StartCoroutine( EnterInGameAfterDelay() );
			}
		}

		IEnumerator EnterInGameAfterDelay()
		{
			yield return new WaitForSeconds( _startGameDelay );
			// Showing the topbar here rather than onComplete to avoid flickering when the game is joined
			AppHub.eventDispatcher.Dispatch( TopBarEvents.SHOW );
			AppHub.viewManager.AddView( View.InGameView );
		}

		protected override void BeginTransitionIn()
		{
			// Starts one layer height below and slides up in 0.4 s.
			gameObject.transform.localPosition = new Vector3( 0f, -GetHeightOfLayer(), 0f );
			gameObject.transform.DOLocalMoveY( 0f, 0.4f ).OnComplete( OnTransitionComplete );
		}

		protected override void BeginTransitionOut()
		{
			gameObject.transform.DOLocalMoveY( GetHeightOfLayer(), 0.4f ).OnComplete( OnTransitionComplete );

			// Stops the search sound here too, in case the view leaves before every reel finishes.
			if( _playerSearchSound != null )
			{
				_playerSearchSound.Stop();
				_playerSearchSound = null;		
			}
		}
	}
}
