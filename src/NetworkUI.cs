/*
 * Starts Netcode as host or client from the menu buttons. On success it hides the button panel and
 * the menu camera; on failure it only logs.
 */
using UnityEngine;
using UnityEngine.UI;
using Unity.Netcode;

public class NetworkUI : MonoBehaviour
{
    public Button Host_button;
    public Button Join_button;

    public GameObject ButtonsPanel;
    public GameObject Camera_Menu;

    public void Host()
    {
        // A host runs the server and a local client together.
        if (NetworkManager.Singleton.StartHost())
        {
            OnSuccess();
            Debug.Log("Hosted successfully!");
        } else
        {
            Debug.Log("Host failure!");
        }
    }

    public void Join()
    {
        if (NetworkManager.Singleton.StartClient())
        {
            OnSuccess();
            Debug.Log("Joined successfully!");
        } else
        {
            Debug.Log("Join failure!");
        }
    }

    /// <summary>
    /// Shared by Host and Join, and runs before the success log.
    /// </summary>
    public void OnSuccess()
    {
        ButtonsPanel.SetActive(false);
        Camera_Menu.SetActive(false);
    }

    public void ConnectToServer()
    {
    }
}
