/*
 * Empty MonoBehaviour: no fields, and its constructor and Main do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class J_EasyButtonTemplate : MonoBehaviour
{
	public J_EasyButtonTemplate()
	{
	}

	public virtual void Main()
	{
	}
}
