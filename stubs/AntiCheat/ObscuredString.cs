// Stand-in for Anti-Cheat Toolkit's ObscuredString: a string whose characters are kept XORed with the crypto key it was made under.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public sealed class ObscuredString : IEquatable<ObscuredString>
	{
		static string cryptoKey = "4441";

		string currentCryptoKey;
		char[] hiddenValue;

		ObscuredString(string value)
		{
			currentCryptoKey = cryptoKey;
			hiddenValue = Xor(value, currentCryptoKey).ToCharArray();
		}

		// New values are hidden under this key; existing values keep their own.
		public static void SetNewCryptoKey(string newKey)
		{
			cryptoKey = newKey;
		}

		static string Xor(string value, string key)
		{
			if (key.Length == 0)
				return value;
			char[] result = new char[value.Length];
			for (int i = 0; i < value.Length; i++)
				result[i] = (char)(value[i] ^ key[i % key.Length]);
			return new string(result);
		}

		string Decrypt()
		{
			return Xor(new string(hiddenValue), currentCryptoKey);
		}

		public static implicit operator ObscuredString(string value) { return value == null ? null : new ObscuredString(value); }
		public static implicit operator string(ObscuredString value) { return value == null ? null : value.Decrypt(); }

		public bool Equals(ObscuredString other) { return (object)other != null && Decrypt() == other.Decrypt(); }
		public override bool Equals(object obj) { return Equals(obj as ObscuredString); }
		public override int GetHashCode() { return Decrypt().GetHashCode(); }
		public override string ToString() { return Decrypt(); }
	}
}
