/*
 * Base view for menus where the player picks several friends from a panel at the bottom. Awake
 * records the panel's laid-out position as on-screen and moves the panel down by _offScreenPercent
 * of this view's height. The transitions tween it between the two positions with DOTween over 0.25
 * seconds. PopulateMenuItems is an empty hook that runs when the slide-in finishes. GetFriends
 * fills _visibleFriendIDs with a random subset of friends, and SetAllButtonsEnabled switches
 * friend buttons on or off.
 */
using UnityEngine;
using System.Collections.Generic;

using Jalnodor;

using DG.Tweening;

public class MultiSelectFriendMenuView : Jalnodor.Squash.Game.MenuBaseView
{	
	protected List<string> _selectedUserIDs;
	protected List<string> _visibleFriendIDs;
	
	[SerializeField]
	protected GameObject bottomPanelObject;
	[SerializeField]
	protected GameObject friendButtonPrefab;

	protected bool _refreshAfterEntryTransition = false;
	protected bool _isAllButtonsEnabled;

	private Vector3 _bottomBarOnScreenPosition;
	private Vector3 _bottomBarOffScreenPosition;
	[SerializeField]
	private float _offScreenPercent = 0.4f;
	
	public override void Awake()
	{
		_selectedUserIDs = new List<string>();
		_visibleFriendIDs = new List<string>();

		RectTransform tempOnScreenRectTransform = bottomPanelObject.GetComponent<RectTransform>();
		// Both positions start from the panel's laid-out position; only y differs.
		_bottomBarOnScreenPosition = new Vector3(tempOnScreenRectTransform.localPosition.x, tempOnScreenRectTransform.localPosition.y, tempOnScreenRectTransform.localPosition.z);
		_bottomBarOffScreenPosition = new Vector3(tempOnScreenRectTransform.localPosition.x, tempOnScreenRectTransform.localPosition.y, tempOnScreenRectTransform.localPosition.z);
		// Example: a view height of 1000 with 0.4 puts the off-screen position 400 units below.
		_bottomBarOffScreenPosition.y = _bottomBarOffScreenPosition.y - RectTransformExtensions.GetHeight((RectTransform)transform) * _offScreenPercent;
		
		// Set To Off Screen Positions
		bottomPanelObject.transform.localPosition = _bottomBarOffScreenPosition;
	}

	protected override void BeginTransitionIn()
	{
		AppHub.eventDispatcher.Dispatch(Jalnodor.Squash.Game.SpinnerEvents.SHOW);
		TransitionBottomBarIn();

		base.BeginTransitionIn();
	}
	
	protected override void BeginTransitionOut()
	{
		TransitionBottomBarOut();
		base.BeginTransitionOut();
	}
	
	public virtual void PopulateMenuItems()
	{
	}

	protected virtual void TransitionBottomBarIn()
	{
		// Subclasses get PopulateMenuItems only after the slide-in tween completes.
		bottomPanelObject.transform.DOLocalMoveY(_bottomBarOnScreenPosition.y, 0.25f).OnComplete(PopulateMenuItems).SetEase(Ease.OutExpo);
	}
	
	protected virtual void TransitionBottomBarOut()
	{
		bottomPanelObject.transform.DOLocalMoveY(_bottomBarOffScreenPosition.y, 0.25f).SetEase(Ease.OutExpo);
	}
	
	protected virtual void GetFriends(int numFriends, bool includeSelectedUsers)
	{
		int actualNumFriends = AppHub.userInfoManager.friends.Count;
		_visibleFriendIDs = new List<string>();
		
		// With more friends than requested, selected users are kept first (when asked for) and
		// random distinct friends fill up to numFriends. Otherwise every friend is shown.
		if(actualNumFriends > numFriends)
		{
			int numFriendsThatHaveBeenSelected = 0;
			int randomIndex = 0;
						
			if(includeSelectedUsers && _selectedUserIDs != null)
			{
				_visibleFriendIDs.AddRange(_selectedUserIDs);
				numFriendsThatHaveBeenSelected = _visibleFriendIDs.Count;
			}
			
			while(numFriendsThatHaveBeenSelected < numFriends)
			{
				// UnityEngine.Random.Range with ints excludes the upper bound, so the index is
				// always valid. Duplicates are retried until enough distinct IDs are collected.
				randomIndex = Random.Range(0, actualNumFriends);
				if(!_visibleFriendIDs.Contains(AppHub.userInfoManager.friends[randomIndex]))
				{
					_visibleFriendIDs.Add (AppHub.userInfoManager.friends[randomIndex]);
					numFriendsThatHaveBeenSelected++;
				}
			}
		}
		else
		{
			_visibleFriendIDs.AddRange(AppHub.userInfoManager.friends);
		}
	}

	protected virtual void SetAllButtonsEnabled(bool isEnabled)
	{
		_isAllButtonsEnabled = isEnabled;
		for(int i=0; i<buttons.Count; i++)
		{
			// Buttons of any other controller type are skipped.
			Jalnodor.Squash.Game.MultiSelectFriendButtonController controller = buttons[i] as Jalnodor.Squash.Game.MultiSelectFriendButtonController;

			if(controller != null)
			{
				if(isEnabled)
				{
					controller.SetInteractable(isEnabled);
				}
				else
				{
					// Disabling leaves the interactable state of toggled buttons unchanged; only
					// untoggled ones are turned off.
					if(!controller.IsToggled())
					{
						controller.SetInteractable(isEnabled);
					}
				}
			}
		}
	}
}
