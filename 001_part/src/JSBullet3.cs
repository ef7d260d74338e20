/*
 * Unity component declaring only an empty virtual Main, so calling it has no effect.
 */
using UnityEngine;
public class JSBullet3 : MonoBehaviour {
	public  virtual void  Main () {}
}
