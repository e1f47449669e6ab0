/*
 * Drives a vertically stacked accordion of UI blocks inside a fixed view, where dragging moves
 * height between neighbouring blocks rather than moving one scrolled panel. Blocks are queued as
 * prefabs, then DoneAddingBlocks builds one block shell per prefab, measures the space left after
 * headers, applies a starting state and fills each block with its content. Block states (a
 * visibility plus a status that maps to a content anchor) are applied by SetBlocksState, and each
 * height change is followed by ComputeVerticalLayout to restack positions. Drag events and the
 * per-frame inertia in LateUpdate both feed ApplyDeltaToBlocks, which uses BlocksIterator to walk
 * the blocks forward or backward depending on drag direction.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Timers;
using Object = UnityEngine.Object;
using UnityEngine.EventSystems;

namespace Jalnodor.Accordian
{
    /// <summary>
    /// Walks a block list by index in either direction. MoveNext must be called before Current,
    /// because a forward iterator starts at -1 and a backward one at Count, and Current yields null
    /// at both.
    /// </summary>
    public class BlocksIterator
    {
        private List<AccordianBlock> _blocks;
        private int _currIndex = -1;
        private bool _forwardDirection = true;

        public BlocksIterator( List<AccordianBlock> blocks, bool forward)
        {
            _blocks = blocks;
            _forwardDirection = forward;
            Reset();
        }

        /// <summary>
        /// Steps one index in the iterator's direction and reports whether it is still inside the
        /// list; e.g. a backward iterator over 3 blocks visits 2, 1, 0 and then returns false at
        /// -1.
        /// </summary>
        public bool MoveNext()
        {
            if (_forwardDirection)
            {
                _currIndex++;
                return (_currIndex < _blocks.Count);
            }
            
            _currIndex--;
            return (_currIndex >= 0);
        }

        /// <summary>
        /// True when the item the next MoveNext would reach is the final one in this direction, so
        /// it suits iterators made by GetIteratorAtCurrent, which sit one step before their block.
        /// Example: forward over 4 blocks with the index at 2, 3 equals Count - 1; backward with
        /// the index at 1, the next step lands on 0.
        /// </summary>
        public bool IsLastItem()
        {
            if (_forwardDirection)
            {
                return (_currIndex + 1) == (_blocks.Count - 1);
            }
            return (_currIndex - 1) == 0;
        }

        public void Reset()
        {
            if (_forwardDirection)
            {
                _currIndex = -1;
            }
            else
            {
                _currIndex = _blocks.Count;
            }
        }

        /// <summary>
        /// Returns null whenever the index is outside the list, including before the first MoveNext
        /// and after MoveNext has returned false.
        /// </summary>
        public AccordianBlock Current
        {
            get
            {
                if (0<=_currIndex && _currIndex< _blocks.Count)
                {
                    return _blocks[_currIndex];
                }
                return null;
            }
        }
        
        /// <summary>
        /// Shares the list and direction but places the copy one step behind this iterator, so its
        /// first MoveNext lands on the current block; the constructor's Reset is overwritten right
        /// after. Example: forward at index 2 gives a copy at 1, backward at 2 gives a copy at 3.
        /// </summary>
        public BlocksIterator GetIteratorAtCurrent()
        {
            var iter = new BlocksIterator(_blocks, _forwardDirection);
            if (_forwardDirection)
            {
                iter._currIndex = _currIndex - 1;
            }
            else
            {
                iter._currIndex = _currIndex + 1;   
            }
            return iter;
        }

        /// <summary>
        /// Steps like MoveNext but stops strictly before the other iterator's index instead of at
        /// the list end; e.g. forward from 0 bounded by an iterator at 3 returns true for 1 and 2
        /// and false at 3. Only the other iterator's index is read, so both should walk the same
        /// list the same way.
        /// </summary>
        public bool MoveNextBoundedBy(BlocksIterator blocksIterator)
        {
            if (_forwardDirection)
            {
                _currIndex++;
                return _currIndex < blocksIterator._currIndex;
            }
            
            _currIndex--;
            return _currIndex > blocksIterator._currIndex;
        }

    }

    
    /// <summary>
    /// Receives pointer drag callbacks through the event system interfaces and turns them into
    /// height changes between blocks; the layout and ICanvasElement rebuild callbacks have empty
    /// bodies.
    /// </summary>
    public class AccordianWidget : UIBehaviour, ICanvasElement, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [SerializeField]
        private GameObject _accordianBlockPrefab;
        
        [SerializeField]
        private RectTransform _viewTrans;
        
        [SerializeField]
        private RectTransform _blocksRootTrans;
        
        /// <summary>
        /// Prefabs queued by AddNewBlock; each index matches the block created for it in _blocks,
        /// which CreateBlockContent relies on.
        /// </summary>
        private List<GameObject> _blockPrefabs = new List<GameObject>();

        private List<AccordianBlock> _blocks = new List<AccordianBlock>();
        /// <summary>
        /// Space left for block content once every header height is subtracted from the view
        /// height; set by InitLayout and used as the budget when building states and in
        /// NormalizeHeights.
        /// </summary>
        private float _totalContentHeight;
        private float _totalHeaderHeight;

        /// <summary>
        /// If the content space is below this, InitLayout stops before assigning max heights,
        /// padding or an initial state.
        /// </summary>
        [SerializeField]
        private float _minTotalContentHeight = 100f;
        
        /// <summary>
        /// Fraction of the release velocity kept after one second; at 0.135 about 97% survives a
        /// 0.016 s frame, since 0.135^0.016 is roughly 0.968.
        /// </summary>
        [SerializeField]
        private float _decelerationRate = 0.135f;
        [SerializeField]
        private bool _inertia = true;
        [SerializeField]
        private bool _allowScrolling = true;
        
        /// <summary>
        /// Vertical scroll speed in view-local units per second, estimated while dragging and
        /// decayed after release.
        /// </summary>
        private float _velocityY;
        private bool _dragging;
        private Vector2 _prevClickPos;
        /// <summary>
        /// Vertical movement of the latest drag event in this frame, read by UpdateInertia and
        /// cleared every LateUpdate.
        /// </summary>
        private float _yDrag;
        /// <summary>
        /// Remaining amounts at or below this end the motion loops, so float leftovers do not keep
        /// walking blocks.
        /// </summary>
        private float EPSILON = 0.005f;
        
        
        public AccordianWidget()
        {
            
        }

#region LAYOUT
        public void LayoutComplete()
        {
            
        }

        public void GraphicUpdateComplete()
        {
            
        }
#endregion // END: LAYOUT
        
#region BUILD
        /// <summary>
        /// Resources.Load with the as-cast gives null when nothing is found or the asset is not a
        /// GameObject; a null entry still gets a block shell, and instantiating its content throws
        /// inside the catch in DoneAddingBlocks.
        /// </summary>
        public void AddNewBlock(string contentPrefabPath)
        {
            var prefab = Resources.Load(contentPrefabPath) as GameObject;
            _blockPrefabs.Add(prefab);
        }
        
        public void AddNewBlock(GameObject prefab)
        {
            _blockPrefabs.Add(prefab);
        }

        /// <summary>
        /// Must run after every AddNewBlock call: all shells are created first so InitLayout can
        /// subtract every header height, and content is attached only once the layout and initial
        /// state exist. An exception while building one block's content is caught so the later
        /// blocks are still filled.
        /// </summary>
        public void DoneAddingBlocks()
        {
            for (int i = 0; i < _blockPrefabs.Count ; i++)
            {
                CreateBlock();
            }
            
            InitLayout();

            for (int i = 0; i < _blockPrefabs.Count ; i++)
            {
                try
                {
                    CreateBlockContent(i, _blockPrefabs[i]);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Parents with worldPositionStays false so the prefab's local layout values are kept under
        /// the root; the name gets the new block's index, e.g. a prefab named Block becomes
        /// Block_0, then Block_1.
        /// </summary>
        private void CreateBlock()
        {
            var blockGO = Object.Instantiate(_accordianBlockPrefab);
            blockGO.name = _accordianBlockPrefab.name;
            var blockTrans = blockGO.GetComponent<RectTransform>();
            blockTrans.SetParent(_blocksRootTrans.transform, false);

            var block = blockGO.GetComponent<AccordianBlock>();
            _blocks.Add(block);
            blockGO.name = blockGO.name + "_" + (_blocks.Count -1);
        }

        /// <summary>
        /// Relies on the block at the same index already existing, which DoneAddingBlocks ensures
        /// by creating every shell first.
        /// </summary>
        private void CreateBlockContent(int index, GameObject prefab)
        {
            var blockContentGO = Object.Instantiate(prefab);
            blockContentGO.name = prefab.name;
            _blocks[index].SetUserContentObj(blockContentGO);
        }
        
        /// <summary>
        /// Needs at least one block once the minimum-height check passes, because the first and
        /// last blocks are indexed directly.
        /// </summary>
        private void InitLayout()
        {
            //compute total content height
            _totalContentHeight = ComputeTotalContentHeight();
            // Since the content height is the view height minus all headers, this difference
            // equals the sum of header heights.
            _totalHeaderHeight = _viewTrans.rect.height - _totalContentHeight;

            if (_totalContentHeight < _minTotalContentHeight)
            {
                return;
            }

            //compute max content height
            for (int i = 0; i < _blocks.Count; i++)
            {
                _blocks[i].SetMaxContentDisplayHeight(_totalContentHeight);
            }

            //always supports padding first and last blocks
            _blocks[0].SupportsPadding(true);
            _blocks[_blocks.Count - 1].SupportsPadding(true);
            
            // set initial block state
            var initialBlocksState = GetInitialBlocksState();
            SetBlocksState(initialBlocksState);
        }
#endregion // END: BUILD


#region TRANSITION
        /// <summary>
        /// Forwards the transition call to each block in list order.
        /// </summary>
        public void BeginTransitionIn(bool returnedToView)
        {
            for (int i = 0; i < _blocks.Count ; i++)
            {
                _blocks[i].BeginTransitionIn(returnedToView);
            }
            
        }

        public void OnTransitionInComplete(bool returnedToView)
        {
            for (int i = 0; i < _blocks.Count ; i++)
            {
                _blocks[i].OnTransitionInComplete(returnedToView);
            }   
        }
#endregion // END: TRANSITION
        
        
#region COMPUTE LAYOUT
        
        /// <summary>
        /// Stacks blocks from the top of the root downward: each block's Y is the negated running
        /// height plus half its own height, then the cursor advances by the full height. Example:
        /// heights 40 and 60 give Y values -20 and -70, and the cursor ends at 100. paddingY stays
        /// 0, so blocks sit edge to edge.
        /// </summary>
        private void ComputeVerticalLayout()
        {
            float cursorY = 0;
            float paddingY = 0;

            for (int i = 0; i < _blocks.Count ; i++)
            {
                var blockHeight = _blocks[i].GetBlockDisplayHeight();
                float pivotOffset = blockHeight/2f;
                
                _blocks[i].SetPosY(-1f*(cursorY + pivotOffset));
                
                cursorY = cursorY + blockHeight + paddingY;
            }
        }

        /// <summary>
        /// Builds a state sized to the block count without reading any block's current visibility
        /// or status.
        /// </summary>
        private AccordianBlocksState GetCurrentBlockState()
        {
            var blocksState = new AccordianBlocksState(_blocks.Count);
            return blocksState;
        }
        

        /// <summary>
        /// Example: a 500-high view with three 40-high headers leaves 380 for content; with no
        /// blocks the result is the full view height.
        /// </summary>
        private float ComputeTotalContentHeight()
        {
            var totalHeight = _viewTrans.rect.height;
            for (int i = 0; i < _blocks.Count ; i++)
            {
                totalHeight = totalHeight - _blocks[i].GetHeaderHeight() ;
            }
       
            return totalHeight;
        }

#endregion // END: COMPUTE LAYOUT
        
#region BLOCK STATE LAYOUT
        /// <summary>
        /// Fills the content budget greedily from the given index: each block whose full user
        /// content height still fits is expanded, and the first one that does not fit becomes
        /// PARTIAL with whatever height remains, ending the fill. Example: budget 380 and heights
        /// 200, 150, 100 from index 0 give expanded, expanded, then partial at 30. If every block
        /// fits, lastVisibleIndex keeps its default of the final block.
        /// </summary>
        AccordianBlocksState GetBlocksStateForStartingBlock(int startIndexOfVisibleContent)
        {
            var accordianBlockState = new AccordianBlocksState(_blocks.Count);
            float cursorHeight = _totalContentHeight;
            
            // set visiblity to always be contracted, then decide what is displayed
            // if the contracted blocks are at the top or bottom is deciced by status of the block
            for (int i = 0; i < _blocks.Count ; i++)
            {
                accordianBlockState.blocks[i].visibility = VisibilityEnum.CONTRACTED;
            }        
            
            int numExpandedBlocks = 0;
            // At most one block becomes PARTIAL, and its height is stored in the single
            // partialHeight field of the state.
            int lastVisibleIndex = _blocks.Count - 1;
            
            //set expanded blocks
            for (int i = startIndexOfVisibleContent; i < _blocks.Count ; i++)
            {
                float desiredHeight = _blocks[i].GetUserContentHeight(true);
                if (desiredHeight <= cursorHeight)
                {
                    accordianBlockState.blocks[i].visibility = VisibilityEnum.EXPANDED;
                    cursorHeight = cursorHeight - desiredHeight;
                    numExpandedBlocks++;
                }
                else
                {
                    accordianBlockState.blocks[i].visibility = VisibilityEnum.PARTIAL;
                    accordianBlockState.partialHeight = cursorHeight;
                    lastVisibleIndex = i;
                    break;
                }
            }
            
            
            // set status display type
            // set for past blocks
            for (int i = 0; i < startIndexOfVisibleContent ; i++)
            {
                accordianBlockState.blocks[i].status = ContentTypeEnum.PAST;
            }
            
            // set for current blocks
            int totalVisible = (lastVisibleIndex - startIndexOfVisibleContent) + 1;
            
            // When the start index equals the block count the fill loop never runs,
            // lastVisibleIndex stays Count - 1 and the visible count is zero, leaving every block
            // contracted with PAST status.
            if (totalVisible <=0)
            {
                // all blocks contracted
            }
            else if (totalVisible == 1)// only one expanded block, must display the header at top of content
            {
                accordianBlockState.blocks[startIndexOfVisibleContent].status = ContentTypeEnum.CONTENT_SINGLE_BLOCK;
            }
            else // more than one block expanded
            {
                // Every visible block gets CONTENT_EXPANDED, then the two ends are overwritten, so
                // with exactly two visible blocks they become CONTENT_AT_PAST and
                // CONTENT_AT_FUTURE with nothing between.
                for (int i = startIndexOfVisibleContent; i <= lastVisibleIndex ; i++)
                {
                    accordianBlockState.blocks[i].status = ContentTypeEnum.CONTENT_EXPANDED;
                }            
                accordianBlockState.blocks[startIndexOfVisibleContent].status = ContentTypeEnum.CONTENT_AT_PAST;
                accordianBlockState.blocks[lastVisibleIndex].status = ContentTypeEnum.CONTENT_AT_FUTURE;
            }

            // set for future blocks
            for (int i = lastVisibleIndex+1; i < _blocks.Count ; i++)
            {
                accordianBlockState.blocks[i].status = ContentTypeEnum.FUTURE;
            }

            return accordianBlockState;
        }
        
        /// <summary>
        /// Expands only the first block with single-block status and contracts the rest as FUTURE;
        /// it indexes block 0, so the list must not be empty.
        /// </summary>
        public AccordianBlocksState GetInitialBlocksState()
        {
            var accordianBlockState = new AccordianBlocksState(_blocks.Count);
            
            accordianBlockState.blocks[0].visibility = VisibilityEnum.EXPANDED;
            accordianBlockState.blocks[0].status = ContentTypeEnum.CONTENT_SINGLE_BLOCK;
            
            for (int i = 1; i < _blocks.Count ; i++)
            {
                accordianBlockState.blocks[i].visibility = VisibilityEnum.CONTRACTED;
                accordianBlockState.blocks[i].status = ContentTypeEnum.FUTURE;
            }
            return accordianBlockState;
        }


        /// <summary>
        /// PAST, CONTENT_EXPANDED and CONTENT_AT_PAST map to BOTTOM, while FUTURE,
        /// CONTENT_AT_FUTURE and CONTENT_SINGLE_BLOCK map to TOP; any other value also falls back
        /// to TOP.
        /// </summary>
        private ContentAnchor GetContentAnchor(ContentTypeEnum contentType)
        {
            if (contentType == ContentTypeEnum.PAST) return ContentAnchor.BOTTOM;
            if (contentType == ContentTypeEnum.FUTURE) return ContentAnchor.TOP;
            if (contentType == ContentTypeEnum.CONTENT_EXPANDED) return ContentAnchor.BOTTOM;
            if (contentType == ContentTypeEnum.CONTENT_AT_PAST) return ContentAnchor.BOTTOM;
            if (contentType == ContentTypeEnum.CONTENT_AT_FUTURE) return ContentAnchor.TOP;
            if (contentType == ContentTypeEnum.CONTENT_SINGLE_BLOCK) return ContentAnchor.TOP;
            
            
            return ContentAnchor.TOP;
        }

        /// <summary>
        /// Iterates the state's length and indexes _blocks with it, so the state must not be longer
        /// than the block list. Every PARTIAL block receives the same partialHeight, and a
        /// visibility outside the three handled values leaves that block untouched. Positions are
        /// recomputed last because each branch can change block heights.
        /// </summary>
        public void SetBlocksState(AccordianBlocksState state)
        {
            for (int i = 0; i < state.blocks.Length; i++)
            {
                var blockVisibility = state.blocks[i].visibility;
                var status = state.blocks[i].status;
                
                if (blockVisibility == VisibilityEnum.EXPANDED)
                {
                    _blocks[i].SetExpanded();
                }
                else if (blockVisibility == VisibilityEnum.CONTRACTED)
                {
                    _blocks[i].SetContracted(GetContentAnchor(status));
                }
                else if (blockVisibility == VisibilityEnum.PARTIAL)
                {
                    _blocks[i].SetContentDisplayHeight(state.partialHeight, GetContentAnchor(status));
                }
            }
            
            ComputeVerticalLayout();
        }


        public void AnimateToBlockState(AccordianBlocksState blocksState)
        {
            
        }
        
#endregion //END: BLOCK STATE LAYOUT


#region MOTION        
        /// <summary>
        /// Moves height between blocks for one drag step. The first PARTIAL or EXPANDED block in
        /// scan order starts the first pass, and the next PARTIAL or CONTRACTED block after it
        /// starts the second. The first pass gives visible blocks the negated amount through
        /// IncreaseDisplayHeight, or scrolls their content instead; only the height actually
        /// changed is then handed, positive, to the blocks from the second starting point, so both
        /// sides change by the same amount.
        /// </summary>
        private void ApplyDeltaToBlocks(float heightDelta, bool draggingUp)
        {
            AccordianBlock expandingBlock = null;
            AccordianBlock collapsingBlock = null;
            
            ContentAnchor expandingAnchor = ContentAnchor.BOTTOM;
            ContentAnchor collapsingAnchor = ContentAnchor.TOP;
            if (draggingUp == false)
            {
                expandingAnchor = ContentAnchor.TOP;
                collapsingAnchor = ContentAnchor.BOTTOM;
            }

            // Direction picks the scan order: forward from index 0 for upward drags, backward from
            // the end for downward ones.
            var blockIter = new BlocksIterator(_blocks, draggingUp);
            
            // iterators for scrolling
            BlocksIterator expandingBlockIter = null;
            BlocksIterator collapsingBlockIter = null;
            while (blockIter.MoveNext())
            {
                VisibilityEnum state = blockIter.Current.GetVisibility();
                
                bool isExpandingBlockSet = (expandingBlock != null);
                
                if (isExpandingBlockSet == false)
                {
                    if (state == VisibilityEnum.PARTIAL || state == VisibilityEnum.EXPANDED)
                    {
                        expandingBlock = blockIter.Current;
                        // The copied iterator sits one step behind, so the later loop begins with
                        // this same block rather than the one after it.
                        expandingBlockIter = blockIter.GetIteratorAtCurrent();
                    }
                    // else move forward
                }
                else
                {
                    if (state == VisibilityEnum.PARTIAL || state == VisibilityEnum.CONTRACTED)
                    {
                        collapsingBlock = blockIter.Current;
                        collapsingBlockIter = blockIter.GetIteratorAtCurrent();
                        break;
                    }
                    // else move forward
                }
            }

            // No visible block was found in the scan direction.
            if (expandingBlock == null)
            {
                //the content is at limits;
                return;
            }

            // Without a later block to receive height, only content scrolling inside the first
            // block could use the delta, so a block that cannot sub-scroll ends the step here.
            if (expandingBlock.SupportsSubScrolling()==false && collapsingBlock == null)
            {
                return;
            }
            
            // IsLastItem on the copied iterator asks whether this block itself is the final one in
            // scan order.
            if (expandingBlockIter.IsLastItem() && expandingBlock.GetContentAnchor() == expandingAnchor)
            {
                // we are dragging past the end of contenet
                return;
            }
            
#region expand the block at display top
            float cursorHeight = heightDelta;
            float appliedDelta = 0;
            
            // The value returned by IncreaseDisplayHeight or ScrollUserContent is taken as the
            // part still unused and carried on to the next block.
            while (cursorHeight > EPSILON && expandingBlockIter.MoveNext() )
            {
            
                expandingBlock = expandingBlockIter.Current;
                
                if (expandingBlock.GetVisibility()== VisibilityEnum.CONTRACTED)
                {
                    //end of visible content
                    break;
                }
                
                // Blocks that cannot scroll their own content, or whose content is already
                // anchored on the expanding side, change height; the others scroll their content
                // first and pass on any remainder.
                if(expandingBlock.SupportsSubScrolling()==false || expandingBlock.GetContentAnchor() == expandingAnchor)
                {
                    float delta = cursorHeight;
                    cursorHeight = expandingBlock.IncreaseDisplayHeight(-cursorHeight, expandingAnchor, draggingUp);
                    delta -= cursorHeight;
                    // Only height changes are counted here, so an amount used up by content
                    // scrolling is never handed to the collapsing blocks. Example: a 30 drag where
                    // the first block changes by 20 and returns 10, and the next takes the 10,
                    // gives appliedDelta 30.
                    appliedDelta += delta;
                }
                else
                {
                    float accordianDelta = cursorHeight;
                    if (draggingUp == false)
                    {
                        // Content scrolling takes a signed amount, so the magnitude is negated for
                        // downward drags.
                        accordianDelta = -accordianDelta;
                    }
                    
                    cursorHeight = expandingBlock.ScrollUserContent(accordianDelta, draggingUp);
                }
            }
            
            heightDelta = appliedDelta;
#endregion
            
#region contracts the display height of first visible block, if not fully contracted
            float segregateCursorHeight = heightDelta;

            // collapsingBlockIter stays null when the scan found no PARTIAL or CONTRACTED block
            // after the first visible one, and this pass then does nothing.
            while (segregateCursorHeight > EPSILON && collapsingBlockIter != null && collapsingBlockIter.MoveNext() )
            {
                collapsingBlock = collapsingBlockIter.Current;
                // Passes the positive amount with the opposite anchor, moving on to later blocks
                // with whatever each returns as unused.
                segregateCursorHeight = collapsingBlock.IncreaseDisplayHeight(segregateCursorHeight, collapsingAnchor, draggingUp);
            }
#endregion
        }
#endregion // END: MOTION


        #region CANVAS ELEMENT METHODS ------------------------------------------------------

        public void Rebuild(CanvasUpdate executing)
        {
            
        }
        Transform ICanvasElement.transform { get { return transform; } }
        bool ICanvasElement.IsDestroyed () { return IsDestroyed (); }
#endregion // END: CANVAS ELEMENT METHODS ------------------------------------------------------


        
#region Motion drag

        /// <summary>
        /// Clears any inertia as soon as a press may turn into a drag, so pressing stops coasting
        /// motion.
        /// </summary>
        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            _velocityY = 0;
        }
        
        public virtual void StopMovement()
        {
            _velocityY = 0;
        }


        /// <summary>
        /// Snaps heights to the current visibilities: EXPANDED blocks take their max content
        /// height, CONTRACTED blocks 0, and PARTIAL or OVERSIZED blocks share what is left of the
        /// content budget. Example: budget 380 and expanded total 250 leave 130; with two sharing
        /// blocks of which the first shows 50, the second gets 80. With three or more sharing
        /// blocks, or 0.005 or less left, those blocks keep their heights.
        /// </summary>
        public void NormalizeHeights()
        {
            float totalFit = 0;
            List<AccordianBlock> nonFittingBlocks = new List<AccordianBlock>();
            
            for (int i = 0; i < _blocks.Count; i++)
            {
                if (_blocks[i].GetVisibility() == VisibilityEnum.EXPANDED)
                {
                    var h = _blocks[i].GetMaxContentDisplayHeight();
                    _blocks[i].SetDisplayHeightUnclamped(h);
                    totalFit += h;
                }
                else if (_blocks[i].GetVisibility() == VisibilityEnum.CONTRACTED)
                {
                    _blocks[i].SetDisplayHeightUnclamped(0);
                }
                else if (_blocks[i].GetVisibility() == VisibilityEnum.PARTIAL || _blocks[i].GetVisibility() == VisibilityEnum.OVERSIZED)
                {
                    nonFittingBlocks.Add(_blocks[i]);
                }
            }

            var remaining = _totalContentHeight - totalFit;
            
            if (remaining > EPSILON )
            {
                if (nonFittingBlocks.Count == 1)
                {
                    nonFittingBlocks[0].SetDisplayHeightUnclamped(remaining);
                }
                else if (nonFittingBlocks.Count == 2)
                {                    
                    // The first of two sharing blocks keeps its current height and the second
                    // takes the rest.
                    var remaining2 = remaining - nonFittingBlocks[0].GetContentDisplayHeight();
                    nonFittingBlocks[1].SetDisplayHeightUnclamped(remaining2);
                }
            }
        } 
        
        //NOTE: ALTERNATE FOR DRAGGING
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (_allowScrolling == false) 
            {
                return;
            }
            
            // Velocity is reset so inertia is built only from this drag's own movement.
            _dragging = true;
            _velocityY = 0;

            // The pointer is converted into the view's local space; if that fails, the previous
            // click position is left as it was while _dragging is already true.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(_viewTrans, eventData.position,
                    eventData.pressEventCamera, out var startMousePos) == false)
            {
                return;
            }
     
            _prevClickPos = startMousePos;
        }

        /// <summary>
        /// Applies each event's vertical movement at once: the sign picks the direction, the
        /// magnitude goes to ApplyDeltaToBlocks, and the blocks are restacked. The position is
        /// stored after each event, so deltas are per event; a failed conversion skips both the
        /// move and the update.
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            if(_allowScrolling == false) return;

            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(_viewTrans, eventData.position,
                    eventData.pressEventCamera, out var currMousePos) == false)
            {
                return;
            }
            
            // Holds only the latest event's movement; with several drag events in one frame,
            // UpdateInertia sees the last one.
            _yDrag = currMousePos.y - _prevClickPos.y;
            if(_yDrag != 0 )
            {
                bool draggingUpDir = (_yDrag > 0);
                var heightDelta = System.Math.Abs(_yDrag);
                ApplyDeltaToBlocks(heightDelta, draggingUpDir);
                ComputeVerticalLayout();                
            }
            _prevClickPos = currMousePos;
        }

        /// <summary>
        /// _dragging is cleared only when scrolling is allowed, matching OnBeginDrag, which sets it
        /// only in that case.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            if (_allowScrolling == false)
            {
                return;
            }
            _dragging = false;                                                             
        }

        
        /// <summary>
        /// While dragging, this frame's movement speed is blended into the velocity with weight
        /// dt*10, e.g. 0.16 at 60 frames per second; frames without drag events have _yDrag 0 and
        /// pull the velocity down. After release the velocity decays by _decelerationRate per
        /// second and is applied like a drag. With _inertia off the velocity stays at the zero set
        /// by OnBeginDrag, so nothing coasts.
        /// </summary>
        private void UpdateInertia()
        {
            var dt = Time.unscaledDeltaTime;

            if (_dragging)
            {
                if (_inertia)
                {
                    // dt comes from unscaledDeltaTime, so a changed time scale does not slow or
                    // stop inertia.
                    var newVelocity = (_yDrag) / dt;
                    _velocityY = Mathf.Lerp(_velocityY, newVelocity, dt * 10);
                }
            }
            else if(_velocityY !=0)
            {
                float scrollDist = 0;
                _velocityY = _velocityY * Mathf.Pow(_decelerationRate,  dt);
                // Below 1 unit per second the velocity is zeroed, which ends the coasting.
                if (Mathf.Abs(_velocityY) < 1f)
                {
                    //setting vel to zero if too small has been basic stopping condition
                    _velocityY = 0;
                }
                scrollDist = _velocityY * dt;
                if (scrollDist != 0)
                {
                    // Same split as OnDrag: a positive distance means an upward drag.
                    bool draggingUpDir = (scrollDist > 0);
                    var heightDelta = System.Math.Abs(scrollDist);
                    ApplyDeltaToBlocks(heightDelta, draggingUpDir);               
                    ComputeVerticalLayout();  
                }  
            }    
        }
                
        /// <summary>
        /// Inertia must run before _yDrag is cleared so it sees this frame's drag movement; event
        /// callbacks arrive earlier in the frame.
        /// </summary>
        protected virtual void LateUpdate()
        {
            UpdateInertia();
            _yDrag = 0;
        }
#endregion End: Drag
        /// <summary>
        /// Writes one note line per block with its user content height, displayed height, max
        /// height and expanded height.
        /// </summary>
        public void PrintBlocksInfo()
        {
            for (int i = 0; i < _blocks.Count; i++)
            {

                var userHeight = _blocks[i].GetUserContentHeight(true);
                var actualHeight = _blocks[i].GetContentDisplayHeight();
                var maxHeight = _blocks[i].GetMaxContentDisplayHeight();
                var expandedHeight = _blocks[i].GetExpandedBlockHeight();
                UnfuddleSystem.Unfuddle.LogNote(string.Format("block {0}: user {1}, actual {2}, max {3}, expanded {4}", i, userHeight, actualHeight, maxHeight, expandedHeight));
            }
        }
    }
}
