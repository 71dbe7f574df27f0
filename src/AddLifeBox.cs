/*
 * Unity component with empty Start and Update hooks, so attaching it adds no behaviour.
 */
using UnityEngine;

public class AddLifeBox : MonoBehaviour 
{

	void Start ()
    {
	
	}
	
	void Update () 
    {
	
	}
}
