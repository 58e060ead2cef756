using UnityEngine;

/// <summary>
/// Test button that points the HTTP client at a fixed game server host and port.
/// </summary>
public class GameServerButton : MonoBehaviour
{
	[SerializeField] private LoginUI loginUI;	
	[SerializeField] private UILabel serverIp;
	
	[SerializeField] private string serverIpStr = "192.168.1.72";
	[SerializeField] private string portStr = "36500";
	
	// Use this for initialization
	void Start ()
	{
		serverIp.text = serverIpStr;
	}
	
	void OnClick () 
	{
		HttpMsgHandler.SetGameServer("http://" + serverIpStr + ":" + portStr);
		
		if (loginUI)
		{
			loginUI.hideGameServerList();
		}
	}
}
