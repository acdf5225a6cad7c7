/*
 * Downloads image bytes over HTTP, setting credentials and a user agent on each request, and for
 * addresses containing certain markers also a Referer and extra headers. The static constructor
 * builds a randomized user agent, sets a 10-second default timeout and calls LoadSettings once.
 * LoadSettings fetches a remote reply that supplies a URL suffix and a replacement list of header
 * values. FetchImage(Uri) builds the request and passes it to FetchImage(HttpWebRequest), which
 * accepts only responses whose content type is empty or matches an expected prefix, and otherwise
 * throws with a message from GetErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Net;
using GalbeRo.Extensions;
using System.IO;
using System.Globalization;

namespace GalbeRo.Web { public static class RequestHelper {
	private static readonly Random random = new Random();

	private static int timeout;
	private static ICredentials credentials;
	public static string UserAgent;
	private static bool settingsLoaded;
	private static string urlSuffix;
	private static Dictionary<int, string> userAgents;
	private static Random rnd;

	public static int Timeout {
		get
		{
			return timeout;
		}
		set
		{
			timeout = value;
		}
	}

	public static ICredentials Credentials {
		get
		{
			return credentials;
		}
		set
		{
			credentials = value;
		}
	}

	static RequestHelper()
	{
		// Each placeholder gets a random number; the third falls in the four years before the
		// current one, because Random.Next excludes its upper bound.
		UserAgent = string.Format(GetString(11654), random.Next(10, 39), random.Next(1, 10), random.Next(DateTime.Today.Year - 4, DateTime.Today.Year), random.Next(12), random.Next(30));
		settingsLoaded = false;
		urlSuffix = GetString(11830);
		userAgents = new Dictionary<int, string>();
		rnd = new Random();
		Timeout = 10000;
		LoadSettings();
	}

	public static byte[] FetchImage(HttpWebRequest webRequest)
	{
		HttpWebResponse httpWebResponse = webRequest.GetSyncResponse(Timeout);
		try
		{
			// A null result from GetSyncResponse is turned into a WebException rather than a null
			// dereference.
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
			// The response is disposed on every path, including after GetErrorMessage has read its
			// body.
			if (httpWebResponse != null)
			{
				httpWebResponse.Dispose();
			}
		}
	}

	public static byte[] FetchImage(Uri uri)
	{
		// Markers are matched against the lowercased full URL, so matching ignores case, and the
		// suffix is appended once per call.
		if (uri.ToString().ToLower().Contains(GetString(11990)))
		{
			uri = new Uri(uri.ToString() + urlSuffix);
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
			// Math.Min caps the exclusive upper bound at 7, so with the eight built-in entries
			// only keys 0 to 6 are picked, while a shorter downloaded list narrows the range to
			// its own size.
			httpWebRequest.Headers.Add(GetString(12452), userAgents[rnd.Next(0, Math.Min(7, userAgents.Count))]);
		}
		return FetchImage(httpWebRequest);
	}

	private static void LoadSettings()
	{
		if (!settingsLoaded)
		{
			// Any failure, such as no network or a reply without a '#', is swallowed, and the
			// built-in list and initial suffix stay in place apart from what was assigned before
			// the error.
			try
			{
				userAgents = new Dictionary<int, string>();
				userAgents.Add(0, GetString(12468));
				userAgents.Add(1, GetString(12590));
				userAgents.Add(2, GetString(12710));
				userAgents.Add(3, GetString(12828));
				userAgents.Add(4, GetString(12948));
				userAgents.Add(5, GetString(13068));
				userAgents.Add(6, GetString(13186));
				userAgents.Add(7, GetString(13306));
				string settingsUrl = GetString(13424);
				string settingsReply = string.Empty;
				using (HttpWebResponse response = ((HttpWebRequest)WebRequest.Create(settingsUrl)).GetResponse() as HttpWebResponse)
				{
					if (response.StatusCode == HttpStatusCode.OK)
					{
						using (Stream stream = response.GetResponseStream())
						{
							using (StreamReader streamReader = new StreamReader(stream))
							{
								settingsReply = streamReader.ReadToEnd();
							}
						}
					}
					response.Close();
				}
				if (!string.IsNullOrEmpty(settingsReply))
				{
					// The reply is split on '#': the first field becomes the URL suffix and marks
					// settings as loaded, even if parsing the second field fails.
					urlSuffix = settingsReply.Split('#')[0];
					settingsLoaded = true;
				}
				if (!string.IsNullOrEmpty(settingsReply))
				{
					Dictionary<int, string> receivedUserAgents = new Dictionary<int, string>();
					string[] agentParts = settingsReply.Split('#')[1].Replace(GetString(13492), "").Split('$');
					// The first '$'-separated piece is always skipped and empty pieces are
					// dropped; for example "x$a$$b" yields key 0 holding a and key 1 holding b.
					for (int i = 0; i < agentParts.Length - 1; i++)
					{
						if (!string.IsNullOrEmpty(agentParts[i + 1]))
						{
							receivedUserAgents.Add(receivedUserAgents.Count, agentParts[i + 1]);
						}
					}
					// If nothing was parsed, the built-in entries are kept.
					if (receivedUserAgents.Count > 0)
					{
						userAgents = receivedUserAgents;
					}
					settingsLoaded = true;
				}
			}
			catch
			{
			}
		}
	}

	private static string GetErrorMessage(HttpWebResponse response, string url)
	{
		string message = string.Format(CultureInfo.InvariantCulture, GetString(13500), url, response.ContentType);
		// The response body is appended only for this content-type prefix; other types report just
		// the URL and content type.
		if (response.ContentType.StartsWith(GetString(13700), StringComparison.OrdinalIgnoreCase))
		{
			using (Stream stream = response.GetResponseStream())
			{
				message = message + string.Format(CultureInfo.InvariantCulture, GetString(13712), ReadToString(stream));
			}
		}
		return message;
	}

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

	private static string GetString(int id)
	{
		return LayerIndexTable.ResourceStrings.GetString(id);
	}
}
 }
