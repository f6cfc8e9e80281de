/*
 * Holds the chosen player count in a static field shared across scenes.
 */
using UnityEngine;

public class Globales
{
    public static int numJugadores = 0;

    public Globales()
    {
    }
}
