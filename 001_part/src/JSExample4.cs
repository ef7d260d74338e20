/*
 * Unity component holding three Inspector-editable zoom settings and an empty virtual Main.
 */
using UnityEngine;
public class JSExample4 : MonoBehaviour {
	/// <summary>
	/// Public fields are serialized, so values set in the Inspector replace these defaults; by
	/// default zoomMin (-2.5) is below zoomMax (-1.0).
	/// </summary>
	public float zoomSpeed = 4.0f, zoomMin = -2.5f, zoomMax = -1.0f;
	public virtual void Main () {
	}
}
