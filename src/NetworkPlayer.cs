/*
 * At start, each non-local copy of a networked player turns off its camera and its look and move
 * control.
 */
using UnityEngine;
using Unity.Netcode;

public class NetworkPlayer : MonoBehaviour
{
    [SerializeField]
    private GameObject playerCamera;

    private void Start()
    {
        if (!GetComponent<NetworkObject>().IsLocalPlayer)
        {
            playerCamera.SetActive(false);
            GetComponent<FPSControl_transform>().enabled = false;
        }
    }
}
