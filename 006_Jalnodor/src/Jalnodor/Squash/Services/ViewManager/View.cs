namespace Jalnodor.Squash.Services.ViewManager
{
	public enum View
	{
		/// <summary>
		/// Values follow declaration order, MainMenu 0 through ReturnTestView 34; inserting a view
		/// renumbers every later one.
		/// </summary>
		MainMenu,
		Store,
		MenuOptions,
		GradientBackground,
		VersusScreen,
		InGameView,
		LoadingScreen,
		ErrorView,
		ForceUpdateView,
		ResultsView,
		FreemiumBar,
		TopBar,
		PreviewListView,
		AccordianTestView,
		BonusRoundView,
		AgeGateScreen,
		DisputeView,
		EnjoyGameScreen,
		RateMeScreen,
		NotEnoughCurrency,
		RewardView,
		EmptyView,
		LoginView,
		ConflictView,
		ProfileView,
		AccountConflictView,
		InGameSettings,
		InboxView,
		Spinner,
		GameModeDescriptionView,
		ChallengeSentView,
		ChallengeFriendsView,
		TournamentView,
		UnloadingScreen,
		ReturnTestView,
		/// <summary>
		/// No view: what the view manager reports for a layer that shows nothing.
		/// </summary>
		None
	}
}
