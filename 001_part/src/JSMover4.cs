/*
 * Unity component whose empty virtual Main leaves all behaviour to any overriding subclass.
 */
using UnityEngine;
public class JSMover4 : MonoBehaviour {
	public  virtual void  Main () {}
}
