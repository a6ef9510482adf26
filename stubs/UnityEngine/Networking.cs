// Stand-in for Unity's web requests: a real HTTP GET, done when the request is sent.
using System;
using System.Net.Http;

namespace UnityEngine.Networking;

public class UnityWebRequest
{
    private static readonly HttpClient client = new HttpClient();
    private string url;

    public bool isError;
    public string error;
    public DownloadHandler downloadHandler = new DownloadHandler();

    public static UnityWebRequest Get(string uri) => new UnityWebRequest { url = uri };

    public object Send()
    {
        try
        {
            downloadHandler.text = client.GetStringAsync(url).Result;
        }
        catch (Exception e)
        {
            isError = true;
            error = e.GetBaseException().Message;
        }
        return null;
    }
}

public class DownloadHandler
{
    public string text;
}
