// Stand-in for the Unity engine: the legacy networking, in one process. No socket is opened and no address is
// contacted: a hosted game goes into this process's host list, Connect makes this peer a client, and RPCs in All and
// AllBuffered modes run the [RPC] method here (Others modes are only logged).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum NetworkPeerType { Disconnected, Server, Client, Connecting }
	public enum RPCMode { Server, Others, OthersBuffered, All, AllBuffered }
	public enum NetworkConnectionError { NoError = 0, CreateSocketOrThreadFailure = -1, AlreadyConnectedToAnotherServer = -4, ConnectionFailed = 15 }
	public enum ConnectionTesterStatus
	{
		Error = -2, Undetermined = -1, PrivateIPNoNATPunchthrough = 0, PrivateIPHasNATPunchThrough = 1, PublicIPIsConnectable = 2,
		PublicIPPortBlocked = 3, PublicIPNoServerStarted = 4, LimitedNATPunchthroughPortRestricted = 5, LimitedNATPunchthroughSymmetric = 6,
		NATpunchthroughFullCone = 7, NATpunchthroughAddressRestrictedCone = 8
	}

	[AttributeUsage(AttributeTargets.Method)] public sealed class RPC : Attribute { }

	public struct NetworkPlayer
	{
		public string ipAddress, guid;
		public int port;
		public override string ToString() { return guid ?? "0"; }
	}
	public struct NetworkViewID
	{
		internal int id;
		public static NetworkViewID unassigned { get { return new NetworkViewID(); } }
		/// <summary>
		/// This stub reports every view ID as owned by this peer; Unity answers from the ID's real
		/// owner.
		/// </summary>
		public bool isMine { get { return true; } }
		public NetworkPlayer owner { get { return new NetworkPlayer(); } }
		public override string ToString() { return "AllocatedID: " + id; }
	}
	public struct NetworkMessageInfo
	{
		public double timestamp;
		public NetworkPlayer sender;
		public NetworkView networkView;
	}
	public class HostData
	{
		public bool useNat;
		public string gameType = "", gameName = "", comment = "", guid = "";
		public int connectedPlayers = 1, playerLimit = 2, port = 50312;
		public string[] ip = { "127.0.0.1" };
		public bool passwordProtected;
	}

	public class NetworkView : Behaviour
	{
		static int next = 1;
		/// <summary>Set by the host: whether this peer owns the view. Default true.</summary>
		public bool isMine = true;
		public NetworkViewID viewID = new NetworkViewID { id = next++ };
		public Component observed;
		public int group;
		public NetworkPlayer owner { get { return new NetworkPlayer(); } }
		public void RPC(string name, RPCMode mode, params object[] args)
		{
			Engine.Log("RPC " + name + "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => Convert.ToString(a))) + ") " + mode + " on " + this.name);
			if (mode != RPCMode.All && mode != RPCMode.AllBuffered) return;
			foreach (Component c in gameObject.components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				foreach (System.Reflection.MethodInfo m in c.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
				{
					if (m.Name != name || m.GetCustomAttributes(typeof(RPC), true).Length == 0) continue;
					object[] a = args ?? new object[0];
					if (m.GetParameters().Length == a.Length + 1) { Array.Resize(ref a, a.Length + 1); a[a.Length - 1] = new NetworkMessageInfo { networkView = this }; }
					object r;
					try { r = m.Invoke(c, a); }
					catch (System.Reflection.TargetInvocationException e) { Engine.Log("Exception in RPC " + name + ": " + e.InnerException.Message); continue; }
					if (r is IEnumerator) Coroutines.Start((MonoBehaviour)c, (IEnumerator)r, name);
				}
			}
		}
		/// <summary>
		/// Nothing is invoked for a single target here; only a log line is written, whereas Unity
		/// delivers the call to that player.
		/// </summary>
		public void RPC(string name, NetworkPlayer target, params object[] args) { Engine.Log("RPC " + name + " to " + target); }
	}

	public static class Network
	{
		public static NetworkPeerType peerType;
		public static bool isMessageQueueRunning = true;
		public static string natFacilitatorIP = "", connectionTesterIP = "";
		public static int natFacilitatorPort, connectionTesterPort, maxConnections;
		public static float sendRate = 15f;
		static readonly List<NetworkPlayer> peers = new List<NetworkPlayer>();
		internal static void Reset() { peerType = NetworkPeerType.Disconnected; peers.Clear(); MasterServer.hosts.Clear(); MasterServer.registered = null; isMessageQueueRunning = true; }
		public static bool isServer { get { return peerType == NetworkPeerType.Server; } }
		public static bool isClient { get { return peerType == NetworkPeerType.Client; } }
		public static NetworkPlayer player { get { return new NetworkPlayer { ipAddress = "127.0.0.1", guid = "0" }; } }
		public static NetworkPlayer[] connections { get { return peers.ToArray(); } }
		public static double time { get { return Time.realtimeSinceStartup; } }
		public static bool HavePublicAddress() { return false; }
		/// <summary>No connection test runs here: the answer is always a directly connectable address.</summary>
		public static ConnectionTesterStatus TestConnection() { return ConnectionTesterStatus.PublicIPIsConnectable; }
		public static ConnectionTesterStatus TestConnectionNAT() { return ConnectionTesterStatus.PublicIPIsConnectable; }
		static void Tell(string message, object arg, bool hasArg)
		{
			foreach (GameObject go in Engine.Objects()) Messages.Send(go, message, arg, hasArg, SendMessageOptions.DontRequireReceiver, true);
		}
		/// <summary>
		/// The port and useNat arguments are only logged or ignored, and OnServerInitialized goes
		/// out at once rather than after a socket opens as in Unity.
		/// </summary>
		public static NetworkConnectionError InitializeServer(int connections, int port, bool useNat)
		{
			Engine.Log("Network.InitializeServer " + connections + " players, port " + port);
			peerType = NetworkPeerType.Server; maxConnections = connections;
			Tell("OnServerInitialized", null, false);
			return NetworkConnectionError.NoError;
		}
		public static NetworkConnectionError Connect(HostData host)
		{
			Engine.Log("Network.Connect " + host.gameName + " \"" + host.comment + "\"");
			peerType = NetworkPeerType.Client;
			peers.Add(new NetworkPlayer { guid = host.guid });
			Tell("OnConnectedToServer", null, false);
			return NetworkConnectionError.NoError;
		}
		public static NetworkConnectionError Connect(string ip, int port)
		{
			return Connect(new HostData { ip = new[] { ip }, port = port });
		}
		public static void Disconnect() { Disconnect(200); }
		public static void Disconnect(int timeout)
		{
			if (peerType == NetworkPeerType.Disconnected) return;
			Engine.Log("Network.Disconnect");
			// No OnDisconnectedFromServer message is sent and the timeout is ignored, unlike
			// Unity, which notifies scripts on disconnect.
			peerType = NetworkPeerType.Disconnected; peers.Clear();
		}
		/// <summary>
		/// The group is ignored, and the copy exists only in this process; Unity also creates it on
		/// connected peers.
		/// </summary>
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group) { return Object.Instantiate(prefab, position, rotation); }
		public static void Destroy(Object obj) { Object.Destroy(obj is Component ? ((Component)obj).gameObject : obj); }
		public static void Destroy(NetworkViewID id)
		{
			foreach (GameObject go in Engine.Objects()) { NetworkView v = go.GetComponent<NetworkView>(); if (v != null && v.viewID.id == id.id) Object.Destroy(go); }
		}
		public static void RemoveRPCs(NetworkViewID id) { Engine.Log("Network.RemoveRPCs " + id); }
		public static void RemoveRPCs(NetworkPlayer p) { Engine.Log("Network.RemoveRPCs " + p); }
		public static void RemoveRPCsInGroup(int group) { Engine.Log("Network.RemoveRPCsInGroup " + group); }
		/// <summary>
		/// This stub has an empty body, so sending for any group stays on; Unity turns sending for
		/// the group on or off.
		/// </summary>
		public static void SetSendingEnabled(int group, bool enabled) { }
	}

	/// <summary>The master server as a list kept in this process; the host can add entries.</summary>
	public static class MasterServer
	{
		public static string ipAddress = "", gameType = "";
		public static int port, updateRate;
		public static bool dedicatedServer;
		public static readonly List<HostData> hosts = new List<HostData>();
		internal static HostData registered;
		public static void RegisterHost(string type, string name) { RegisterHost(type, name, ""); }
		public static void RegisterHost(string type, string name, string comment)
		{
			Engine.Log("MasterServer.RegisterHost " + type + " \"" + name + "\" \"" + comment + "\"");
			if (registered != null) hosts.Remove(registered);
			registered = new HostData { gameType = type, gameName = name, comment = comment, guid = "local" };
			hosts.Add(registered);
		}
		public static void UnregisterHost()
		{
			if (registered == null) return;
			Engine.Log("MasterServer.UnregisterHost");
			hosts.Remove(registered); registered = null;
		}
		public static void RequestHostList(string type) { Engine.Log("MasterServer.RequestHostList " + type); }
		public static HostData[] PollHostList() { return hosts.ToArray(); }
	}
}
