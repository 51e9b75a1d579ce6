/*
 * Keeps this component's game object alive across scene loads.
 */
using UnityEngine;
[System.Serializable]
public class CarryToNewScene : MonoBehaviour
{
	public virtual void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	public virtual void Main()
	{
	}
}
