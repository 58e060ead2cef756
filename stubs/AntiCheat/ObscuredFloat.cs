// Stand-in for Anti-Cheat Toolkit's ObscuredFloat: a float whose bits are kept XORed with the crypto key it was made under.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredFloat : IEquatable<ObscuredFloat>
	{
		static int cryptoKey = 230887;

		int currentCryptoKey;
		int hiddenValue;

		ObscuredFloat(float value)
		{
			currentCryptoKey = cryptoKey;
			hiddenValue = BitConverter.SingleToInt32Bits(value) ^ cryptoKey;
		}

		// New values are hidden under this key; existing values keep their own.
		public static void SetNewCryptoKey(int newKey)
		{
			cryptoKey = newKey;
		}

		float Decrypt()
		{
			// default(ObscuredFloat) has key 0 and bits 0, which decode to 0f.
			return BitConverter.Int32BitsToSingle(hiddenValue ^ currentCryptoKey);
		}

		public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
		public static implicit operator float(ObscuredFloat value) { return value.Decrypt(); }

		public bool Equals(ObscuredFloat other) { return Decrypt().Equals(other.Decrypt()); }
		public override bool Equals(object obj) { return obj is ObscuredFloat && Equals((ObscuredFloat)obj); }
		public override int GetHashCode() { return Decrypt().GetHashCode(); }
		public override string ToString() { return Decrypt().ToString(); }
	}
}
