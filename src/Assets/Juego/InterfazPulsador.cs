/*
 * Runs the interface of the buttons scene. It fades in from a black overlay, makes both move
 * buttons pulse in and out, and turns horizontal swipes or button clicks into camera moves toward
 * the red or gold target. After each move, only the button for the other target stays active. It
 * also offers quit and a quality toggle.
 */
using UnityEngine;

public class InterfazPulsador : MonoBehaviour
{
    [SerializeField] GameObject[] icoPulsado;
    [SerializeField] Camara camara;

    [SerializeField] GameObject btnMoverRojo;
    [SerializeField] GameObject btnMoverDorado;

    [SerializeField] CanvasGroup negro;

    /// <summary>
    /// A touch beginning sets couldBeSwipe; a stationary touch or a detected swipe clears it.
    /// </summary>
    private bool couldBeSwipe;
    private Vector3 startPos;
    private float swipeStartTime;

    private bool aumentandoTransparencia;

    // Start is called before the first frame update
    void Start()
    {
        btnMoverRojo.SetActive(false);
        btnMoverDorado.SetActive(true);

        btnMoverRojo.GetComponent<CanvasGroup>().alpha = 0;
        btnMoverDorado.GetComponent<CanvasGroup>().alpha = 0;
        aumentandoTransparencia = true;
        negro.alpha= 1;
    }

    // Update is called once per frame
    void Update()
    {
        if(negro.alpha > 0)
        {
            negro.alpha -= Time.deltaTime;
        }

        if(aumentandoTransparencia)
        {
            btnMoverRojo.GetComponent<CanvasGroup>().alpha += Time.deltaTime;
            btnMoverDorado.GetComponent<CanvasGroup>().alpha += Time.deltaTime;
            // Only the red alpha is checked, since both alphas start at zero and change by the
            // same step.
            if(btnMoverRojo.GetComponent<CanvasGroup>().alpha >= 1)
            {
                aumentandoTransparencia = false;
            }
        }
        else
        {
            btnMoverRojo.GetComponent<CanvasGroup>().alpha -= Time.deltaTime;
            btnMoverDorado.GetComponent<CanvasGroup>().alpha -= Time.deltaTime;
            if(btnMoverRojo.GetComponent<CanvasGroup>().alpha <= 0)
            {
                aumentandoTransparencia = true;
            }
        }

        foreach (Touch touch in Input.touches)
        {
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    couldBeSwipe = true;
                    startPos = touch.position;
                    swipeStartTime = Time.time;
                    break;
                case TouchPhase.Stationary:
                    couldBeSwipe = false;
                    break;
            }

            // Measured from the most recent touch start. A finger going from x 300 to x 450 within
            // 2 s gives 150 > 100, which counts as a swipe.
            var swipeTime = Time.time - swipeStartTime;
            var swipeDist = Mathf.Abs(touch.position.x - startPos.x);

            if (couldBeSwipe && (swipeTime < 2f) && (swipeDist > 100f))
            {
                // It's a swipe
                couldBeSwipe = false;

                // Rightward movement goes to red, and leftward movement goes to gold.
                if (Mathf.Sign(touch.position.x - startPos.x) == 1)
                {
                    ClickOnMoverARojo();
                }
                else
                {
                    ClickOnMoverADorado();
                }
            }
        }
    }

    public void ClickOnMoverARojo()
    {
        camara.MoverARojo();
        btnMoverRojo.SetActive(false);
        btnMoverDorado.SetActive(true);
    }
    public void ClickOnMoverADorado()
    {
        camara.MoverADorado();
        btnMoverRojo.SetActive(true);
        btnMoverDorado.SetActive(false);
    }

    public void ClickOnSalir()
    {
        Application.Quit();
    }

    public void ClickOnCalidad()
    {
        // Switches between levels 4 and 2; any other level goes to 4.
        if(QualitySettings.GetQualityLevel() == 4)
        {
            QualitySettings.SetQualityLevel(2);
        }
        else
        {
            QualitySettings.SetQualityLevel(4);
        }
    }
}
