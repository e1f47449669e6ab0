using TMPro;
using Jalnodor.Accordian;
using MagicCore;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Services.ViewManager;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
	/// <summary>
	/// a data package of information for the view
	/// </summary>
	class ResultsViewUpdateData
	{
		public bool returnedToThisView;

		public ResultsViewUpdateData( bool returned )
		{
			returnedToThisView = returned;
		}
	}
		
	public class ResultsView : SquashView
	{
		#region variables
		private const float VIEW_TRANSITION_TIME = 0.4f;

		/// <summary>
		/// The accordian with the content blocks
		/// </summary>
		/// <value>The accordian.</value>
		[ SerializeField ]
		private AccordianWidget accordian;

		/// <summary>
		/// the back buttons gameobject
		/// </summary>
		/// <value>The back button.</value>
		[ SerializeField ]
		private GameObject backButton;

		/// <summary>
		/// The rematch cost text.
		/// </summary>
		/// <value>The rematch cost text.</value>
		[ SerializeField ]
		private TextMeshProUGUI rematchCostText;

		/// <summary>
		/// Rect that make up the bottom 50pts of the results screen
		/// </summary>
		/// <value>The bottom bar.</value>
		[ SerializeField ]
		private RectTransform _bottomBar;

		/// <summary>
		/// contains data that was sent with the show dispute dialog event
		/// </summary>
		private DisputeDialogInformation _disputeInformation;

		/// <summary>
		/// The dynamic button prefab.
		/// </summary>
		/// <value>The dynamic button prefab.</value>
		[ SerializeField ]
		private GameObject dynamicButtonPrefab;

		/// <summary>
		/// indicates whether the player returned to this view
		/// </summary>
		bool _returnedToThisView;

		#endregion

		/// <summary>
		/// Override that sets up the view's information
		/// </summary>
		/// <param name="data"> container for view information </param>
		public override void UpdateView(object data)
		{
			base.UpdateView(data);

			// Data that is not ResultsViewUpdateData leaves _returnedToThisView unchanged and
			// stores a fresh package marked as returned.
			ResultsViewUpdateData localData = data as ResultsViewUpdateData;
			if( localData != null )
			{
				_returnedToThisView = localData.returnedToThisView;	
			}
			else
			{
				// reset the view 
				_viewData = new ResultsViewUpdateData( true );
			}
		}

		/// <summary>
		/// Initilization
		/// </summary>
		public void Start()
		{
			// reset the error view
			ErrorView.ResetRetryCount();
			// build the results screen
			accordian.AddNewBlock( "Results Screen/VersusContentBlock" );


			// The game results block is added only when the config's resultsPage flag is "on",
			// compared ignoring case; the versus block is always added first.
			RegularMatchConfig matchconfig = MatchManager.Instance.currentGameConfiguration;
			if( matchconfig.gameTypeConfig.flowData.resultsPage.EqualsNoCase( "on" ) ) 
			{
				accordian.AddNewBlock( "Results Screen/GameResultsContentBlock" );
			}

			// Blocks must all be added before DoneAddingBlocks and the transition in, which uses
			// whether the player came back to this view.
			accordian.DoneAddingBlocks();
			accordian.BeginTransitionIn( _returnedToThisView );

			// little amount of hard coding here
			int playerCount = 2;

			GameModel _gameModel = MatchManager.Instance.currentGameModel;
			if ( _gameModel != null ) 
			{
				playerCount = _gameModel.playerCount;
			}
				
			// must turn back button on
			TopBarButtonState[] adjustTopBarButtonsStates = new []
			{
				TopBarButtonState.OFF,
				TopBarButtonState.FORWARD
			};
			AppHub.eventDispatcher.Dispatch( TopBarEvents.CHANGE_TOP_BAR_STATE, adjustTopBarButtonsStates );
		
			// hide the freemium bar and show the top bar
			AppHub.eventDispatcher.Dispatch( FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN );
			AppHub.eventDispatcher.Dispatch( TopBarEvents.SHOW );

			// show our bottom bar layer that contains the "Play Again" or "Send to Friends" buttons
			RegularMatchConfig config = MatchManager.Instance.currentGameConfiguration;
			// Edge case, if they are not currently logged in on their device
			// we need to show the "Play Again" button, because "Send to Friends" only works if you are logged in
			// the other edge case is for qualifying
			var bottomButton = config.summaryScreenBottomButton;
			// && binds tighter than ||, so challenge results always clear the button, while
			// "sendToFriends" is cleared only when the device is not logged in.
			if (  !AppHub.facebookService.isLoggedIn && bottomButton == "sendToFriends" || 
				MatchManager.Instance.isChallengeResults )
			{
				bottomButton = string.Empty; 
			}

			ButtonModel buttonModel = null;
			if (!string.IsNullOrEmpty(bottomButton))
			{
				// A configured bottom button hides the back button; it is turned back on below if
				// no button model survives.
				backButton.SetActive(false);
				// Takes the first model for the key; the factory must return at least one or this
				// throws.
				buttonModel = ButtonFactoryService.GetButtonModelsForKey( bottomButton )[0];

				// the "Play Again" button should have a cost to retry,
				// otherwise there is no reason to have the back buttons
				if ( bottomButton == "playAgain" ) 
				{
					// Only the first standard and sale rematch cost are used, and each cost text
					// is shown only for a quantity above zero.
					if (  config.rematchCost.standard.Count > 0 )
					{
						buttonModel.costValue = config.rematchCost.standard[ 0 ];
						if ( buttonModel.costValue.quantity > 0L )
						{
							buttonModel.showCostText = true;
						}
					}
					if ( config.rematchCost.sale.Count > 0 )
					{
						buttonModel.saleCostValue = config.rematchCost.sale[ 0 ];
						if ( buttonModel.saleCostValue.quantity > 0L )
						{
							buttonModel.showSaleCost = true;
						}
					}
				}
				// "Send To Friends" button should have an item cost if you do not have a focus ball
				// unlock and will allow you to purchase it 
				else if ( bottomButton == "sendToFriends" ) 
				{
					// Without enough inventory for the cost, the button is dropped and the back
					// button shows instead.
					if ( !HasSufficientInventory( buttonModel ) ) 
					{
						buttonModel = null;
					} 
					else 
					{
						if ( buttonModel.costValue.quantity > 0L ) 
						{
							buttonModel.showCostText = true;

							// A sale price is shown only alongside a positive standard cost.
							if ( buttonModel.saleCostValue.quantity > 0L )
							{
								buttonModel.showSaleCost = true;
							}
						}
					}
				}
						
			}

			if ( buttonModel != null ) 
			{
				// we know how this works since we use
				// ButtonModel and the prefab shares common components
				var buttonItem = GameObject.Instantiate( dynamicButtonPrefab );
				var newButtonController = buttonItem.GetComponent< ButtonController >();
				buttonItem.GetComponent< ButtonController >().SetupButton( bottomButton, buttonModel, PerformButtonAction, 0, true );

				// special case to add the rematchCost to action Data
				if ( bottomButton == "playAgain" )
				{
					// The full rematch cost config travels in the action body so the play again
					// action can charge it.
					newButtonController.SetActionDataBodyItem( "rematchCost", config.rematchCost );
				}

				RectTransform buttonRect = buttonItem.GetComponent<RectTransform>();
				// Anchored across the bottom edge, 90 units tall and raised 50 units, which sits
				// it above the 50 unit bottom bar area.
				buttonRect.anchorMin = Vector2.zero;
				buttonRect.anchorMax = new Vector2( 1.0f, 0.0f );
				buttonRect.SetHeight( 90.0f );
				buttonRect.anchoredPosition = new Vector2( 0.0f, 50.0f );

				// there seems to be a timing issue with not setting the parent over. parent out of order
				buttonRect.SetParent( _bottomBar, false );
			}
			else 
			{
				backButton.SetActive(true);
			}
		}

		/// <summary>
		/// Determines whether this instance has sufficient inventory the specified buttonModel.
		/// </summary>
		/// <returns>true if this instance has sufficient inventory the specified buttonModel; otherwise, false.</returns>
		/// <param name="buttonModel">Button model.</param>
		public bool HasSufficientInventory( ButtonModel buttonModel )
		{
			// player can either have a sale price or regular cost
			ItemInfo itemInfo = buttonModel.saleCostValue.quantity > 0L ? buttonModel.saleCostValue : buttonModel.costValue;
			// A zero or negative cost means the button is free and always affordable.
			if ( itemInfo.quantity <= 0L ) 
			{
				return true;
			}

			InventoryType inventoryType = InventoryType.StringToType( itemInfo.type );
			// Affordable when the held amount is at least the cost, e.g. 3 held against a cost of
			// 3 passes.
			if( AppHub.playerStorage.Inventory.GetItemAmount( inventoryType ) < itemInfo.quantity )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// delegate for when a button on the result view has been pressed 
		/// </summary>
		/// <param name="actionData"> action data </param>
		protected virtual void PerformButtonAction( ActionData actionData )
		{
			AppHub.actionConstructor.PerformAction( actionData, null );
		}

		/// <summary>
		/// Begins transition in.
		/// </summary>
		protected override void BeginTransitionIn()
		{
			// Listeners added here are removed in BeginTransitionOut; the two must stay paired or
			// handlers pile up across visits.
			AppHub.eventDispatcher.AddListener( ResultsEvents.SHOW_DISPUTE_DIALOG, ShowDisputeDialog );

			AppHub.soundManager.CreateSound( Sounds.MenuTransition, true ).Play( false );

			// Add Back Button event dispatching for top bar
			AppHub.eventDispatcher.AddListener( TopBarEvents.BUTTON_PRESSED, ReturnToMenu );

			// Starts one layer height below and slides up to 0 over VIEW_TRANSITION_TIME.
			gameObject.transform.localPosition = new Vector3( 0.0f, -GetHeightOfLayer(), 0.0f );
			gameObject.transform.DOLocalMoveY(0.0f, VIEW_TRANSITION_TIME).OnComplete(OnTransitionInComplete);
		}

		/// <summary>
		/// Begins Transition out.
		/// </summary>
		protected override void BeginTransitionOut()
		{
			AppHub.eventDispatcher.RemoveListener( ResultsEvents.SHOW_DISPUTE_DIALOG, ShowDisputeDialog );
			AppHub.soundManager.CreateSound( Sounds.MenuTransition, true ).Play( false );

			// Remove Back Button event dispatching for top bar
			AppHub.eventDispatcher.RemoveListener( TopBarEvents.BUTTON_PRESSED, ReturnToMenu );


			gameObject.transform.DOLocalMoveY(GetHeightOfLayer(), VIEW_TRANSITION_TIME).OnComplete( OnTransitionOutComplete ); 
		}

		/// <summary>
		/// Shows the dispute dialog.
		/// </summary>
		/// <param name="data">The data.</param>
		private void ShowDisputeDialog( object data )
		{
			// first move this down 
			_disputeInformation = data as DisputeDialogInformation;
			// The dispute view is spawned only after this view has slid off screen; the
			// information is held until then.
			gameObject.transform.DOLocalMoveY(-GetHeightOfLayer(), VIEW_TRANSITION_TIME).OnComplete(SpawnDisputeView); 
			
		}

		/// <summary>
		/// Spawns the dispute view.
		/// </summary>
		private void SpawnDisputeView()
		{
			TopBarButtonState[] adjustTopBarButtonsStates = new []
			{
				TopBarButtonState.BACK,
				TopBarButtonState.OFF
			};
			AppHub.eventDispatcher.Dispatch( TopBarEvents.CHANGE_TOP_BAR_STATE, adjustTopBarButtonsStates );

			AppHub.viewManager.AddView( View.DisputeView );
			AppHub.viewManager.UpdateView( View.DisputeView, _disputeInformation );
			// Cleared once handed to the dispute view so stale data is not reused.
			_disputeInformation = null;

			// can start listening for the disputeComplete on main menu
			AppHub.eventDispatcher.AddListener( ResultsEvents.DISPUTE_COMPLETE, DisputeDialogComplete );
		}

		/// <summary>
		/// Disputes the dialog complete.
		/// </summary>
		/// <param name="data">The data.</param>
		private void DisputeDialogComplete( object data )
		{
			AppHub.viewManager.RemoveView( View.DisputeView );
			AppHub.eventDispatcher.RemoveListener( ResultsEvents.DISPUTE_COMPLETE, DisputeDialogComplete );

			// now bring myself back up, delayed the same time it should have took to bring the dispute dialog down
			gameObject.transform.DOLocalMoveY(0.0f, VIEW_TRANSITION_TIME).SetDelay( VIEW_TRANSITION_TIME );
			// Restores the same top bar state that Start sets.
			TopBarButtonState[] adjustTopBarButtonsStates = new []
			{
				TopBarButtonState.OFF,
				TopBarButtonState.FORWARD
			};
			AppHub.eventDispatcher.Dispatch( TopBarEvents.CHANGE_TOP_BAR_STATE, adjustTopBarButtonsStates );
		}

		/// <summary>
		/// delegate for when the back button is pressed
		/// </summary>
		/// <param name="obj">Object.</param>
		public void ReturnToMenu( object obj )
		{
			TopBarButtonPressData data = obj as TopBarButtonPressData;
			// Throws if the event data is not TopBarButtonPressData; only the right button returns
			// to the menu.
			if ( data.rightButtonPressed) 
			{
				GUI_ReturnToMenu();
			}
		}

		/// <summary>
		/// The GUI method for when the "Play Again" button is pressed
		/// </summary>
		public void GUI_PlayAgain()
		{
			// fire a start game action
			ActionData data = new ActionData();
			data.actionName = "Jalnodor.Squash.Game.StartGameActionCommand";

			// Uses the first match stored under the "challenge" key, which must exist or reading
			// matchShell throws.
			GameMatchModel model = MatchManager.Instance.GetFirstMatchDataForConfigurationKey("challenge");

			data.actionName = "Jalnodor.Squash.Game.StartGameActionCommand";
			data.body = new Dictionary<string, object>();

			// data that contains a matchIndex
			data.body.Add( "matchIndex", model.matchShell.matchIndex );

			// An empty opponent list is sent.
			List<string> args = new List<string>();
			data.body.Add( "opponentID", args );

			AppHub.actionConstructor.PerformAction( data, null );
		}
		
		/// <summary>
		/// The GUI method for when the "Send To Friends" button is pressed
		/// </summary>
		public void GUI_SendToFriends()
		{
		}

		/// <summary>
		/// The GUI method for when the "Return To Menu" is pressed
		/// </summary>
		public void GUI_ReturnToMenu()
		{
			AppHub.soundManager.CreateSound( Sounds.ButtonClicked, true ).Play( false );

			GameModel gameModel = MatchManager.Instance.currentGameModel;

			// Prepare is dispatched before leaving, so the welcome flow or rating prompt is set up
			// while the current game model still exists.
			AppHub.eventDispatcher.Dispatch( PrepareWelcomeFlowEvents.PREPARE );

			AppHub.eventDispatcher.Dispatch(GameEvents.RETURN_TO_MAIN_MENU_OR_TOURNAMENT_SCREEN);
		}
			
		/// <summary>
		/// Raises the transition in complete event.
		/// </summary>
		protected override void OnTransitionInComplete()
		{
			base.OnTransitionInComplete();
			// The accordian gets the returned flag so its blocks can adjust to a return visit.
			accordian.OnTransitionInComplete(_returnedToThisView);
		}
	}
}
