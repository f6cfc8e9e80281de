// Does the Unity engine's part: builds the scenes in code, as their scene files would, runs frames of 1/30 s
// and hands typed lines to the scripts: wait S, swipe DX, show, or OBJECT MESSAGE [N].
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Length of one frame in seconds; `wait S` runs S divided by this, rounded, so wait 0.4 gives
    /// 12 frames.
    /// </summary>
    const float frame = 1 / 30f;

    /// <summary>
    /// Makes a named object at (x, y) with z left at zero; it joins GameObject.all at once, so the
    /// order of creation is the order in which show prints.
    /// </summary>
    static GameObject Crear(string nombre, float x = 0, float y = 0) =>
        new GameObject(nombre) { transform = { localPosition = new Vector3 { x = x, y = y } } };

    // Adds a component and sets its serialized fields by name, as Unity's scene loading does.
    static T Con<T>(GameObject objeto, params object[] campos) where T : new()
    {
        var c = objeto.AddComponent<T>();
        // campos alternates field name and value; GetField returns null for a name T lacks, so a
        // misspelt name fails with a NullReferenceException while the scene is built.
        for (int i = 0; i < campos.Length; i += 2)
            typeof(T).GetField((string)campos[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, campos[i + 1]);
        return c;
    }

    static GameObject ConGrupo(string nombre)
    {
        var o = Crear(nombre);
        o.AddComponent<CanvasGroup>();
        return o;
    }

    static void Pulsadores()
    {
        var camara = Crear("Camara", 0, 1);
        camara.AddComponent<AudioSource>();
        camara.AddComponent<AudioSource>();
        var script = Con<Camara>(camara, "TargetRojo", Crear("TargetRojo", -1), "TargetDorado", Crear("TargetDorado", 1),
            "sndRojo", new AudioClip { name = "rojo" }, "sndDorado", new AudioClip { name = "dorado" }, "sndAplausos", new AudioClip { name = "aplausos" });
        // For each colour, builds a button object at y 0.1 and an object named after the colour
        // that holds the Pulsador, both at that colour's x, -1 or 1, like the camera's targets;
        // lines such as "Rojo OnMouseDown" reach the latter.
        foreach (var (color, x) in new[] { ("Rojo", -1), ("Dorado", 1) })
        {
            var boton = Crear("Boton" + color, x, .1f);
            boton.AddComponent<Renderer>();
            Con<Pulsador>(Crear(color, x), "materialBola", new Material(), "boton", boton, "OnPulsarObjeto", camara, "OnPulsarMensaje", "Sonido" + color);
        }
        Con<InterfazPulsador>(Crear("Interfaz"), "icoPulsado", new GameObject[0], "camara", script,
            "btnMoverRojo", ConGrupo("BtnMoverRojo"), "btnMoverDorado", ConGrupo("BtnMoverDorado"), "negro", Con<CanvasGroup>(Crear("Negro")));
    }

    public static void Main(string[] args)
    {
        // Scenes are stored as builders that LoadScene runs after emptying GameObject.all, so the
        // objects of one scene are gone once another loads.
        SceneManager.scenes["Splash"] = () => Con<Splash>(Crear("Splash"), "fondo", Con<Image>(Crear("Fondo")),
            "logo1", Con<Image>(Crear("Logo1")), "logo2", Con<Image>(Crear("Logo2")), "logo3", Con<Image>(Crear("Logo3")));
        SceneManager.scenes["Menu"] = () =>
        {
            Con<InterfazMenu>(Crear("Menu"));
            for (int n = 1; n <= 4; n++)
                Con<BtnJugadores>(Crear("Jugadores" + n), "numero", n);
        };
        SceneManager.scenes["Pulsadores"] = Pulsadores;
        var fin = false;
        // Quitting only sets the flag, so the line being handled finishes and the loop stops
        // before reading another.
        Application.quitting += () => fin = true;
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Splash");
        string linea;
        while (!fin && (linea = Console.ReadLine()) != null)
        {
            // Every line, whatever its command, first advances one frame, so wait 0.4 takes 13
            // frames in all and show prints after one.
            Time.Frame(frame);
            var w = linea.Split(' ');
            switch (w[0])
            {
                case "wait":
                    for (var n = Math.Round(float.Parse(w[1]) / frame); n > 0; n--)
                        Time.Frame(frame);
                    break;
                case "swipe":
                    // A swipe is two frames: a touch at x 0 in its default Began phase, then the
                    // touch Moved to x DX; the touches are cleared afterwards.
                    Input.touches = new[] { new Touch() };
                    Time.Frame(frame);
                    Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = { x = float.Parse(w[1]) } } };
                    Time.Frame(frame);
                    Input.touches = new Touch[0];
                    break;
                case "show":
                    foreach (var o in GameObject.all)
                    {
                        var p = o.transform.localPosition;
                        // Alpha comes from a CanvasGroup, else from an Image's colour, else it
                        // stays null and prints as an empty column.
                        var alpha = o.GetComponent<CanvasGroup>()?.alpha ?? o.GetComponent<Image>()?.color.a;
                        Console.WriteLine($"{o.name} {o.activeSelf} {p.x:0.00} {p.y:0.00} {alpha:0.00}");
                    }
                    break;
                default:
                    // Any other line is OBJECT MESSAGE [N]; "Menu OnPulsarJugadores 3" sends 3 as
                    // an int, and a name that no object has makes Find return null and the call
                    // throw.
                    GameObject.Find(w[0]).SendMessage(w[1], w.Length > 2 ? int.Parse(w[2]) : null);
                    break;
            }
        }
    }
}
