/*
 * Empty component that declares nothing beyond being a MonoBehaviour.
 */
using UnityEngine;

[System.Serializable]
public class CarsEmitterHolderBBAA : MonoBehaviour
{
}
