using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Saves the record and the coins in a file under Application.persistentDataPath, and loads the
/// record when the game starts.
/// </summary>
public class CargarYGuardar : MonoBehaviour
{
    public static CargarYGuardar cargarYGuardar;

    [Serializable]
    private class DatosPartida
    {
        public float DistanciaRecord;
        public int Monedas;
    }

    private DatosPartida datos = new DatosPartida();
    private string rutaArchivo;

    void Awake()
    {
        cargarYGuardar = this;
        rutaArchivo = Path.Combine(Application.persistentDataPath, "partida.json");
    }

    // Runs after GameManager's Start on the same object, so the record can be shown at once.
    void Start()
    {
        if (File.Exists(rutaArchivo))
        {
            datos = JsonUtility.FromJson<DatosPartida>(File.ReadAllText(rutaArchivo));
        }
        GameManager.DistanciaRecord = datos.DistanciaRecord;
        GameManager.gameManager.ActualizarRecord();
    }

    public void GuardarJuegoPorDistancia(float DistanciaRecord)
    {
        datos.DistanciaRecord = DistanciaRecord;
        File.WriteAllText(rutaArchivo, JsonUtility.ToJson(datos));
    }

    public void GuardarJuegoPorMonedas(int Monedas)
    {
        datos.Monedas = Monedas;
        File.WriteAllText(rutaArchivo, JsonUtility.ToJson(datos));
    }

    public void BorrarJuego()
    {
        datos = new DatosPartida();
        File.Delete(rutaArchivo);
    }
}
