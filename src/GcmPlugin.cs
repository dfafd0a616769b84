/*
 * On Start, calls CheckID, which calls the empty RequestRegID.
 */
using UnityEngine;

public class GcmPlugin : MonoBehaviour{

	void Start(){
		CheckID();
	}

	private void CheckID(){
		RequestRegID();
	}

	private void RequestRegID(){
	}
}
