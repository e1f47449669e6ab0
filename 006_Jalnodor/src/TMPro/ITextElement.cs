/*
 * Text element contract: shared material, rebuild for a canvas update stage, instance ID.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public interface ITextElement
	{
		Material sharedMaterial { get; }
		void Rebuild(CanvasUpdate update);
		int GetInstanceID();
	}
}
