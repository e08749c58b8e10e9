/*
 * Draws an editor gizmo for a scene object. The gizmo is an optional translucent sphere plus three
 * colored arrows along the object's local forward, up and right axes. Every size is a multiple of
 * gizmoSize, so that one field resizes the whole marker. Main does nothing.
 */
using UnityEngine;
using System;

[Serializable]
public partial class ControlPoint : MonoBehaviour
{
	/// <summary>
	/// Length of each axis arrow in world units; it also multiplies sphereScale to give the sphere
	/// radius.
	/// </summary>
	public float gizmoSize;
	public bool spherePoint;
	public Color sphereColor;
	public float sphereScale;

	public ControlPoint()
	{
		gizmoSize = 0.5f;
		spherePoint = true;
		// Black at 0.1 alpha, so the sphere stays mostly see-through and the arrows remain visible
		// through it.
		sphereColor = new Color(0f, 0f, 0f, 0.1f);
		sphereScale = 0.1f;
	}

	public virtual void OnDrawGizmos()
	{
		// Skips all drawing while the component is disabled.
		if (!this.enabled) return;
		if (spherePoint)
		{
			Gizmos.color = sphereColor;
			// Radius is sphereScale * gizmoSize; with the defaults that is 0.1 * 0.5 = 0.05 units.
			Gizmos.DrawSphere(transform.position, sphereScale * gizmoSize);
		}
		//forward
		Gizmos.color = Color.blue;
		Gizmos.DrawLine(transform.position, transform.position + transform.forward * gizmoSize * 1f);
		// Each arrowhead is four lines from the tip back to a point 0.8 along the shaft, offset by
		// 0.2 * gizmoSize along each of the other two axes. With gizmoSize 0.5, the tip is 0.5 out
		// and the barbs end 0.4 along and 0.1 off the shaft.
		Gizmos.DrawLine(transform.position + transform.forward * gizmoSize * 1f, transform.position + transform.forward * gizmoSize * 0.8f + transform.up * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.forward * gizmoSize * 1f, transform.position + transform.forward * gizmoSize * 0.8f - transform.up * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.forward * gizmoSize * 1f, transform.position + transform.forward * gizmoSize * 0.8f + transform.right * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.forward * gizmoSize * 1f, transform.position + transform.forward * gizmoSize * 0.8f - transform.right * gizmoSize * 0.2f);
		//up
		Gizmos.color = Color.green;
		// Up axis in green and right axis in red, matching the forward arrow's pattern.
		Gizmos.DrawLine(transform.position, transform.position + transform.up * gizmoSize);
		Gizmos.DrawLine(transform.position + transform.up * gizmoSize * 1f, transform.position + transform.up * gizmoSize * 0.8f + transform.forward * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.up * gizmoSize * 1f, transform.position + transform.up * gizmoSize * 0.8f - transform.forward * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.up * gizmoSize * 1f, transform.position + transform.up * gizmoSize * 0.8f + transform.right * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.up * gizmoSize * 1f, transform.position + transform.up * gizmoSize * 0.8f - transform.right * gizmoSize * 0.2f);
		//right
		Gizmos.color = Color.red;
		Gizmos.DrawLine(transform.position, transform.position + transform.right * gizmoSize);
		Gizmos.DrawLine(transform.position + transform.right * gizmoSize * 1f, transform.position + transform.right * gizmoSize * 0.8f + transform.up * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.right * gizmoSize * 1f, transform.position + transform.right * gizmoSize * 0.8f - transform.up * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.right * gizmoSize * 1f, transform.position + transform.right * gizmoSize * 0.8f + transform.forward * gizmoSize * 0.2f);
		Gizmos.DrawLine(transform.position + transform.right * gizmoSize * 1f, transform.position + transform.right * gizmoSize * 0.8f - transform.forward * gizmoSize * 0.2f);
	}

	public virtual void Main()
	{
	}
}
