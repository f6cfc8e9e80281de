/*
 * Drives the camera. It sways back and forth on a looping ping-pong tween and glides to the x of
 * the red or gold target when asked, then resumes swaying. It also plays sounds, and the gold
 * sound schedules an applause clip half a second later. Callers use MoverARojo, MoverADorado,
 * SonidoRojo and SonidoDorado, and Update runs the applause countdown.
 */
using UnityEngine;

public class Camara : MonoBehaviour
{
    [SerializeField]GameObject TargetRojo;
    [SerializeField]GameObject TargetDorado;

    [SerializeField] AudioClip sndRojo;
    [SerializeField] AudioClip sndDorado;
    [SerializeField] AudioClip sndAplausos;
    /// <summary>
    /// Seconds left before the applause plays; zero or below means none is pending.
    /// </summary>
    float tiempoAplausos;

    AudioSource sonido;
    AudioSource sonidoSecundario;

    // Start is called before the first frame update
    void Start()
    {
        // Needs at least two AudioSource components on this object; the one at index 1 plays only
        // the applause.
        sonido = GetComponents<AudioSource>()[0];
        sonidoSecundario = GetComponents<AudioSource>()[1];
        Oscilar();
        tiempoAplausos = 0;
    }

    private void Oscilar()
    {
        iTween.MoveTo(
            gameObject,
            iTween.Hash("x", transform.localPosition.x - .01,
                        "speed", .002,
                        "easetype", iTween.EaseType.easeInOutQuad,
                        "looptype", iTween.LoopType.pingPong));
    }

    public void SonidoRojo()
    {
        sonido.PlayOneShot(sndRojo);
    }

    public void SonidoDorado()
    {
        sonido.PlayOneShot(sndDorado);
        // Arms the applause delay; at 60 fps it runs out after about 30 frames.
        tiempoAplausos = .5f;
    }

    public void MoverARojo()
    {
        iTween.MoveTo(gameObject,
        iTween.Hash("x", TargetRojo.transform.localPosition.x,
                        "time", .5,
                        "easetype", iTween.EaseType.easeOutCubic,
                        "oncompletetarget", gameObject,
                        "oncomplete", "Oscilar"));
    }

    public void MoverADorado()
    {
        iTween.MoveTo(gameObject,
        iTween.Hash("x", TargetDorado.transform.localPosition.x,
                        "time", .5,
                        "easetype", iTween.EaseType.easeOutCubic,
                        "oncompletetarget", gameObject,
                        "oncomplete", "Oscilar"));
    }

    // Update is called once per frame
    void Update()
    {
        if(tiempoAplausos > 0)
        {
            tiempoAplausos -= Time.deltaTime;
            // Fires once, on the frame the countdown crosses zero, because the outer check fails
            // after that.
            if(tiempoAplausos <= 0)
            {
                sonidoSecundario.PlayOneShot(sndAplausos);
            }
        }
    }
}
