// O exemplo: começa na cena Abertura numa tela de 1024x768 e lê um comando por linha; cada comando
// roda o seu quadro e mais um e mostra o que a tela desenhou.
using System;
using System.Globalization;
using UnityEngine;

public static class Programa
{
    public static void Main()
    {
        // Scenes must be registered first, because Boot builds the start scene by calling the
        // action registered under its name.
        Cenas.Registrar();
        Engine.Boot("Abertura", 1024, 768);
        // Prints the opening screen before any input is read; the two frames let Start and the
        // first OnGUI pass run.
        Executar("espera 2");
        string linha;
        // The loop ends at the end of input, when a script calls Application.Quit (which sets
        // QuitRequested), or when Executar returns false for "sair".
        while (!Engine.QuitRequested && ((linha = Console.ReadLine()) != null) && Executar(linha))
        {
        }
    }

    /// <summary>Roda um comando digitado; dá false para "sair".</summary>
    public static bool Executar(string linha)
    {
        // Repeated spaces give no empty parts; an empty line gives an empty array, which reaches
        // the default case and prints the usage.
        string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Two frames by default, because a scene load asked for in one frame's OnGUI completes
        // only at the end of the next frame. For example, a click in frame 5 requests the load,
        // and the new scene is built at the end of frame 6.
        int quadros = 2;
        try
        {
            switch (partes.Length > 0 ? partes[0] : "")
            {
                case "sair":
                    return false;
                // The guard sends "clique X Y" to a screen click. Any other "clique" is an object
                // click, and a bare "clique" throws IndexOutOfRange, which prints the usage.
                case "clique" when partes.Length == 3:
                    Engine.Click(Numero(partes[1]), Numero(partes[2]));
                    break;
                case "clique":
                    Engine.ClickObject(Engine.Find(partes[1]));
                    break;
                case "mouse":
                    Engine.PointAt(partes.Length > 1 ? Engine.Find(partes[1]) : null);
                    break;
                case "anda":
                    // With no active object tagged Player, the NullReferenceException is caught
                    // below and the usage is printed.
                    GameObject.FindWithTag("Player").transform.position = new Vector3(Numero(partes[1]), Numero(partes[2]), Numero(partes[3]));
                    break;
                case "espera":
                    // "espera 0" runs no frame and only prints the current screen.
                    quadros = int.Parse(partes[1]);
                    break;
                case "objetos":
                    break;
                default:
                    throw new FormatException();
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
        {
            // Bad numbers, missing arguments and unknown commands print the usage and run no
            // frame.
            Console.WriteLine("comandos: clique X Y | clique NOME | mouse [NOME] | anda X Y Z | espera N | objetos | sair");
            return true;
        }

        for (int i = 0; i < quadros; i++)
        {
            Engine.Frame();
        }

        Console.WriteLine(Screen.showCursor ? "-- tela (cursor visível)" : "-- tela (cursor oculto)");
        foreach (Engine.GuiCall chamada in Engine.Drawn)
        {
            // Splitting on a null separator cuts at any whitespace, so a multi-line label prints
            // on one line. A call without text shows its texture name in brackets.
            string conteudo = chamada.Text != null ? "\"" + string.Join(" ", chamada.Text.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries)) + "\"" : "[" + chamada.Texture + "]";
            Console.WriteLine($"   {chamada.Kind} {Texto(chamada.Rect.x)},{Texto(chamada.Rect.y)} {Texto(chamada.Rect.width)}x{Texto(chamada.Rect.height)} {conteudo}");
        }

        // partes[0] exists here, because an empty line already returned through the catch.
        if (partes[0] == "objetos")
        {
            foreach (GameObject objeto in Engine.Objects)
            {
                Vector3 p = objeto.transform.position;
                Console.WriteLine($"   {objeto.name} [{objeto.tag}] {(Engine.IsActive(objeto) ? "ativo" : "inativo")} posição ({Texto(p.x)}, {Texto(p.y)}, {Texto(p.z)}) rotação Y {Texto(Engine.AngleY(objeto.transform))}");
            }
        }

        return true;
    }

    /// <summary>
    /// Invariant culture makes "36213.77" parse the same whatever the system locale.
    /// </summary>
    static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

    /// <summary>
    /// Up to two decimals, so 157.0512 prints as "157.05" and 512.0 prints as "512".
    /// </summary>
    static string Texto(float valor) => valor.ToString("0.##", CultureInfo.InvariantCulture);
}
