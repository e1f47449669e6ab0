using UnityEngine;
using System;
using Jalnodor;
using Jalnodor.Libraries.Magic;
using TinyJSON;

public abstract class MoreFunListener : MonoBehaviour {
	
	public Texture backgroundIPadPortrait;
	public Texture backgroundIPhonePortrait;
	public Texture playButtonDownIPad;
	public Texture playButtonDownIPhone;
	public Texture playButtonUpIPad;
	public Texture playButtonUpIPhone;
	public Texture backgroundIPadLandscape;
	public Texture backgroundIPhoneLandscape;
	public bool autoRotation;

	public IAnalyticsTracker analyticsTracker { get; set; }
	
	private static MoreFunListener _instance;

	public abstract void UpdateNotification(bool newItems);
	public abstract void MoreFunIsShown();
	public abstract void MoreFunIsHidden();
	
	protected MoreFunListener ()
	{
	}

	private void Start()
	{
#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (_instance == null) {
				DontDestroyOnLoad(this);
				_instance = this;
				
				MoreFun.Init(this);
			} else {
				Destroy(gameObject);
			}
		} else {
			Destroy (gameObject);
		}
#endif
	}

	public virtual void OnApplicationPause(bool paused) {
		if (!paused) {
			#if UNITY_IPHONE
			MoreFun.ShowOnResume();
			#endif
		}
	}

	public static void SetAnalyticsTracker (IAnalyticsTracker tracker)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (_instance != null && tracker != null) {
				_instance.analyticsTracker = tracker;
			}
		}
		#endif
	}
	
	public void _updateNotification(string newItems)
	{
		var hasNewItem = Convert.ToBoolean(newItems);
		UpdateNotification(hasNewItem);
	}
	
	public void _moreFunIsShown()
	{
		SendImpressionEvent();
		MoreFunIsShown();
	}
	
	public void _moreFunIsHidden()
	{
		MoreFunIsHidden();
	}

	public void _moreFunItemClicked(string jsonData)
	{
		Variant data = JSON.Load(jsonData);
		string shortname = (string) data["shortname"];
		int index = (int) data["index"];

		SendClickEvent(shortname, index);
	}

	private void SendImpressionEvent ()
	{
		if (analyticsTracker != null) {
			analyticsTracker.SendAnalyticsEvent("imp", "PUB", "MOREFUN", "IMPRESSION", null, null);
		}
	}

	private void SendClickEvent (string shortname, int index)
	{
		if (analyticsTracker != null) {
			analyticsTracker.SendAnalyticsEvent("clk", "PUB", "MOREFUN", shortname, index.ToString(), null);
		}
	}
}
