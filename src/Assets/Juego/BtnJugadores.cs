using UnityEngine;
using UnityEngine.SceneManagement;

public class BtnJugadores : MonoBehaviour
{
    [SerializeField] int numero;

    private void OnMouseDown()
    {
        Globales.numJugadores = numero;
        // Store the count before loading, because the static value outlives the scene change and
        // the Pulsadores scene starts with it already set.
        SceneManager.LoadScene("Pulsadores");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
