/*
 * Declares a MonoBehaviour with a static Instance property, a delay constant for the first
 * notification, Unity lifecycle methods and push accept/reject methods, all of whose bodies are
 * empty.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class PushNotificationManager : MonoBehaviour
{
    public static PushNotificationManager Instance
    {
        get;
        private set;
    }

    /// -------- CONSTS -------- ///

    private const float TIME_FOR_FIRST_NOTIF = 2f;

    /// -------- METHODS -------- ///
    void Awake()
    {
    }

    void Start()
    {
    }

    void RejectPushNotifications()
    {
    }

    void AcceptPushNotifications()
    {
    }

    void OnApplicationPause(bool pause)
    {
    }
}
