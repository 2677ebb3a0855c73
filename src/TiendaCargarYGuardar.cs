/*
 * Saves and loads the shop's purchases as JSON in the app's persistent data folder. Each field of
 * a private record is copied to or from the TiendaScript static field of the same name by
 * reflection. Loading happens only on the first Cargar call of a process, whether or not a file
 * was found.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public class TiendaCargarYGuardar : MonoBehaviour
{
    [Serializable]
    private class DatosAGuardar
    {
        public int UltimaSkinSeleccionada;
        public bool Skin1Comprada;
        public bool Skin2Comprada;
        public bool Skin3Comprada;
        public bool Skin4Comprada;
        public bool Skin5Comprada;
        public bool Skin6Comprada;
        public bool Skin7Comprada;
        public bool Skin8Comprada;
        public bool Skin9Comprada;
        public bool Skin10Comprada;
        public bool AnunciosEliminadosComprado;
    }

    private string rutaArchivo;

    private static bool primeraVez;

    private void Awake()
    {
        // Guardar and Cargar rely on this path, so they must run after Awake.
        rutaArchivo = Path.Combine(Application.persistentDataPath, "tienda.json");
    }

    /// <summary>
    /// Each field of DatosAGuardar holds the TiendaScript static of the same name.
    /// </summary>
    public void Guardar(TiendaScript tiendaScript)
    {
        DatosAGuardar datos = new DatosAGuardar();
        foreach (FieldInfo campo in typeof(DatosAGuardar).GetFields())
        {
            // Each record field needs a public static field of that name and type on TiendaScript.
            // GetField returns null for a missing one, and the call then throws.
            campo.SetValue(datos, typeof(TiendaScript).GetField(campo.Name).GetValue(null));
        }
        File.WriteAllText(rutaArchivo, JsonUtility.ToJson(datos));
    }

    /// <summary>
    /// Loads the purchases once a process; later scenes keep them in TiendaScript's statics.
    /// </summary>
    public void Cargar()
    {
        if (primeraVez && File.Exists(rutaArchivo))
        {
            DatosAGuardar datos = JsonUtility.FromJson<DatosAGuardar>(File.ReadAllText(rutaArchivo));
            foreach (FieldInfo campo in typeof(DatosAGuardar).GetFields())
            {
                typeof(TiendaScript).GetField(campo.Name).SetValue(null, campo.GetValue(datos));
            }
        }
        primeraVez = false;
    }

    static TiendaCargarYGuardar()
    {
        primeraVez = true;
    }
}
