// A plain stand-in for the engine's Netcode package: it starts once, as host or client, and connects to nothing.
using UnityEngine;

namespace Unity.Netcode;

public class NetworkManager : MonoBehaviour
{
    public static NetworkManager Singleton;
    private bool running;

    public NetworkManager() => Singleton = this;

    public bool StartHost() => !running && (running = true);
    public bool StartClient() => StartHost();
}

public class NetworkObject : MonoBehaviour
{
    public bool IsLocalPlayer;
}
