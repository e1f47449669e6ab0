/*
 * Default accordion content component: its serialized fields supply the header title, gradient
 * colours, background colour and switches that AccordianBlock reads when the content is attached.
 * Start marks init as complete and fires the registered callback. SetOnInitComplete fires at once
 * if init has already finished, so the block is called whether it registers before or after Start.
 * The remaining hooks are empty virtuals for subclasses, and AccordianBlocksState holds an array
 * of per-block states sized at construction.
 */
using Jalnodor.Squash.Util;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Jalnodor.Accordian
{
    public class AccordianBlockContent : UIBehaviour, AbstractAccordianBlockContent
    {
        [SerializeField]
        private string _header = "";
        [SerializeField]
        private Color _headerColourOne = Color.yellow;
        [SerializeField]
        private Color _headerColourTwo = Color.magenta;

        [SerializeField]
        private bool _hideHeaderBackground;

        [SerializeField]
        private Color _contentBackgroundColour = Color.grey;
        [SerializeField]
        private bool _backgroundDisabled;
        
        [SerializeField]
        protected GameObject _overlayPrefab;

        #region UIBehaviours
        protected override void Start()
        {
            base.Start();

            this.OnInitComplete();
        }
        #endregion
        #region AbstractAccordianBlockContent
        private bool initComplete = false;
        private BlockInitCompleteDelegate onInitComplete = null;
        /// <summary>
        /// Sets the flag before calling back, so a callback registered later through
        /// SetOnInitComplete still runs.
        /// </summary>
        protected void OnInitComplete()
        {
            initComplete = true;
            if ( onInitComplete != null )
            {
                onInitComplete();
            }
        }
        /// <summary>
        /// Replaces any earlier callback; only the latest one is kept.
        /// </summary>
        public void SetOnInitComplete(BlockInitCompleteDelegate initCompleteDel)
        {
            onInitComplete = initCompleteDel;
            if ( initComplete )
            {
                onInitComplete();
            }
        }
        /// <summary>
        /// Reads this object's own RectTransform height; AccordianBlock uses it to size the holder
        /// and the content.
        /// </summary>
        public virtual float GetHeight()
        {
            return gameObject.GetComponent<RectTransform>().GetHeight();
        }
        public virtual string GetHeaderTitle()
        {
            return _header;
        }
        public virtual Color GetHeaderColourOne()
        {
            return _headerColourOne;
        }
        public virtual Color GetHeaderColourTwo()
        {
            return _headerColourTwo;
        }
        public virtual bool HideHeaderBackground()
        {
            return _hideHeaderBackground;
        }
        public virtual Color GetContentBackgroundColour()
        {
            return _contentBackgroundColour;
        }
        public virtual bool DisableBackground()
        {
            return _backgroundDisabled;
        }
        /// <summary>
        /// Instantiates a new copy on every call; AccordianBlock reparents that copy into its
        /// header.
        /// </summary>
        public virtual GameObject GetHeaderOverlay()
        {
            if (_overlayPrefab != null)
            {
                return Instantiate(_overlayPrefab);
            }
            return null;
        }
        public virtual void OnInit()
        {

        }
        public virtual void BeginTransitionIn( bool returnedToView )
        {

        }
        public virtual void OnTransitionInComplete( bool returnedToView)
        {

        }
        public virtual void OnContracted()
        {
                
        }
        public virtual void OnExpanded()
        {
                
        }

        public virtual void OnContentVisibilityChange(float yLower, float yUpper)
        {
            
        }
        #endregion
    }
    
    public class AccordianBlocksState
    {
        public AccordianBlockState[] blocks;
        /// <summary>
        /// Stays -1 until a caller sets it.
        /// </summary>
        public float partialHeight = -1;
        public AccordianBlocksState( int size )
        {
            this.blocks = new AccordianBlockState[ size ];
        }
    }
}
