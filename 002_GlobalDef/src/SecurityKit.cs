// The game's integrity report: MD5 of its own code and of the package's signing certificate, sent once for the server to judge.
using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

public class SecurityKit
{
	public static bool bSent = false;

	// MD5 of the game's code as installed (this assembly's file); empty when it cannot be read.
	public static string GetDexMd5()
	{
		try
		{
			byte[] code = File.ReadAllBytes(typeof(SecurityKit).Assembly.Location);
			return Convert.ToHexString(MD5.HashData(code)).ToLowerInvariant();
		}
		catch (Exception e)
		{
			Debug.LogWarning("SecurityKit: " + e.Message);
			return string.Empty;
		}
	}

	// The signing certificate is known only to the Java side.
	public static string GetCertMd5()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.SecurityKit"))
		{
			return jc.CallStatic<string>("getCertMd5");
		}
	}
}
