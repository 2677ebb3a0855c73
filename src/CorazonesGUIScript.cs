/*
 * Keeps nine heart objects in step with the player's Vida: ActualizarCorazones waits 0.1 seconds,
 * then QuitarCorazones shows the first Vida hearts and hides the rest.
 */
using UnityEngine;

public class CorazonesGUIScript : MonoBehaviour
{
    public static CorazonesGUIScript corazonesGUIScript;


    public GameObject Corazon1, Corazon2, Corazon3, Corazon4,Corazon5,Corazon6
        ,Corazon7,Corazon8,Corazon9;


    void Start()
    {
        corazonesGUIScript = this;
        

    }

  
    public void ActualizarCorazones(int Corazones)
    {
        // The argument is unused; the count is read from PlayerController when the delayed call
        // runs.
        Invoke("QuitarCorazones", 0.10f);
    }

    /// <summary>
    /// Shows as many hearts as the player has, never more than Vida.
    /// </summary>
    void QuitarCorazones()
    {
        int vida = FindObjectOfType<PlayerController>().Vida;
        GameObject[] corazones = { Corazon1, Corazon2, Corazon3, Corazon4, Corazon5, Corazon6, Corazon7, Corazon8, Corazon9 };
        for (int i = 0; i < corazones.Length; i++)
        {
            // With Vida 3, hearts 1 to 3 show and 4 to 9 hide; Vida of zero or less hides all.
            corazones[i].SetActive(i < vida);
        }
    }
}
