/*
 * Sinks the button object 0.03 units over 0.2 s with iTween when clicked, sends the configured
 * message to the target object, then raises the button back and allows another press. Pulsar,
 * Pulsar_2 and Pulsar_3 chain through iTween oncomplete callbacks sent to this object, and
 * pulsando blocks new clicks until the chain ends.
 */
using UnityEngine;

public class Pulsador : MonoBehaviour {

	[SerializeField]
	private Material materialBola;
	[SerializeField]
	private GameObject boton;
	[SerializeField]
	private GameObject OnPulsarObjeto;
	[SerializeField]
	private string OnPulsarMensaje;

	private Vector3 posIniBoton;

	private bool pulsando;

	void Start () {
		boton.GetComponent<Renderer>().material = materialBola;
		posIniBoton = boton.transform.localPosition;

		pulsando = false;
	}

	void OnMouseDown () {
		if (pulsando == false)
			Pulsar ();
	}

	/// <summary>
	/// Pulsar does not check pulsando itself, so only mouse clicks are blocked during the
	/// animation.
	/// </summary>
	public void Pulsar () {
		pulsando = true;
		iTween.MoveTo (boton, iTween.Hash ("y", posIniBoton.y - 0.03, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuint, "oncomplete", "Pulsar_2", "oncompletetarget", this.gameObject));

		if (OnPulsarObjeto != null)
			OnPulsarObjeto.SendMessage (OnPulsarMensaje);
	}

	private void Pulsar_2 () {
		iTween.MoveTo (boton, iTween.Hash ("y", posIniBoton.y, "time", 0.2f, "easetype", iTween.EaseType.easeInQuint, "oncomplete", "Pulsar_3", "oncompletetarget", this.gameObject));	
	}

	private void Pulsar_3 () {
		pulsando = false;
	}
}
