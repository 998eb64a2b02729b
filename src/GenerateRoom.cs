/*
 * Holds an opening direction value per room; Update does nothing.
 */
using UnityEngine;

public class GenerateRoom : MonoBehaviour
{
    public int OpenDirection;

    void Update()
    {
    }
}
