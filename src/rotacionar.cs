/*
 * Spins the object about its local Y axis at 15 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class rotacionar : MonoBehaviour
{
    void Update() => transform.Rotate(0f, Time.deltaTime * 15f, 0f);
}
