using UnityEngine;
using UnityEngine.UI;

public class CorazonesGUIScript : MonoBehaviour
{
    public static CorazonesGUIScript corazonesGUIScript;


    public GameObject Corazon1, Corazon2, Corazon3, Corazon4,Corazon5,Corazon6
        ,Corazon7,Corazon8,Corazon9;


    void Start()
    {
        // Static instance is set in Start, so other scripts can reach it only after this object
        // has started.
        corazonesGUIScript = this;
        

    }

  
    public void ActualizarCorazones(int Corazones)
    {
        // The refresh runs 0.1 s later; the count passed in is not used here.
        Invoke("QuitarCorazones", 0.10f);
    }
}
