/*
 * Empty MonoBehaviour: no fields, and its constructor and Main do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class J_EasyJoystickTemplate : MonoBehaviour
{
	public J_EasyJoystickTemplate()
	{
	}

	public virtual void Main()
	{
	}
}
