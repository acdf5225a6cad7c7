using System;
using System.Collections.Generic;
using System.Net;
using GalbeRo.Extensions;
using System.IO;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace GalbeRo.Web { public static class RequestHelper {
	private static readonly Random random = new Random();

	private static int itsTimeout;
	private static ICredentials itsCredentials;
	public static string UserAgent;
	private static bool itsSettingsLoaded;
	private static string itsSubnet;
	private static Dictionary<int, string> itsUserAgents;
	private static Random rnd;

	public static int Timeout {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return itsTimeout;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			itsTimeout = value;
		}
	}

	public static ICredentials Credentials {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return itsCredentials;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			itsCredentials = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static RequestHelper()
	{
		UserAgent = string.Format(GetString(11654), new object[] { random.Next(10, 39), random.Next(1, 10), random.Next(DateTime.Today.Year - 4, DateTime.Today.Year), random.Next(12), random.Next(30) });
		itsSettingsLoaded = false;
		itsSubnet = GetString(11830);
		itsUserAgents = new Dictionary<int, string>();
		rnd = new Random();
		Timeout = 10000;
		LoadSettings();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static byte[] FetchImage(HttpWebRequest webRequest)
	{
		HttpWebResponse httpWebResponse = webRequest.GetSyncResponse(Timeout);
		try
		{
			if (httpWebResponse == null)
			{
				throw new WebException(GetString(11898), null);
			}
			if (httpWebResponse.ContentType == "" || httpWebResponse.ContentType.StartsWith(GetString(11976), StringComparison.OrdinalIgnoreCase))
			{
				using (Stream stream = httpWebResponse.GetResponseStream())
				{
					return Utilities.ReadFully(stream);
				}
			}
			throw new WebResponseFormatException(GetErrorMessage(httpWebResponse, webRequest.RequestUri.AbsoluteUri), null);
		}
		finally
		{
			if (httpWebResponse != null)
			{
				((IDisposable)httpWebResponse).Dispose();
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static byte[] FetchImage(Uri uri)
	{
		if (uri.ToString().ToLower().Contains(GetString(11990)))
		{
			uri = new Uri(uri.ToString() + itsSubnet);
		}
		HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
		if (Credentials == null)
		{
			httpWebRequest.UseDefaultCredentials = true;
		}
		else
		{
			httpWebRequest.Credentials = Credentials;
		}
		httpWebRequest.UserAgent = UserAgent;
		if (uri.ToString().ToLower().Contains(GetString(12010)))
		{
			httpWebRequest.Referer = GetString(12026);
		}
		else if (uri.ToString().ToLower().Contains(GetString(12080)))
		{
			httpWebRequest.Referer = GetString(12110);
		}
		else if (uri.ToString().ToLower().Contains(GetString(12172)))
		{
			httpWebRequest.Referer = GetString(12200);
		}
		else if (uri.ToString().ToLower().Contains(GetString(11990)))
		{
			httpWebRequest.Referer = GetString(12260);
			httpWebRequest.Accept = GetString(12320);
			httpWebRequest.KeepAlive = true;
			httpWebRequest.Headers.Add(GetString(12330), GetString(12364));
			httpWebRequest.Headers.Add(GetString(12394), GetString(12428));
			httpWebRequest.Headers.Add(GetString(12452), itsUserAgents[rnd.Next(0, Math.Min(7, itsUserAgents.Count))]);
		}
		return FetchImage(httpWebRequest);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void LoadSettings()
	{
		if (!itsSettingsLoaded)
		{
			try
			{
				itsUserAgents = new Dictionary<int, string>();
				itsUserAgents.Add(0, GetString(12468));
				itsUserAgents.Add(1, GetString(12590));
				itsUserAgents.Add(2, GetString(12710));
				itsUserAgents.Add(3, GetString(12828));
				itsUserAgents.Add(4, GetString(12948));
				itsUserAgents.Add(5, GetString(13068));
				itsUserAgents.Add(6, GetString(13186));
				itsUserAgents.Add(7, GetString(13306));
				string settingsUrl = GetString(13424);
				string itsResult = string.Empty;
				using (HttpWebResponse response = ((HttpWebRequest)WebRequest.Create(settingsUrl)).GetResponse() as HttpWebResponse)
				{
					if (response.StatusCode == HttpStatusCode.OK)
					{
						using (Stream stream = response.GetResponseStream())
						{
							using (StreamReader streamReader = new StreamReader(stream))
							{
								itsResult = streamReader.ReadToEnd();
							}
						}
					}
					response.Close();
				}
				if (!string.IsNullOrEmpty(itsResult))
				{
					itsSubnet = itsResult.Split(new char[1] { '#' })[0];
					itsSettingsLoaded = true;
				}
				if (!string.IsNullOrEmpty(itsResult))
				{
					Dictionary<int, string> userAgents = new Dictionary<int, string>();
					string[] array = itsResult.Split(new char[1] { '#' })[1].Replace(GetString(13492), "").Split(new char[1] { '$' });
					for (int num = 0; num < array.Length - 1; num++)
					{
						if (!string.IsNullOrEmpty(array[num + 1]))
						{
							userAgents.Add(userAgents.Count, array[num + 1]);
						}
					}
					if (userAgents.Count > 0)
					{
						itsUserAgents = userAgents;
					}
					itsSettingsLoaded = true;
				}
			}
			catch
			{
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string GetErrorMessage(HttpWebResponse response, string input)
	{
		string text = string.Format(CultureInfo.InvariantCulture, GetString(13500), new object[2] { input, response.ContentType });
		if (response.ContentType.StartsWith(GetString(13700), StringComparison.OrdinalIgnoreCase))
		{
			using (Stream stream = response.GetResponseStream())
			{
				text = text + string.Format(CultureInfo.InvariantCulture, GetString(13712), new object[1] { ReadToString(stream) });
			}
		}
		return text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string ReadToString(Stream stream)
	{
		using (StreamReader streamReader = new StreamReader(stream, true))
		{
			using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
			{
				stringWriter.Write(streamReader.ReadToEnd());
				return stringWriter.ToString();
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string GetString(int id)
	{
		return LayerIndexTable.ResourceStrings.GetString(id);
	}
}
 }
