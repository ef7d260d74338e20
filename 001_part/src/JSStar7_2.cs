/*
 * Unity component with an empty virtual Main, so calling it does nothing unless overridden.
 */
using UnityEngine;
public class JSStar7_2 : MonoBehaviour {
	public  virtual void  Main () {}
}
