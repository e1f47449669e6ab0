/*
 * Drives a gradient shader on a UI Image. LateUpdate checks the three public colours and, in
 * world-position mode, the object's x and y position, and calls SetShaderValues only when one of
 * them has changed. SetShaderValues copies the colours, the gradient direction and two flags onto
 * a per-object copy of gradientMaterial. In world-position mode it then calls
 * SetGradientPositionInformation, which writes the rect's screen corners mapped to -1..1. Other
 * code can simply assign colourOne, colourTwo or colourThree, and the next LateUpdate applies the
 * new values.
 */
using UnityEngine;
using UnityEngine.UI;

public class GradientController : MonoBehaviour {
	public Material gradientMaterial;
	public Color colourOne = Color.black;
	public Color colourTwo = Color.black;
	public Color colourThree = Color.black;
	public bool useThirdGradient = false;
	/// <summary>
	/// Sent as _GradientX and _GradientY. When an axis is zero, LateUpdate also ignores movement
	/// along that axis.
	/// </summary>
	public float xGradient = 1.0f, yGradient = 0.0f;
	/// <summary>
	/// When true, _UseUVCoords is set to 1 and screen corner positions are neither computed nor
	/// tracked.
	/// </summary>
	public bool useUVCoordinatesInsteadOfWorldPosition;

	/// <summary>
	/// Per-object copy of gradientMaterial, created on first use and owned by this component.
	/// </summary>
	private Material shaderMaterial;
	private bool hasSet = false;
	/// <summary>
	/// The colours last sent to the shader. LateUpdate compares the public colours against these to
	/// detect changes.
	/// </summary>
	private Color currColourOne = Color.black;
	private Color currColourTwo = Color.black;
	private Color currColourThree = Color.black;
	/// <summary>
	/// Position seen in the previous LateUpdate. It starts at the origin, so an object placed away
	/// from x or y zero is updated on its first frame.
	/// </summary>
	private Vector3 _prevPosition = Vector3.zero;

	void Start ()
    {
	}

	/// <summary>
	/// Only the instantiated copy is destroyed. The shared gradientMaterial asset is never touched
	/// here.
	/// </summary>
	void OnDestroy()
	{
		if(shaderMaterial != null)
		{
			Destroy(shaderMaterial);
		}
	}
	
	/// <summary>
	/// Does nothing while gradientMaterial is unassigned. It expects an Image component on the same
	/// GameObject and assigns the copy to it before setting any property.
	/// </summary>
	void SetShaderValues()
    {
		if(gradientMaterial != null)
        {
			// The first update instantiates a copy of the material, which later updates reuse, so the
			// shared asset is never changed.
			if(shaderMaterial == null)
			{
				shaderMaterial = Instantiate(gradientMaterial);
			}
			gameObject.GetComponent<Image> ().material = shaderMaterial;
			gameObject.GetComponent<Image> ().material.SetColor ("_GradientColorOne", colourOne);
			gameObject.GetComponent<Image> ().material.SetColor ("_GradientColorTwo", colourTwo);
			gameObject.GetComponent<Image> ().material.SetColor ("_GradientColorThree", colourThree);
			gameObject.GetComponent<Image> ().material.SetFloat ("_GradientX", xGradient);
			gameObject.GetComponent<Image> ().material.SetFloat ("_GradientY", yGradient);
			// The shader receives booleans as floats, 1 for true and 0 for false.
			gameObject.GetComponent<Image> ().material.SetFloat ("_ThreeColour", (useThirdGradient ? 1 : 0));
			gameObject.GetComponent<Image> ().material.SetFloat ("_UseUVCoords", (useUVCoordinatesInsteadOfWorldPosition ? 1 : 0));
			// Recording the applied colours stops LateUpdate from triggering again until a colour
			// changes.
			currColourOne = colourOne;
			currColourTwo = colourTwo;
			currColourThree = colourThree;
			if(!useUVCoordinatesInsteadOfWorldPosition)
			{
				SetGradientPositionInformation ();
			}
        }
    }

	void LateUpdate()
	{
		bool shouldUpdate = false;
		if(currColourOne != colourOne || currColourTwo != colourTwo || currColourThree != colourThree)
        {
			// update colours no matter what
            shouldUpdate = true;
        }

		if(!useUVCoordinatesInsteadOfWorldPosition)
		{
			// Example: with xGradient 1 and yGradient 0, moving the object only vertically does
			// not trigger an update, because the gradient does not depend on y.
			if((xGradient != 0.0f && _prevPosition.x != gameObject.transform.position.x) || (yGradient != 0.0f && _prevPosition.y != gameObject.transform.position.y))
			{
				// only do positions if we're doing positions
				shouldUpdate = true;
			}
		}

		if(shouldUpdate)
		{
			SetShaderValues ();
		}
		// Updated every frame whether or not values were sent, so movement is always measured
		// against the previous frame.
		_prevPosition = gameObject.transform.position;
	}

	void SetGradientPositionInformation()
	{
		// FindObjectOfType returns whichever active Camera it finds first, not necessarily the one
		// drawing this canvas.
		Camera cam = FindObjectOfType<Camera> ();
		if(gradientMaterial != null && gameObject.GetComponent<RectTransform> () != null && cam != null)
        {
            // The rect's local min and max corners are converted to world space so the screen
            // mapping below can use them.
            Vector3 botLeft = gameObject.GetComponent<RectTransform>().TransformPoint(
                gameObject.GetComponent<RectTransform>().rect.xMin,
                gameObject.GetComponent<RectTransform>().rect.yMin, 0);
            Vector3 topRight = gameObject.GetComponent<RectTransform>().TransformPoint(
                gameObject.GetComponent<RectTransform>().rect.xMax,
                gameObject.GetComponent<RectTransform>().rect.yMax, 0);

            // These calls treat the world-space corners as screen pixel coordinates.
            // ScreenToViewportPoint turns them into 0..1 fractions of the camera's pixel size.
            botLeft = cam.ScreenToViewportPoint(botLeft);
            topRight = cam.ScreenToViewportPoint(topRight);

            // Maps viewport 0..1 to -1..1. Example: 0 becomes -1, 0.25 becomes -0.5, and 1 becomes
            // 1.
            botLeft.x = -1f + 2 * botLeft.x;
            botLeft.y = -1f + 2 * botLeft.y;
            topRight.x = -1f + 2 * topRight.x;
            topRight.y = -1f + 2 * topRight.y;

            // Writes to the Image's current material, which SetShaderValues has just set to the
            // per-object copy.
            gameObject.GetComponent<Image>().material.SetVector("_GradientScreenPositions", new Vector4(botLeft.x, botLeft.y, topRight.x, topRight.y));
        }
	}
}
