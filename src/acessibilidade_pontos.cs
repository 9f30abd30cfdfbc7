using UnityEngine;

public partial class acessibilidade
{
    /// <summary>
    /// Shows the scene's accessibility points while Config.acessibilidade is 1 and hides them while
    /// it is 0. A hidden point can no longer be found by its tag, so the points stay in pontos;
    /// points found by the tag (those of a newly loaded scene) take their place.
    /// </summary>
    public static int mostrar_pontos()
    {
        GameObject[] encontrados = GameObject.FindGameObjectsWithTag("acessibilidade");

        if ((pontos == null) || (encontrados.Length > 0))
        {
            pontos = encontrados;
        }

        foreach (GameObject ponto in pontos)
        {
            ponto.SetActive(Config.acessibilidade == 1);
        }

        return 1;
    }
}
