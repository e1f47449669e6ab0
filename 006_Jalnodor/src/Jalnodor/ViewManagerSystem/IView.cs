/*
 * View contract: a numeric ID with a setter, transitions in and out that take completion
 * callbacks, a transitioning query, data update and retrieval, and destruction.
 */
namespace Jalnodor.ViewManagerSystem
{
	public delegate void ViewTransitionComplete();

	public interface IView
	{
		int viewID { get; }
		void SetViewID(int viewID);
		void TransitionIn(ViewTransitionComplete onInComplete);
		void TransitionOut(ViewTransitionComplete onOutComplete);
		bool IsTransitioning();
		void UpdateView(object data);
		object GetViewData();
		void DestroyView();
	}
}
