// Stand-in for Anti-Cheat Toolkit's ObscuredBool: a bool kept as a number XORed with the crypto key it was made under.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredBool : IEquatable<ObscuredBool>
	{
		static byte cryptoKey = 215;

		byte currentCryptoKey;
		int hiddenValue;

		ObscuredBool(bool value)
		{
			currentCryptoKey = cryptoKey;
			hiddenValue = (value ? 213 : 181) ^ cryptoKey;
		}

		// New values are hidden under this key; existing values keep their own.
		public static void SetNewCryptoKey(byte newKey)
		{
			cryptoKey = newKey;
		}

		bool Decrypt()
		{
			// default(ObscuredBool) decodes to 0, which is false.
			return (hiddenValue ^ currentCryptoKey) == 213;
		}

		public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
		public static implicit operator bool(ObscuredBool value) { return value.Decrypt(); }

		public bool Equals(ObscuredBool other) { return Decrypt() == other.Decrypt(); }
		public override bool Equals(object obj) { return obj is ObscuredBool && Equals((ObscuredBool)obj); }
		public override int GetHashCode() { return Decrypt().GetHashCode(); }
		public override string ToString() { return Decrypt().ToString(); }
	}
}
