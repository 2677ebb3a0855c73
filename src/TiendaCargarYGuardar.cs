using System;
using UnityEngine;

public class TiendaCargarYGuardar : MonoBehaviour
{
    /// <summary>
    /// Serializable so the nested type can be written and read as one unit; renaming or removing a
    /// field changes what a stored copy holds.
    /// </summary>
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

    /// <summary>
    /// Static, so one value is shared by every instance and kept across scene loads for the life of
    /// the process.
    /// </summary>
    private static bool primeraVez;

    private void Awake()
    {
    }

    public void Guardar(TiendaScript tiendaScript)
    {
    }

    public void Cargar()
    {
    }

    static TiendaCargarYGuardar()
    {
    }
}
