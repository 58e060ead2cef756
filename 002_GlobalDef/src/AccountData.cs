// The cloud save screen (view AccountData): Upload and Download ask the game server whether today's upload or
// download of the profile is still open; HttpMsgHandler uploads at once, or asks before the download.
using UnityEngine;

public class AccountData : MonoBehaviour
{
	public void OnUpload()
	{
		HttpMsgHandler.CheckUserInfoUpload();
	}

	public void OnDownload()
	{
		HttpMsgHandler.CheckUserInfoDownload();
	}
}
