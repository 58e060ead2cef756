// Stand-in for Anti-Cheat Toolkit's ObscuredInt: an int kept XORed with the crypto key it was made under.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt : IEquatable<ObscuredInt>
	{
		static int cryptoKey = 444444;

		int currentCryptoKey;
		int hiddenValue;

		ObscuredInt(int value)
		{
			currentCryptoKey = cryptoKey;
			hiddenValue = value ^ cryptoKey;
		}

		// New values are hidden under this key; existing values keep their own.
		public static void SetNewCryptoKey(int newKey)
		{
			cryptoKey = newKey;
		}

		int Decrypt()
		{
			return hiddenValue ^ currentCryptoKey;
		}

		public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
		public static implicit operator int(ObscuredInt value) { return value.Decrypt(); }
		public static ObscuredInt operator ++(ObscuredInt value) { return new ObscuredInt(value.Decrypt() + 1); }
		public static ObscuredInt operator --(ObscuredInt value) { return new ObscuredInt(value.Decrypt() - 1); }

		public bool Equals(ObscuredInt other) { return Decrypt() == other.Decrypt(); }
		public override bool Equals(object obj) { return obj is ObscuredInt && Equals((ObscuredInt)obj); }
		public override int GetHashCode() { return Decrypt().GetHashCode(); }
		public override string ToString() { return Decrypt().ToString(); }
	}
}
