// Stand-in for the Anti-Cheat Toolkit namespace CodeStage.AntiCheat.Storage, which a game file imports without using a type from it.
namespace CodeStage.AntiCheat.Storage
{
	internal static class StorageNamespace { }
}
