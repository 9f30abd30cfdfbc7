/*
 * Moves the player to a start spot chosen in an earlier scene. Start reads the name that
 * Util.definir_local stored under the PlayerPrefs key "local". The first OnGUI call that sees one
 * of five known names finds the object tagged Player and sets its rotation and position. A match
 * also sets definiu_local and stores an empty name, so the next load of this scene keeps the
 * scene's own player placement unless a new name is stored.
 */
using System;
using UnityEngine;

[Serializable]
public class Posiciona_player : MonoBehaviour
{
    public GameObject player;
    public int arq;
    public static string senas;
    public bool definiu_local;
    public int predio;
    public string local;

    public Posiciona_player()
    {
    }

    public virtual void OnGUI()
    {
        // Names of length 0 or 1 skip placement. An unknown longer name leaves definiu_local
        // false, so it is logged again on every OnGUI call.
        if (!definiu_local && (local.Length > 1))
        {
            Debug.Log("LOCAL:" + local);

            if (local == "predio_16")
            {
                definiu_local = true;
                player = GameObject.FindWithTag("Player");
                // Each spot sets only the yaw, a rotation about the y axis, together with a fixed
                // world position.
                player.transform.rotation = Quaternion.Euler(0f, 238.95f, 0f);
                player.transform.position = new Vector3(36500.86f, 85251.42f, 30682.39f);
                Util.definir_local(string.Empty);
            }

            if (local == "ginastica")
            {
                definiu_local = true;
                player = GameObject.FindWithTag("Player");
                player.transform.rotation = Quaternion.Euler(0f, 149.7f, 0f);
                player.transform.position = new Vector3(35896.05f, 85238.74f, 30863.32f);
                Util.definir_local(string.Empty);
            }

            if (local == "campo")
            {
                definiu_local = true;
                player = GameObject.FindWithTag("Player");
                player.transform.rotation = Quaternion.Euler(0f, 334.45f, 0f);
                player.transform.position = new Vector3(36177.88f, 85240.64f, 30986.4f);
                Util.definir_local(string.Empty);
            }

            if (local == "quadra")
            {
                definiu_local = true;
                player = GameObject.FindWithTag("Player");
                player.transform.rotation = Quaternion.Euler(0f, 240.9f, 0f);
                player.transform.position = new Vector3(36156.16f, 85239.28f, 30756.88f);
                Util.definir_local(string.Empty);
            }

            if (local == "piscinas")
            {
                Debug.Log("Posicionei piscina");
                definiu_local = true;
                player = GameObject.FindWithTag("Player");
                player.transform.rotation = Quaternion.Euler(0f, 157.05f, 0f);
                player.transform.position = new Vector3(36213.77f, 85249.73f, 30764.14f);
                Util.definir_local(string.Empty);
            }
        }
    }

    public virtual void Start()
    {
        Screen.showCursor = true;
        // GetString returns an empty string when the key is absent, which the Length check in
        // OnGUI treats as no location.
        local = PlayerPrefs.GetString("local");
    }
}
