/*
 * Unity component whose only member, Main, is empty and virtual, so subclasses can override it.
 */
using UnityEngine;
public class JSAsteroid3 : MonoBehaviour {
	public  virtual void  Main () {}
}
