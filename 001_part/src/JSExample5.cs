/*
 * Unity component with no state and an empty virtual Main that subclasses may override.
 */
using UnityEngine;
public class JSExample5 : MonoBehaviour {
	public  virtual void  Main () {}
}
