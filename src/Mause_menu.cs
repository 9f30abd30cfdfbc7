/*
 * Runs on clickable building objects in the map scene. Hovering sets predio from the object's
 * name, and OnGUI then hides the system cursor, draws a hand image at the pointer and shows that
 * building's title at the top centre. Clicking stores the name with Util.definir_local and starts
 * an asynchronous scene load, after which OnGUI draws only the loading picture. Leaving the object
 * restores the cursor and clears predio.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Mause_menu : MonoBehaviour
{
    public int predio;
    public string aux;
    public bool carregando;
    public static int aux_loading;

    public Mause_menu()
    {
    }

    public virtual IEnumerator carrega(string sena)
    {
        // Yielding the AsyncOperation resumes the coroutine only after the load has finished.
        yield return Application.LoadLevelAsync(sena);
    }

    public virtual void OnGUI()
    {
        if (carregando)
        {
            aux_loading = Loading.logo();
            // The cursor is shown again here because the hover branch may have hidden it before
            // the click.
            Screen.showCursor = true;
        }
        else
        {
            if (predio != 0)
            {
                Texture2D mao = (Texture2D) Resources.Load("imagens/icons/hand-pointer-icon", typeof(Texture2D));
                GUI.depth = 0;
                // Input.mousePosition counts y from the bottom while GUI counts from the top,
                // hence Screen.height minus y.
                GUI.Label(new Rect(Input.mousePosition.x - 12f, (Screen.height - Input.mousePosition.y) - 10f, 32f, 35f), mao);
                Screen.showCursor = false;
            }

            // The title buttons are for display only; their click results are ignored.
            switch (predio)
            {
                case 1:
                    GUI.Button(new Rect((float) ((Screen.width / 2) - 130), 35f, 280f, 25f), "\n PR\x00c9DIO 16 \n");
                    break;

                case 2:
                    GUI.Button(new Rect((float) ((Screen.width / 2) - 130), 35f, 280f, 25f), "\n GIN\x00c1SIO DAS PISCINAS \n");
                    break;

                case 3:
                    GUI.Button(new Rect((float) ((Screen.width / 2) - 130), 35f, 280f, 25f), "\n EST\x00c1DIO OLÍMPICO \n");
                    break;

                case 4:
                    GUI.Button(new Rect((float) ((Screen.width / 2) - 130), 35f, 280f, 25f), "\n GIN\x00c1SIO DE ARENA \n");
                    break;

                case 5:
                    GUI.Button(new Rect((float) ((Screen.width / 2) - 130), 35f, 280f, 25f), "\n GIN\x00c1SIO DE GIN\x00c1STICA ART\x00cdSTICA \n");
                    break;
            }
        }
    }

    public virtual void OnMouseDown()
    {
        carregando = true;

        // All five names load the same scene and differ only in the location stored in
        // PlayerPrefs, which Posiciona_player reads back in its Start.
        switch (name)
        {
            case "predio_16":
                Util.definir_local("predio_16");
                StartCoroutine_Auto(carrega("16_complexo_taltezo_new"));
                return;

            case "piscinas":
                Util.definir_local("piscinas");
                StartCoroutine_Auto(carrega("16_complexo_taltezo_new"));
                return;

            case "campo":
                Util.definir_local("campo");
                StartCoroutine_Auto(carrega("16_complexo_taltezo_new"));
                return;

            case "quadra":
                Util.definir_local("quadra");
                StartCoroutine_Auto(carrega("16_complexo_taltezo_new"));
                return;

            case "ginastica":
                Util.definir_local("ginastica");
                StartCoroutine_Auto(carrega("16_complexo_taltezo_new"));
                return;
        }
    }

    public virtual void OnMouseExit()
    {
        Screen.showCursor = true;
        predio = 0;
    }

    public virtual void OnMouseOver()
    {
        aux = name;
        // Names map to 1 to 5 in the same order as the titles in OnGUI; any other name leaves
        // predio unchanged.
        switch (aux)
        {
            case "predio_16":
                predio = 1;
                break;

            case "piscinas":
                predio = 2;
                break;

            case "campo":
                predio = 3;
                break;

            case "quadra":
                predio = 4;
                break;

            case "ginastica":
                predio = 5;
                break;
        }
        Debug.Log(string.Empty + predio);
    }
}
