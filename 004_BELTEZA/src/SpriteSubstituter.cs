/*
 * Fills the sprites of an `Image`, `Selectable`, `SpriteRenderer`, `ISpriteSwap` or `ISpriteSheet`
 * on the same GameObject with assets looked up by name in one `ResourceCatalog`. Each target has
 * its own override flag and name fields. `UpdateAssets` applies every enabled target, and it runs
 * in the lifecycle phases chosen in `updatePhase` or for all registered instances through
 * `RefreshAllAssets`. Instances enter a static registry in `Awake` and leave it in `OnDestroy`.
 * `PollUsedAssets` walks the same registry to count the catalog, bundle and asset names in use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BELTEZA.Catalogs;
using BELTEZA.AssetBundles;

[ExecuteInEditMode]
[DisallowMultipleComponent]
public class SpriteSubstituter : MonoBehaviour
{
  /// <summary>
  /// Every name field defaults to this value. `InternalGetResource` returns null for it, so an
  /// enabled override with this name clears that sprite slot instead of loading one.
  /// </summary>
  public const string LOAD_NO_ASSET = "NONE";

  [SerializeField]
  private ResourceCatalog m_ResourceCatalog;

  [SerializeField]
  private string       m_ImageName                = LOAD_NO_ASSET;
  //backing fields for the Selectable's SpriteState
  [SerializeField]
  private string       m_SelectableHighlightedName      = LOAD_NO_ASSET;
  [SerializeField]
  private string       m_SelectablePressedName          = LOAD_NO_ASSET;
  [SerializeField]
  private string       m_SelectableDisabledName         = LOAD_NO_ASSET;
  [SerializeField]
  private string       m_SelectableTargetName           = LOAD_NO_ASSET;
  [SerializeField]
  private string       m_RendererName                   = LOAD_NO_ASSET;
  //we never auto-grab sprites because these could be replaced later
  [SerializeField]
  private string[]     m_SpriteSwapNames      = new string[0];
  [SerializeField]
  private string       m_SpriteSheetName      = LOAD_NO_ASSET;

  [SerializeField]
  private UpdatePhases m_UpdatePhases         = UpdatePhases.Awake;

  [SerializeField]
  private bool         m_OverrideSelectable;
  [SerializeField]
  private bool         m_OverrideImage;
  [SerializeField]
  private bool         m_OverrideSwapInterface;
  /// <summary>
  /// Read only in `PollAssets`, where it leaves the disabled and highlighted names out of the
  /// count. `UpdateAssets` still assigns all four selectable sprites.
  /// </summary>
  [SerializeField]
  private bool         m_UseSimpleButtons = false;
  [SerializeField]
  private bool         m_OverrideSpriteRenderer;
  [SerializeField]
  private bool         m_OverrideSpriteSheetInterface;

  /// <summary>
  /// Component caches filled lazily by the getters below. While a component is absent,
  /// `GetComponent` runs again on every access.
  /// </summary>
  private Image              m_Image          = null;
  private Selectable         m_Selectable     = null;
  /// <summary>
  /// Stored as `Component` so that `== null` uses Unity's destroyed-object check. An
  /// interface-typed reference would compare by reference only. The getter casts back to the
  /// interface on return.
  /// </summary>
  private Component          m_SwapInterface  = null;
  private SpriteRenderer     m_SpriteRenderer = null;
  private Component          m_SpriteSheetInterface = null;

  public string imageName                     { get { return m_ImageName; } set { m_ImageName = value; } }
  public string selectableHighlightedName     { get { return m_SelectableHighlightedName; } set { m_SelectableHighlightedName = value; } }
  public string selectablePressedName         { get { return m_SelectablePressedName; } set { m_SelectablePressedName = value; } }
  public string selectableDisabledName        { get { return m_SelectableDisabledName; } set { m_SelectableDisabledName = value; } }
  public string selectableTargetName          { get { return m_SelectableTargetName; } set { m_SelectableTargetName = value; } }
  public string rendererName                  { get { return m_RendererName; } set { m_RendererName = value; } }
  
  //we never auto-grab sprites because these could be replaced later
  public string[] spriteSwapNames             { get { return m_SpriteSwapNames; } set { m_SpriteSwapNames = value; } }
  public string spriteSheetName               { get { return m_SpriteSheetName; } set { m_SpriteSheetName = value; } }

  public UpdatePhases updatePhase             { get { return m_UpdatePhases; } set { m_UpdatePhases = value; } }


  public bool overrideSelectable              { get { return m_OverrideSelectable; } set { m_OverrideSelectable = value; } }
  public bool overrideImage                   { get { return m_OverrideImage; } set { m_OverrideImage = value; } }
  public bool overrideSwapInterface           { get { return m_OverrideSwapInterface; } set { m_OverrideSwapInterface = value; } }
  public bool useSimpleButtons                { get { return m_UseSimpleButtons; } set { m_UseSimpleButtons = value; } }
  public bool overrideSpriteRenderer          { get { return m_OverrideSpriteRenderer; } set { m_OverrideSpriteRenderer = value; } }
  public bool overrideSpriteSheetInterface    { get { return m_OverrideSpriteSheetInterface; } set { m_OverrideSpriteSheetInterface = value; } }

  /// <summary>
  /// Assigning a new catalog does not refresh any sprites; `UpdateAssets` must be called
  /// afterwards.
  /// </summary>
  public ResourceCatalog resourceCatalog {
    get { return m_ResourceCatalog; }
    set {
      if(m_ResourceCatalog != value) {
        m_ResourceCatalog = value;
      }
    }
  }

  public Image image {
    get {
      if(m_Image == null) {
        m_Image = GetComponent<Image>();
      }
      return m_Image;
    }
  }

  public Selectable selectable {
    get {
      if(m_Selectable == null) {
        m_Selectable = GetComponent<Selectable>();
      }
      return m_Selectable;
    }
  }

  public ISpriteSwap swapInterface {
    get {
      if(m_SwapInterface == null) {
        m_SwapInterface = GetComponent(typeof(ISpriteSwap));
      }
      return m_SwapInterface as ISpriteSwap;
    }
  }

  public SpriteRenderer spriteRenderer {
    get {
      if(m_SpriteRenderer == null) {
        m_SpriteRenderer = GetComponent<SpriteRenderer>();
      }
      return m_SpriteRenderer;
    }
  }

  public ISpriteSheet spriteSheetInterface {
    get { 
      if(m_SpriteSheetInterface == null) {
        m_SpriteSheetInterface = GetComponent(typeof(ISpriteSheet)); 
      }
      return m_SpriteSheetInterface as ISpriteSheet;
    }
  }

  /// <summary>
  /// True if any target component is present. The swap and sprite sheet interfaces only count while
  /// they report that their object is not destroyed.
  /// </summary>
  public bool hasRequiredComponent {
    get {
      return image != null || selectable != null || 
        (swapInterface != null && !swapInterface.isObjectDestroyed) || 
        spriteRenderer != null || 
        (spriteSheetInterface != null && !spriteSheetInterface.isObjectDestroyed);
    }
  }

  protected virtual void OnEnable() {
    // OnEnable shares its bits with Awake and Start, so all of them must be set.
    if((updatePhase & UpdatePhases.OnEnable) == UpdatePhases.OnEnable) {
      UpdateAssets();
    }
  }

  /// <summary>
  /// Null or empty keys are skipped, but "NONE" is counted like any other name.
  /// </summary>
  private void AddAndIncrementPollKey(string key, ref Dictionary<string, int> poll) {
    if(string.IsNullOrEmpty(key))
      return;

    if(!poll.ContainsKey(key))
      poll.Add(key, 1);
    else
      poll[key]++;
  }

  /// <summary>
  /// Overriders must call this base method, or the instance stays in the static registry.
  /// </summary>
  protected virtual void OnDestory() {
    m_SpriteSubstituters.Remove(this);
  }

  private void OnDestroy() {
    OnDestory();
  }

  /// <summary>
  /// Registration comes before the update, so `RefreshAllAssets` reaches this instance even when
  /// `UpdateAssets` returns early for lack of a catalog.
  /// </summary>
  protected virtual void Awake() {
    m_SpriteSubstituters.Add(this);

    // Because `OnEnable` is 0x3, a phase value of `OnEnable` also passes this test and the one in
    // `Start`.
    if((updatePhase & UpdatePhases.Awake) != 0) {
      UpdateAssets();
    }
  }

  protected virtual void Start() {
    if((updatePhase & UpdatePhases.Start) != 0) {
      UpdateAssets();
    }
  }

  public delegate void PollUsedAssetsDelegate(ref Dictionary<string, int> poll);

  public delegate void WaitingOnBundleDownload(string bundleName);

  [Flags]
  public enum UpdatePhases {
    Awake = 0x1,
    Start = 0x2,
    /// <summary>
    /// 0x3 is the bitwise union of Awake and Start rather than a bit of its own.
    /// </summary>
    OnEnable = 0x3

  }

  /// <summary>
  /// Shared by every instance. `RefreshAllAssets` and `PollUsedAssets` walk it in registration
  /// order, and destroyed entries are skipped by the `this == null` checks.
  /// </summary>
  private static List<SpriteSubstituter> m_SpriteSubstituters = new List<SpriteSubstituter>();
  public  static void RefreshAllAssets() {
    for(int i = 0; i < m_SpriteSubstituters.Count; i++) {
      m_SpriteSubstituters[i].UpdateAssets();
    }
  }

  /// <summary>
  /// Each live instance adds 1 to "SpriteSubstituter" and to its catalog name. For example, two
  /// components on catalog "UI" that both use image "Btn" give "SpriteSubstituter" 2, "UI" 2 and
  /// "Btn" 2.
  /// </summary>
  public static Dictionary<string, int> PollUsedAssets() {
    var poll = new Dictionary<string, int>();
    for(int i = 0; i < m_SpriteSubstituters.Count; i++) {
      m_SpriteSubstituters[i].PollAssets(ref poll);
    }
    return poll;
  }

  [ContextMenu("Update Assets")]//sadly, the static version of this would not work correctly
  public void UpdateAssets() {
    if(this == null)//the static list may still hold instances that were destroyed, e.g. after a scene load
      return;

    if(resourceCatalog == null || !isActiveAndEnabled)
      return;

    if(m_OverrideSelectable && selectable != null) {
      // Only an `Image` target graphic receives `selectableTargetName`. Other graphic types leave
      // the whole selectable branch unapplied.
      if(selectable.targetGraphic != null && selectable.targetGraphic is Image) {
        var image = selectable.targetGraphic as Image;

        if(image == null)
          return;

        // `SpriteState` is a struct, so a copy is edited and then written back to the selectable.
        var spriteState = selectable.spriteState;

        image.sprite                = GetSprite(selectableTargetName);
        spriteState.highlightedSprite  = GetSprite(selectableHighlightedName);
        spriteState.disabledSprite     = GetSprite(selectableDisabledName);
        spriteState.pressedSprite      = GetSprite(selectablePressedName);
        selectable.spriteState        = spriteState;
        image.SetAllDirty();
        
        // Cycling `enabled` runs the Selectable's disable and enable callbacks so the new sprites
        // take effect, then the original state is restored.
        bool enabled = selectable.enabled;
        selectable.enabled = false;
        selectable.enabled = true;
        selectable.enabled = enabled;
      }
    }

    if(m_OverrideImage && image != null) {
      if(selectable != null) {
        // When this `Image` is the selectable's target graphic, `imageName` is not applied, even
        // if `m_OverrideSelectable` is off, so the target sprite is never overwritten here.
        if(selectable.targetGraphic != image) {
          image.sprite                = GetSprite(imageName);
          image.SetAllDirty();
          //incredibly hackish, but without a good way to set a component dirty this keeps the component from having to be re added
          image.enabled = !image.enabled;
          image.enabled = !image.enabled;
        }
      }
      else {
        image.sprite = GetSprite(imageName);
        image.SetAllDirty();
        image.enabled = !image.enabled;
        image.enabled = !image.enabled;
      }
    }

    if(m_OverrideSpriteRenderer && spriteRenderer != null) {
      spriteRenderer.sprite       = GetSprite(rendererName);
    }

    // The array has one slot per name, in the same order, and "NONE" names become null entries.
    if(m_OverrideSwapInterface && swapInterface != null && !swapInterface.isObjectDestroyed && spriteSwapNames != null && spriteSwapNames.Length > 0) {
      var sprites = new Sprite[spriteSwapNames.Length];
      for(int i = 0; i < spriteSwapNames.Length; i++) {
        sprites[i] = GetSprite(spriteSwapNames[i]);
      }

      swapInterface.SetSprites(sprites);
    }

    if(m_OverrideSpriteSheetInterface && spriteSheetInterface != null && !spriteSheetInterface.isObjectDestroyed) {
      spriteSheetInterface.SetSpriteSheet(GetSpriteSheet(spriteSheetName));
    }
  }

  private void PollAssets(ref Dictionary<string, int> poll) {
    if(this == null)//the static list may still hold instances that were destroyed, e.g. after a scene load
      return;

    // Counted once per live instance before the catalog check, so this key equals the number of
    // live substituters.
    AddAndIncrementPollKey(typeof(SpriteSubstituter).Name, ref poll);
    if(resourceCatalog == null)
      return;

    AddAndIncrementPollKey(resourceCatalog.catalogName, ref poll);
    // Overrides are polled whenever their flag is set, even if the target component is absent.
    if(!string.IsNullOrEmpty(resourceCatalog.bundleName))
      AddAndIncrementPollKey(resourceCatalog.bundleName, ref poll);

    if(m_OverrideImage)
      AddAndIncrementPollKey(imageName, ref poll);

    if(m_OverrideSpriteRenderer)
      AddAndIncrementPollKey(rendererName, ref poll);

    if(m_OverrideSpriteSheetInterface) {
      AddAndIncrementPollKey(spriteSheetName, ref poll);
    }
    
    if(m_OverrideSelectable) {
      AddAndIncrementPollKey(m_SelectablePressedName, ref poll);
      AddAndIncrementPollKey(m_SelectableTargetName, ref poll);
      if(!useSimpleButtons) {
        AddAndIncrementPollKey(m_SelectableDisabledName, ref poll);
        AddAndIncrementPollKey(m_SelectableHighlightedName, ref poll);
      }
    }
    
    if(m_OverrideSwapInterface) {
      for(int i = 0; i < m_SpriteSwapNames.Length; i++) {
        AddAndIncrementPollKey(m_SpriteSwapNames[i], ref poll);
      }
    }
  }

  /// <summary>
  /// Passes this component as requester. The method is virtual so subclasses can change where
  /// sprites come from, and callers must make sure `resourceCatalog` is set.
  /// </summary>
  protected virtual Sprite GetSprite(string assetName) { 
    return resourceCatalog.InternalGetResource(assetName, this);
  }

  protected virtual Sprite[] GetSpriteSheet(string spriteSheetName) {
    return resourceCatalog.InternalGetSpriteSheet(spriteSheetName, this);
  }

  /// <summary>
  /// Re-runs `UpdateAssets`, which asks the catalog again for every enabled target.
  /// </summary>
  private void OnAssetBundleLoaded() {
    UpdateAssets();
  }
}
