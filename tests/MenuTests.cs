/*
 * Drives the main menu through the engine stub: music and volume buttons, the exit prompt with its
 * downloaded frame and outbound link, the link filter, the play lock while the prompt is open, and
 * the social buttons. Checks go through Controller statics, saved prefs and recorded engine
 * events, and the exit test answers its downloads from a local server set as the HTTP proxy.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MusicButtonMutesAndPlaysTheControllersMusic ()
	{
		Menu ();
		AudioSource music = GameObject.Find ("Controller").GetComponent<AudioSource> ();
		GUITexture mutedIcon = GameObject.Find ("ButtonMusicNo").GetComponent<GUITexture> ();
		Assert.True (music.isPlaying);
		User.Tap ("ButtonMusic");
		Engine.Advance (Engine.FrameLength);
		Assert.Equal (1, Controller.music);
		Assert.False (music.isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
		Assert.True (mutedIcon.enabled);
		User.Tap ("ButtonMusic");
		Engine.Advance (Engine.FrameLength);
		Assert.True (music.isPlaying);
		Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
		Assert.False (mutedIcon.enabled);
	}

	[Fact]
	public void VolumeButtonsStepTheSoundWithinZeroToFive ()
	{
		Menu ();
		for (int i = 0; i < 4; i++)
			User.Tap ("ButtonVolumeLess");
		// Each tap moves one step and the listener volume is the step over 5: four taps down from
		// 5 give 1 and 0.2.
		Assert.Equal (1, Controller.volume);
		Assert.Equal (0.2f, AudioListener.volume, 3);
		// Three more taps would reach -2 but stop at 0; seven up would reach 7 but stop at 5.
		for (int i = 0; i < 3; i++)
			User.Tap ("ButtonVolumeLess");
		Assert.Equal (0, Controller.volume);
		Assert.Equal (0f, AudioListener.volume);
		for (int i = 0; i < 7; i++)
			User.Tap ("ButtonVolumeMore");
		Assert.Equal (5, Controller.volume);
		Assert.Equal (1f, AudioListener.volume, 3);
	}

	// Serves the cross-promotion link and the frame picture, also as the HTTP proxy.
	static TcpListener Serve (string link, byte[] picture, List<string> asked)
	{
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		Task.Run (() => {
			try {
				// Loops until Stop in the test's finally makes AcceptTcpClient throw a
				// SocketException, which ends the task.
				while (true)
					using (TcpClient client = listener.AcceptTcpClient ()) {
						NetworkStream stream = client.GetStream ();
						StreamReader reader = new StreamReader (stream);
						string request = reader.ReadLine ();
						while (!string.IsNullOrEmpty (reader.ReadLine ())) {
						}
						lock (asked)
							asked.Add (request);
						// Any request naming .png gets the picture, every other the link text,
						// whatever the host, so the listener works as proxy.
						byte[] body = request.Contains (".png") ? picture : Encoding.UTF8.GetBytes (link);
						stream.Write (Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
						stream.Write (body);
					}
			} catch (SocketException) {
			}
		});
		return listener;
	}

	[Fact]
	public void ExitPromptOpensOnceShowsTheFrameAndLinksOut ()
	{
		List<string> asked = new List<string> ();
		// LoadImageIntoTexture reads width from bytes 16 to 19 and height from 20 to 23,
		// big-endian, so this 24-byte picture is 2 by 3.
		byte[] picture = new byte[24];
		picture [19] = 2;
		picture [23] = 3;
		TcpListener server = Serve (" https://store.example/racer \n", picture, asked);
		string address = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port;
		IWebProxy proxy = HttpClient.DefaultProxy;
		// Starting and stopping a listener yields a port with nothing listening, so a proxy there
		// makes the first frame download fail.
		TcpListener closed = new TcpListener (IPAddress.Loopback, 0);
		closed.Start ();
		string nowhere = "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port;
		closed.Stop ();
		try {
			Menu ();
			// A failed frame download is tried again by the next prompt.
			HttpClient.DefaultProxy = new WebProxy (nowhere);
			User.Key (KeyCode.Escape);
			User.Tap ("Question_Exit_Download");
			HttpClient.DefaultProxy = new WebProxy (address);
			User.Key (KeyCode.Escape);
			GameObject.Find ("Question_Exit_Download").GetComponent<Question_Exit_Download> ().url = address + "/CrossPromotion.txt";
			User.Key (KeyCode.Escape);
			Engine.Advance (0.1f);
			Assert.Equal (1, Count ("QuestionExit(Clone)"));
			Texture2D frame = (Texture2D)GameObject.Find ("Question_Exit_Frame").GetComponent<GUITexture> ().texture;
			Assert.Equal (2, frame.width);
			Assert.Equal (3, frame.height);

			User.Tap ("Question_Exit_Download");
			// The served link has spaces and a newline around it; the URL opened is trimmed.
			Assert.Equal ("https://store.example/racer", Engine.LastUrl);
			Assert.Equal (0, Count ("QuestionExit(Clone)"));
			Assert.False (Controller.question);

			User.Key (KeyCode.Escape);
			Engine.Advance (0.1f);
			// The failed try went to the closed port, so this single picture request shows the
			// later prompt did not fetch the frame again.
			Assert.Single (asked, request => request.Contains (".png"));
			User.Tap ("Question_Exit_Exit");
			Assert.True (Engine.QuitAsked);
		} finally {
			// DefaultProxy is process-wide, so it is put back even when an assertion fails.
			HttpClient.DefaultProxy = proxy;
			server.Stop ();
		}
	}

	[Theory]
	[InlineData ("", false)]
	[InlineData ("not a link", false)]
	[InlineData ("file:///etc/passwd", false)]
	[InlineData ("http://store.example/a", true)]
	[InlineData ("  https://store.example/a \r\n", true)]
	public void DownloadOpensOnlyWebLinks (string text, bool opens)
	{
		// IsWebLink is non-public and static, so reflection reaches it; surrounding white space is
		// allowed but only http and https links pass.
		MethodInfo isWebLink = typeof (Question_Exit_Download).GetMethod ("IsWebLink", BindingFlags.NonPublic | BindingFlags.Static);
		Assert.Equal (opens, isWebLink.Invoke (null, new object[] { text }));
	}

	[Fact]
	public void PlayIsBlockedWhileTheExitPromptIsOpen ()
	{
		Menu ();
		User.Key (KeyCode.Escape);
		User.Tap ("ButtonPlay");
		Engine.Advance (1.2f);
		Assert.Equal ("MenuMain", Engine.Level);
		Assert.Equal (0, Count ("BackGroundLoadingSelect(Clone)"));
	}

	[Fact]
	public void FaceBookOpensThePageAndMoreAppsShowsAnInterstitial ()
	{
		Menu ();
		User.Tap ("ButtonFaceBook");
		Assert.Equal ("https://www.facebook.com/example.studio", Engine.LastUrl);
		Engine.Events.Clear ();
		User.Tap ("ButtonMoreApps");
		Assert.Equal (new [] { "Chartboost ShowInterstitialAd", "Chartboost LoadInterstitialAd" }, Engine.Events);
	}
}
