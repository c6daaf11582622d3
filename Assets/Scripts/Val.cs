/*
 * Resets the Slider on the same object to 0 whenever a drag on it ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Val : MonoBehaviour, IEndDragHandler
{
	Slider me;
void Awake()
{
me = gameObject.GetComponent<Slider>();
}

public void OnEndDrag(PointerEventData data)
{
		me.value = 0;
	}
}
