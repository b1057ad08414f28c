/*
 * Runs the network lobby, a single object kept alive across level loads. Awake points the master
 * server and NAT facilitator at the listing host. Update then asks for the host list every ten
 * seconds until this machine hosts. OnGUI draws the backdrop, the server list window and the Host
 * Game button. Hosting registers a match and sends a buffered LoadLevel RPC, and joining goes
 * through MakeClientWindow. The field a works as the lobby flag: 0 shows the lobby and 1 hides it.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
[RequireComponent(typeof(NetworkView))]
public class ConnectGuiMasterServerglavni : MonoBehaviour
{
	public Texture2D backdrop;
	public string gameName = "You must change this";
	public int serverPort = 25002;
	public string serv = "lala";
	private float timeoutHostList;
	/// <summary>
	/// Set when the host list was last requested, so Update can wait the ten second refresh period
	/// before asking again. Starting far in the past makes the first Update request the host list at once.
	/// </summary>
	private float lastHostListRequest = -1000f;
	private float hostListRefreshTimeout = 10f;
	public string disconnectedLevel = "pocetak";
	private ConnectionTesterStatus connectionTestResult = ConnectionTesterStatus.Undetermined;
	private bool filterNATHosts;
	private bool probingPublicIP;
	private bool doneTesting;
	private float timer;
	public bool useNat;
	private string koment;
	private Rect windowRect;
	private Rect serverListRect;
	private bool hideTest;
	private string testMessage = "Undetermined NAT capabilities";
	private int lastLevelPrefix;
	public string levela;
	public int nivo = 1;
	public GUISkin gSkin;
	public int a;
	public int h;
	public int d;
	public string[] level;
	public string[] imelevel;
	public int m;
	public int lolo;
	public string version = "kraj";
	public string ipadres;
	public int rank;
	public Texture crv;
	public Texture zel;
	public int cek;
	public float timili;
	public string levelko;
	public int ranvre = 12;
	public int ddd;
	public int brter;
	public int pas;
	public int testing;

	public void Awake ()
	{
		a = 0;
		PlayerPrefs.SetInt("lo", 0);
		brter = PlayerPrefs.GetInt("mapica");
		MasterServer.ipAddress = "203.0.113.10";
		Network.natFacilitatorIP = "203.0.113.10";
		MasterServer.port = 23466;
		Network.natFacilitatorPort = 50005;
		// The object must outlive level loads, or the LoadLevel coroutine would stop when
		// Application.LoadLevel destroys the scene.
		DontDestroyOnLoad (this);
		this.serverListRect = new Rect (Screen.width / 15, Screen.height / 8, Screen.width - Screen.width / 4, Screen.height / 1.6f);
		this.connectionTestResult = Network.TestConnection ();
		if (Network.HavePublicAddress ()) {
			Debug.Log ("This machine has a public IP address");
		} else {
			Debug.Log ("This machine has a private IP address");
		}
		this.useNat = true;
	}

	public void Start ()
	{
		// The integer overload excludes the upper bound, so the result is 8 to 32.
		ranvre = UnityEngine.Random.Range (8, 33);
		PlayerPrefs.SetInt ("vreme", 0);
		PlayerPrefs.SetInt ("poklon", 0);
		rank = PlayerPrefs.GetInt ("rank");
	}

	public void OnFailedToConnectToMasterServer (NetworkConnectionError info)
	{
		Debug.Log (info);
	}

	public void kraj ()
	{
		// Buffered RPCs for this view are cleared first so that clients who join later do not
		// replay them on a destroyed object.
		Network.RemoveRPCs (gameObject.GetComponent<NetworkView > ().viewID);
		Network.Destroy (gameObject);
	}

	public void OnGUI ()
	{
		if (gSkin) {
			GUI.skin = gSkin;
		}
		GUIStyle backdropStyle = new GUIStyle ();
		if (a == 0) {
			backdropStyle.normal.background = backdrop;
		}
		GUI.Label (new Rect (0, 0, Screen.width, Screen.height), string.Empty, backdropStyle);
		// Font sizes follow the screen height, e.g. a 720 pixel screen gives 36 for buttons and 30
		// for labels.
		gSkin.textField.fontSize = Screen.height / 25;
		gSkin.textArea.fontSize = 4;
		gSkin.button.fontSize = Screen.height / 20;
		gSkin.window.fontSize = Screen.height / 30;
		gSkin.box.fontSize = Screen.height / 37;
		gSkin.label.fontSize = Screen.height / 24;
		if (a == 0) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), this.backdrop);
			// The list window appears only while disconnected and after the master server has
			// returned at least one host.
			if (Network.peerType == NetworkPeerType.Disconnected && MasterServer.PollHostList ().Length != 0) {
				this.serverListRect = GUILayout.Window (1, this.serverListRect, this.MakeClientWindow, "Server List");
			}
			// d keeps the button from firing twice, and a = 1 hides the whole lobby on later
			// frames.
			if (d == 0 && GUI.Button (new Rect (14 * Screen.width / 21.5f, Screen.height - Screen.height / 9, Screen.width / 3.7f, Screen.height / 10), "Host Game")) {
				d = 1;
				a = 1;
				lolo = 1;
				PlayerPrefs.SetInt ("avion", 0);
				PlayerPrefs.SetInt ("singl", 0);
				levela = level[brter];
				serv = PlayerPrefs.GetString("ime1") + " game";
				// The comment starts with rank + 11, so for ranks 0 to 88 it is two digits, which
				// MakeClientWindow reads back. For example, rank 5 with name Ana gives "16Ana".
				koment = (rank + 11).ToString("f0") + PlayerPrefs.GetString("ime");
				PlayerPrefs.SetInt ("multip", 1);
				// Accepts two incoming connections, with NAT punchthrough when useNat is set.
				Network.InitializeServer (2, 50312, this.useNat);
				MasterServer.RegisterHost (this.gameName, this.serv, this.koment);
				PlayerPrefs.SetInt ("load", 0);
				PlayerPrefs.SetInt ("lo", 1);
				// Old buffered calls are cleared so a new client receives only the LoadLevel sent
				// next.
				Network.RemoveRPCsInGroup (0);
				Network.RemoveRPCsInGroup (1);
				m = 1;
				// AllBuffered runs the load here and on every client that connects later, and
				// passes a = 1 so their lobby hides too.
				gameObject.GetComponent<NetworkView > ().RPC ("LoadLevel", RPCMode.AllBuffered, this.levela, this.a);
				Handheld.StartActivityIndicator ();
				Debug.Log ("Master Server Info:" + MasterServer.ipAddress + " :" + MasterServer.port);
			}
		}
	}

	public void Update ()
	{
		// While that level is loaded, this tears the session down again on every frame.
		if (Application.loadedLevelName == "oro pocetak") {
			Network.Destroy (gameObject);
			Network.Disconnect ();
			MasterServer.UnregisterHost ();
		}
		// lolo becomes 1 when hosting, which stops the refresh.
		if (Time.realtimeSinceStartup > this.lastHostListRequest + this.hostListRefreshTimeout && lolo == 0) {
			MasterServer.RequestHostList (this.gameName);
			this.lastHostListRequest = Time.realtimeSinceStartup;
		}
	}

	public void TestConnection ()
	{
		this.connectionTestResult = Network.TestConnection ();
		// Undetermined leaves doneTesting false, so the method must be called again until the test
		// settles.
		if (this.connectionTestResult == ConnectionTesterStatus.Error) {
			this.testMessage = "Problem determining NAT capabilities";
			this.doneTesting = true;
		} else if (this.connectionTestResult == ConnectionTesterStatus.Undetermined) {
			this.testMessage = "Undetermined NAT capabilities";
			this.doneTesting = false;
		} else if (this.connectionTestResult == ConnectionTesterStatus.PublicIPIsConnectable) {
			this.testMessage = "Directly connectable public IP address.";
			this.useNat = false;
			this.doneTesting = true;
		} else if (this.connectionTestResult == ConnectionTesterStatus.PublicIPPortBlocked) {
			this.testMessage = "Non-connectble public IP address (port " + this.serverPort + " blocked), running a server is impossible.";
			this.useNat = true;
			// On the first call the NAT variant of the test starts and a ten second deadline is
			// set. Later calls give up after the deadline and keep NAT on.
			if (!this.probingPublicIP) {
				Debug.Log ("Testing if firewall can be circumvented");
				this.connectionTestResult = Network.TestConnectionNAT ();
				this.probingPublicIP = true;
				this.timer = Time.time + 10;
			} else if (Time.time > this.timer) {
				this.probingPublicIP = false;
				this.useNat = true;
				this.doneTesting = true;
			}
		} else if (this.connectionTestResult == ConnectionTesterStatus.PublicIPNoServerStarted) {
			this.testMessage = "Public IP address but server not initialized, it must be started to check server accessibility. Restart connection test when ready.";
		} else if (this.connectionTestResult == ConnectionTesterStatus.LimitedNATPunchthroughPortRestricted) {
			Debug.Log ("LimitedNATPunchthroughPortRestricted");
			this.testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers.";
			this.useNat = true;
			this.doneTesting = true;
		} else if (this.connectionTestResult == ConnectionTesterStatus.LimitedNATPunchthroughSymmetric) {
			Debug.Log ("LimitedNATPunchthroughSymmetric");
			this.testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers. Running a server is ill adviced as not everyone can connect.";
			this.useNat = true;
			this.doneTesting = true;
		} else if (this.connectionTestResult == ConnectionTesterStatus.NATpunchthroughAddressRestrictedCone || this.connectionTestResult == ConnectionTesterStatus.NATpunchthroughFullCone) {
			Debug.Log ("NATpunchthroughAddressRestrictedCone || NATpunchthroughFullCone");
			this.testMessage = "NAT punchthrough capable. Can connect to all servers and receive connections from all clients. Enabling NAT punchthrough functionality.";
			this.useNat = true;
			this.doneTesting = true;
		} else {
			this.testMessage = "Error in test routine, got " + this.connectionTestResult;
		}
		Debug.Log (this.connectionTestResult + " " + this.probingPublicIP + " " + this.doneTesting);
		// Set on every call, whatever the result.
		testing = 1;
	}

	public void MakeClientWindow (int id)
	{
		GUILayout.Space (5);
		GUI.skin = this.gSkin;
		gSkin.label.fontSize = Screen.height / 26;
		gSkin.button.fontSize = Screen.height / 26;
		// The list is read again on each GUI pass, so it reflects the latest response from the
		// master server.
		foreach (HostData hostData in MasterServer.PollHostList ()) {
			GUILayout.BeginHorizontal ();
			string comment = hostData.comment;
			int rankPrefix;
			// Hosts whose comment lacks a two-digit numeric prefix are skipped. The row is still
			// closed so that layout groups stay balanced.
			if (comment == null || comment.Length < 2 || !int.TryParse (comment.Substring (0, 2), out rankPrefix)) {
				GUILayout.EndHorizontal ();
				continue;
			}
			// Only matches with fewer than two players are offered, since the host itself counts
			// as one.
			if (hostData.connectedPlayers < 2) {
				GUILayout.Space (5);
				string addresses = string.Empty;
				foreach (string ip in hostData.ip) {
					addresses += ip + ":" + hostData.port + " ";
				}
				// The text after the two-digit prefix is the host's name.
				string hostName = comment.Substring (2, comment.Length - 2);
				GUILayout.Space (5);
				GUILayout.Label (hostName);
				GUILayout.Space (5);
				GUILayout.Space (5);
				GUILayout.FlexibleSpace ();
				if (GUILayout.Button ("Connect")) {
					Network.Connect (hostData);
					d = 1;
					a = 1;
					PlayerPrefs.SetInt ("avion", 1);
					PlayerPrefs.SetInt ("singl", 0);
					// The prefix minus 10 gives the host's rank plus one. For example, "16" stores
					// 6 for a host of rank 5.
					PlayerPrefs.SetInt ("protivnik", rankPrefix - 10);
				}
			}
			GUILayout.EndHorizontal ();
		}
	}

	public void OnConnectedToServer ()
	{
		// Every GameObject in the scene gets the notice, and DontRequireReceiver avoids errors for
		// objects without the method.
		foreach (GameObject sceneObject in (GameObject[])UnityEngine.Object.FindObjectsOfType (typeof(GameObject))) {
			sceneObject.SendMessage ("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
		}
		PlayerPrefs.SetInt ("multip", 1);
	}

	/// <summary>
	/// Runs as an RPC on every peer and hides or shows the lobby from fg.
	/// </summary>
	[RPC]
	public IEnumerator LoadLevel (string level, int fg)
	{
		this.a = fg;
		Handheld.StartActivityIndicator ();
		// Incoming messages and group 0 sends are paused so nothing reaches objects while the old
		// scene is being replaced.
		Network.SetSendingEnabled (0, false);
		Network.isMessageQueueRunning = false;
		Application.LoadLevel (level);
		// Two frames pass so the new level has finished loading before the network resumes.
		yield return null;
		yield return null;
		Network.isMessageQueueRunning = true;
		Network.SetSendingEnabled (0, true);
		foreach (GameObject sceneObject in (GameObject[])UnityEngine.Object.FindObjectsOfType (typeof(GameObject))) {
			sceneObject.SendMessage ("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
		}
	}
}
