/*
 * Writes one line to, or reads the first line of, the file named by v, a path relative to the
 * working directory; lerArquivo returns null when reading fails or the file is empty.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class arquivo : MonoBehaviour
{
    public string v;
    public int grava;

    public arquivo()
    {
        v = "sena.txt";
    }

    public virtual int gravarArquivo(string texto)
    {
        StreamWriter writer = new StreamWriter(v);
        writer.WriteLine(texto);
        writer.Close();

        return 1;
    }

    public virtual string lerArquivo()
    {
        string str = null;

        try
        {
            StreamReader reader = new StreamReader(v);
            str = reader.ReadLine();
            reader.Close();
        }
        catch (Exception)
        {
        }

        return str;
    }
}
