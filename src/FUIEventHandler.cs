/*
 * Serializable pair of a target GameObject and a method name string.
 */
using UnityEngine;
using System;

[Serializable]
public class FUIEventHandler
{
	public GameObject _Target;
	public string _Method;
}
