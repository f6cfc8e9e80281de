/*
 * Fades a background and three logos in over about one second, holds them for 1.5 s, then fades
 * them out and loads the "Pulsadores" scene. Update advances the estado counter through these
 * phases.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour {

	public Image fondo;
	public Image logo1;
	public Image logo2;
	public Image logo3;

	private Color auxColor;

	private int estado;
	private float tiempo;

	void Awake() {

	}

	void Start() {
		auxColor = fondo.color;
		auxColor.a = 0f;
		fondo.color = auxColor;

		// The logos take the background's full color, RGB included, not just its alpha.
		logo3.color = logo2.color = logo1.color = auxColor;

		estado = 0;
	}

	void Update() {
		switch (estado) {
		// fade in
		case 0:
			auxColor = fondo.color;
			// Alpha changes by deltaTime each frame, so each fade lasts about one second at any
			// frame rate.
			auxColor.a += Time.deltaTime;
			fondo.color = auxColor;

			logo3.color = logo2.color = logo1.color = auxColor;

			auxColor = fondo.color;
			if (auxColor.a >= 1f) {
				tiempo = 0f;
				estado++;
			}
			break;

			// idle
		case 1:
			tiempo += Time.deltaTime;

			if (tiempo >= 1.5f) {
				estado++;
			}
			break;

			// fade out
		case 2:
			auxColor = fondo.color;
			auxColor.a -= Time.deltaTime;
			fondo.color = auxColor;

			logo3.color = logo2.color = logo1.color = auxColor;

			auxColor = fondo.color;
			if (auxColor.a <= 0f) {
				// Moving estado to 3 matches no case, so LoadScene is called only once.
				estado++;
				SceneManager.LoadScene("Pulsadores");
			}
			break;
		}
	}
}
