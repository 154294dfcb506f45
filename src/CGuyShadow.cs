/*
 * Each physics step places this object on x 8 units to the right of the guy's body.
 */
using UnityEngine;

public class CGuyShadow : CInteractionBase
	{
	void FixedUpdate()
		{
		transform.position = transform.position.WithX(_GameLogic._Guy._Body.transform.position.x + 8f);
		}
	}
