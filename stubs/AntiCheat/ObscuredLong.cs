// Stand-in for Anti-Cheat Toolkit's ObscuredLong: a long kept XORed with the crypto key it was made under.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredLong : IEquatable<ObscuredLong>
	{
		static long cryptoKey = 444442L;

		long currentCryptoKey;
		long hiddenValue;

		ObscuredLong(long value)
		{
			currentCryptoKey = cryptoKey;
			hiddenValue = value ^ cryptoKey;
		}

		// New values are hidden under this key; existing values keep their own.
		public static void SetNewCryptoKey(long newKey)
		{
			cryptoKey = newKey;
		}

		long Decrypt()
		{
			return hiddenValue ^ currentCryptoKey;
		}

		public static implicit operator ObscuredLong(long value) { return new ObscuredLong(value); }
		public static implicit operator long(ObscuredLong value) { return value.Decrypt(); }

		public bool Equals(ObscuredLong other) { return Decrypt() == other.Decrypt(); }
		public override bool Equals(object obj) { return obj is ObscuredLong && Equals((ObscuredLong)obj); }
		public override int GetHashCode() { return Decrypt().GetHashCode(); }
		public override string ToString() { return Decrypt().ToString(); }
	}
}
