using UnityEngine;

/// <summary>
/// Sits on a ground template to merge its child meshes into one for drawing. Meshes are the
/// renderer's business, which the engine owns; here combining changes nothing.
/// </summary>
public class CombineChildrenExtended : MonoBehaviour
{
	public void Combine()
	{
	}
}
