/*
 * Empty MonoBehaviour: no fields, and its constructor and Main do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class J_EasyTouchTemplate : MonoBehaviour
{
	public J_EasyTouchTemplate()
	{
	}

	public virtual void Main()
	{
	}
}
