/*
 * Plays scenes through Player.Main with scripted input lines and checks what it prints: sounds,
 * quality levels and the rows of show. Each test runs Jugar, which swaps the console's input and
 * output, and then picks columns out of the show rows with Columna.
 */
using Xunit;

// One class, so that the tests, which share the engine's static state, run one after another.
public class PlayerTests
{
    /// <summary>
    /// Main returns once the lines run out or the game quits; the console stays redirected
    /// afterwards, and the next call replaces it.
    /// </summary>
    static string Jugar(string escena, params string[] lineas)
    {
        var salida = new StringWriter();
        Console.SetOut(salida);
        Console.SetIn(new StringReader(string.Join("\n", lineas)));
        Player.Main(new[] { escena });
        return salida.ToString();
    }

    // Column i of the lines that `show` printed for the object so named.
    static string[] Columna(string salida, string nombre, int i) =>
        salida.Split('\n').Where(l => l.StartsWith(nombre + " ")).Select(l => l.Split(' ')[i]).ToArray();

    [Fact]
    public void SplashFadesInStaysThenFadesOutAndLoadsPulsadores()
    {
        var salida = Jugar("Splash", "wait 2.4", "show", "wait 1.3", "show");
        // Only one Logo3 row exists, because by the second show Pulsadores has been loaded and its
        // objects have replaced the splash ones.
        Assert.Equal(new[] { "1.00" }, Columna(salida, "Logo3", 4));
        Assert.Contains("Interfaz True", salida);
    }

    [Fact]
    public void MenuSetsThePlayersAndLoadsPulsadores()
    {
        Assert.Contains("Interfaz True", Jugar("Menu", "Menu OnPulsarJugadores 3", "show"));
        Assert.Equal(3, Globales.numJugadores);
        Assert.Contains("Interfaz True", Jugar("Menu", "Jugadores2 OnMouseDown", "show"));
        Assert.Equal(2, Globales.numJugadores);
    }

    [Fact]
    public void RedBuzzerSinksComesBackAndIgnoresClicksMeanwhile()
    {
        var salida = Jugar("Pulsadores", "Rojo OnMouseDown", "Rojo OnMouseDown", "wait 0.1", "show", "wait 0.4", "show", "Rojo OnMouseDown");
        Assert.Equal(new[] { "0.07", "0.10" }, Columna(salida, "BotonRojo", 3));
        // Splitting on the text and subtracting one counts its occurrences: the first and last
        // clicks sound, and the one during the sink does not.
        Assert.Equal(2, salida.Split("sound rojo").Length - 1);
    }

    [Fact]
    public void GoldenBuzzerPlaysItsClipThenTheApplauseHalfASecondLater()
    {
        var salida = Jugar("Pulsadores", "Dorado OnMouseDown", "wait 0.4", "show", "wait 0.2");
        Assert.StartsWith("sound dorado\nCamara", salida);
        Assert.EndsWith("sound aplausos\n", salida);
    }

    [Fact]
    public void MoveButtonsAndSwipesMoveTheCamera()
    {
        var salida = Jugar("Pulsadores", "Interfaz ClickOnMoverADorado", "wait 0.6", "show", "swipe 50", "wait 0.6", "show",
            "swipe 150", "wait 0.6", "show", "swipe -150", "wait 0.6", "show");
        Assert.Equal(new[] { "1.00", "1.00", "-1.00", "1.00" }, Columna(salida, "Camara", 2));
        Assert.Equal(new[] { "True", "True", "False", "True" }, Columna(salida, "BtnMoverRojo", 1));
        Assert.Equal(new[] { "False", "False", "True", "False" }, Columna(salida, "BtnMoverDorado", 1));
    }

    [Fact]
    public void PulsadoresFadesInPulsesTheMoveButtonsAndSwaysTheCamera()
    {
        var salida = Jugar("Pulsadores", "show", "wait 1", "show", "wait 1", "show", "wait 3", "show", "wait 5", "show");
        Assert.Equal(new[] { "0.97", "-0.00", "-0.00", "-0.00", "-0.00" }, Columna(salida, "Negro", 4));
        Assert.Equal(new[] { "0.03", "0.90", "0.17", "0.77", "0.30" }, Columna(salida, "BtnMoverDorado", 4));
        Assert.Equal(new[] { "0.00", "-0.00", "-0.00", "-0.01", "-0.00" }, Columna(salida, "Camara", 2));
    }

    [Fact]
    public void QualityTogglesAndSalirQuits()
    {
        // The output is exactly the two quality lines: Salir quits, so the show that follows is
        // never read.
        Assert.Equal("quality 4\nquality 2\n", Jugar("Pulsadores", "Interfaz ClickOnCalidad", "Interfaz ClickOnCalidad", "Interfaz ClickOnSalir", "show"));
    }
}
