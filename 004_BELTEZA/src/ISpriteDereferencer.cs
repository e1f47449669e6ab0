using UnityEngine;

/// <summary>
/// Lets callers check whether the underlying Unity object has been destroyed before using it.
/// </summary>
public interface IUnityInterface
{
    bool isObjectDestroyed { get; }
}

public interface ISpriteDereferencer : IUnityInterface
{
    /// <summary>
    /// Called to drop the sprites this component holds so they can be released.
    /// </summary>
    void DereferenceSprites();
}

/// <summary>
/// Defines a component that can receieve an array of sprites.
/// </summary>
public interface ISpriteSheet : ISpriteDereferencer
{
	string GetSpriteSheetName();

	void SetSpriteSheet(Sprite[] sprites);
}

/// <summary>
/// Defines a component that swaps between 2 or more sprites on a given frame.
/// </summary>
public interface ISpriteSwap : ISpriteDereferencer
{
    string[] GetSpritesNames();

    void SetSprites(Sprite[] sprites);
}
