using UnityEngine;

public class DestruirTerreno : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D collision)
	{
	}
}
