using UnityEngine;

public class InterfazMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void OnPulsarJugadores(int numero)
    {
        // Set before loading so the next scene can read the count.
        Globales.numJugadores = numero;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Pulsadores");
    }
}
