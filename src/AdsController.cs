/*
 * Declares a MonoBehaviour component that holds no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdsController : MonoBehaviour
{
}
