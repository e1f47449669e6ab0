/*
 * A test screen that fills an accordion widget with four content blocks loaded from resource paths
 * when it starts. It slides in from below and out upward over 0.4 seconds each way, and it can
 * send the player back to the main menu.
 */
using UnityEngine;
using DG.Tweening;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.Widgets;
using TMPro;
using Jalnodor.Accordian;
using UnityEngine.UI;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Player;

namespace Jalnodor.Squash.Game
{ 
	public class AccordianTestView : SquashView
	{
		[SerializeField] private Accordian.AccordianWidget accordian;

		public AccordianTestView()
		{
		}

		public void Start()
		{
			accordian.AddNewBlock("UI/Accordian/TestContent01");
			accordian.AddNewBlock("UI/Accordian/TestContent02");
			accordian.AddNewBlock("UI/Accordian/TestContent03");
			accordian.AddNewBlock("UI/Accordian/TestContent04");
			// Called once, after all four AddNewBlock calls, so the widget gets the finished list
			// of blocks.
			accordian.DoneAddingBlocks();
		}

		protected override void BeginTransitionIn()
		{
			// Starts one layer height below its resting position, so the tween up to 0 slides the
			// view into place before OnTransitionComplete runs.
			this.gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer(), 0);
			gameObject.transform.DOLocalMoveY(0, 0.4f).OnComplete(OnTransitionComplete);

		}

		protected override void BeginTransitionOut()
		{
			this.gameObject.transform.DOLocalMoveY(GetHeightOfLayer(), 0.4f).OnComplete(OnTransitionComplete);
		}

		public void GUI_ReturnToMenu()
		{
			AppHub.viewManager.AddView(View.MainMenu);
		}
	}
}
