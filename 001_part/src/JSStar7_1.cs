/*
 * Unity component declaring only an empty virtual Main and holding no state of its own.
 */
using UnityEngine;
public class JSStar7_1 : MonoBehaviour {
	public  virtual void  Main () {}
}
