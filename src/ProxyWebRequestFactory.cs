using System;
using System.Net;
using SelveDex;

/// <summary>
/// Creates the web requests of the updater with the proxy stored in the config (MainClass.GetProxy):
/// the stored host and port while the proxy is switched on, else a direct connection.
/// </summary>
public static class ProxyWebRequestFactory
{
	public static HttpWebRequest CreateProxyHttpRequest(string theUrl)
	{
		HttpWebRequest aRequest = (HttpWebRequest)WebRequest.Create(theUrl);

		bool aUseProxy;
		string aProxyHost;
		int aProxyPort;
		MainClass.GetProxy(out aUseProxy, out aProxyHost, out aProxyPort);

		if (aUseProxy && !string.IsNullOrEmpty(aProxyHost))
		{
			aRequest.Proxy = new WebProxy(aProxyHost, aProxyPort);
		}
		else
		{
			aRequest.Proxy = null;
		}
		return aRequest;
	}
}
